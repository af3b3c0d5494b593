namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices;

	/// <summary>
	/// Represents a list of quotations summaries
	/// </summary>
	[Serializable, System.Xml.Serialization.XmlRootAttribute("QuotationSummaryList")]
    [global::Ox.Sys.OxServices.ServiceValidator(typeof(QuotationListValidator))]
	public class QuotationSummaryListEntity : QuotationListHeaderEntity, Contracts.IQuotationSummaryListEntity
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref='QuotationSummaryListEntity'/> class.
		/// </summary>
		internal QuotationSummaryListEntity(): base()
		{
			// The list is created here so the property never meets null.
			quotationList = new List<QuotationSummaryEntity>();
		}

		/// <summary>
		/// Releases all the resources used by the current instance of the <see cref="QuotationSummaryListEntity"/> class.
		/// </summary>
		protected override void ExpliciteDispose()
		{
		
            base.ExpliciteDispose();            
		    // Goes through the property, which disposes the items in a copied array; the items are
		    // the same objects as those in the list.
		    QuotationList.DisposeAll<QuotationIdEntity>();
		}

		#endregion;

        // ENDREGION

        // REGION Properties

        /// <summary>
        /// Gets or sets page information and allow to process pagination.
        /// </summary>
        public PaginationEntity PageInformation { get; set; }

		/// <summary>
		/// Gets or sets the list of quotations summaries.
		/// </summary>
		[System.Xml.Serialization.XmlArray("QuotationSummaries"),
		 System.Xml.Serialization.XmlArrayItem("QuotationSummary", Type = typeof(QuotationSummaryEntity))]
		public QuotationSummaryEntity[] QuotationList
		{
			get
			{
				return quotationList.ToArray();
			}
			set
			{
                // Old summaries are disposed before the new array is added.
                this.quotationList.ClearAndDispose<QuotationSummaryEntity>();
                this.quotationList.AddRange(value);
            }
		}
		// ENDREGION
		// REGION Members
		#region Members
		private List<QuotationSummaryEntity> quotationList;

		#endregion
        #region Non-documented members

        Contracts.IQuotationSummaryEntity[] Contracts.IQuotationSummaryListEntity.QuotationSummaryList
        {
            get { return this.QuotationList; }
        }

        Contracts.IPaginationEntity Contracts.IQuotationSummaryListEntity.Pagination
        {
            // Returns PageInformation as is, which may be null.
            get { return this.PageInformation; }
        }
		#endregion
	}
}
