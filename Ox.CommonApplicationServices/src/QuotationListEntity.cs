namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using IxdeNia.Sys.Utils;

	/// <summary>
	/// Represents a list of quotations retrived from a search.
	/// </summary>
	[Serializable, System.Xml.Serialization.XmlRootAttribute("QuotationList")]
    [global::Ox.Sys.OxServices.ServiceValidator(typeof(QuotationListValidator))]
	public class QuotationListEntity : QuotationListHeaderEntity, Contracts.IQuotationListEntity
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref='QuotationListEntity'/> class.
		/// </summary>
		internal QuotationListEntity(): base()
		{
			// The list is created in the constructor so the getter never meets null.
			quotationList = new List<QuotationIdEntity>();
		}

		/// <summary>
		/// Releases all the resources used by the current instance of the <see cref="QuotationListEntity"/> class.
		/// </summary>
		protected override void ExpliciteDispose()
		{
            base.ExpliciteDispose();            
		    // Disposes held IDs after base disposal.
		    quotationList.DisposeAll<QuotationIdEntity>();
		}

		#endregion;
		
		// ENDREGION


		// REGION Properties

		#region Properties

		/// <summary>
		/// Gets or sets page information and allow to process pagination.
		/// </summary>
        public PaginationEntity PageInformation { get; set; }

		/// <summary>
		/// Gets or sets the list of quotation id to encapsulate.
		/// </summary>
		[System.Xml.Serialization.XmlArray("QuotationIDs"),
		 System.Xml.Serialization.XmlArrayItem("QuotationID", Type = typeof(QuotationIdEntity))]
		public QuotationIdEntity[] QuotationList
		{
			get
			{
				return quotationList.ToArray();
			}
			set
			{
                // Old IDs are disposed before the new array is added; a null value throws after
                // they are gone.
                this.quotationList.ClearAndDispose<QuotationIdEntity>();
                this.quotationList.AddRange(value);
            }
		}
        #endregion

		// ENDREGION
		// REGION Members
		
		#region Members
		private List<QuotationIdEntity> quotationList;

		#endregion
		// ENDREGION
		#region Non-documented members
        Contracts.IQuotationIdEntity[] Contracts.IQuotationListEntity.QuotationList
        {
            get { return this.QuotationList; }
        }

        Contracts.IPaginationEntity Contracts.IQuotationListEntity.Pagination
        {
            // PageInformation may be null; the interface then returns null.
            get { return this.PageInformation; }
        }
		#endregion
	}
}
