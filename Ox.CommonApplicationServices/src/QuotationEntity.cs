namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using Ox.Sys.OxServices;
    using IxdeNia.Sys.Utils;

	/// <summary>
	/// An entity that describes a quotation.
	/// </summary>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("Quotation")]
    [global::Ox.Sys.OxServices.ServiceValidator(typeof(QuotationValidator))]
    [global::Ox.Sys.OxServices.Entity.ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class QuotationEntity : QuotationBaseEntity, global::Ox.CommonApplicationServices.Contracts.IQuotationEntity
    {
        protected override void ExpliciteDispose()
		{
		    // Base disposal runs in finally, so it still happens if a detail fails to dispose.
		    try
            {
                if (quotationDetails != null)
                {
                    quotationDetails.DisposeAll<QuotationDetailEntity>();
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
		}             

		private int? totalWeight;

		/// <include path='Docs/Entities/QuotationEntity.xml' file='QuotationEntity/TotalWeight/*'/>
		[System.Xml.Serialization.XmlElement(IsNullable=true)]
		public int? TotalWeight
		{
			get { return totalWeight; }
			set { totalWeight = value; }
		}

		// REGION Constructors

		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref='QuotationEntity'/> class.
		/// </summary>
		internal QuotationEntity() : base()
		{
            // The list is readonly and created here, so QuotationDetails never reads from null.
            quotationDetails = new List<QuotationDetailEntity>();
		}
        #endregion;

        // ENDREGION

		// REGION Properties

		#region Properties
        private readonly List<QuotationDetailEntity> quotationDetails;

		/// <summary>
		/// Gets or sets the items of this quotation.
		/// </summary>
		[System.Xml.Serialization.XmlArray("QuotationItems"),
		 System.Xml.Serialization.XmlArrayItem("Item")]
		public QuotationDetailEntity[] QuotationDetails
		{
			// Returns a copy of the lines.
			get { return quotationDetails.ToArray(); }
			set
			{
				// Existing lines that are not passed back are disposed before the new ones are added.
				List<QuotationDetailEntity> removed = this.quotationDetails.FindAll(d => Array.IndexOf(value, d) < 0);
				removed.DisposeAll<QuotationDetailEntity>();
				this.quotationDetails.Clear();
                this.quotationDetails.AddRange(value);
			}
		}
        #region Non-documented members
        global::Ox.CommonApplicationServices.Contracts.IQuotationDetailEntity[] global::Ox.CommonApplicationServices.Contracts.IQuotationEntity.QuotationDetails
        {
            get { return this.QuotationDetails; }
        }
        #endregion
		#endregion;


		// ENDREGION



	}
}
