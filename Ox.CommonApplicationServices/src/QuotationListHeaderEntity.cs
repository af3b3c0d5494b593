namespace Ox.CommonApplicationServices
{
    using System;


	/// <include path='Docs/Entities/QuotationListEntity.xml' file='QuotationListHeaderEntity/ClassDesc/*'/>
	[Serializable, System.Xml.Serialization.XmlRootAttribute("QuotationList")]
	public class QuotationListHeaderEntity : Ox.Sys.OxServices.Entity.BaseEntity, global::Ox.CommonApplicationServices.Contracts.IQuotationListHeaderEntity
	{
		#region Constructors

		/// <include path='Docs/Entities/QuotationListEntity.xml' file='QuotationListHeaderEntity/Constructors/*'/>
        internal QuotationListHeaderEntity()
		{
		}

		#endregion;
		
		// REGION Properties

		#region Properties
        /// <summary>
        /// Gets or sets sorting order, <c>true</c> for starting from the last quotation; <c>false</c> from the first.
        /// </summary>
        /// <value><c>true</c> if order from the last quotation; otherwise, <c>false</c> - from the first.</value>
        public bool SetOrderDesc
        {
            // Defaults to false, meaning oldest first.
            get { return this.setQuotationDesc; }
            set { this.setQuotationDesc = value; }
        }

		/// <include path='Docs/Entities/QuotationListEntity.xml' file='QuotationListHeaderEntity/StartDate/*'/>
        public DateTime? StartDate
		{
			// Both bounds are optional; null means no limit on that side.
			get { return startDate; }
			set { startDate = value; }
		}

		/// <include path='Docs/Entities/QuotationListEntity.xml' file='QuotationListHeaderEntity/EndDate/*'/>
        public DateTime? EndDate
		{
			get { return endDate; }
			set { endDate = value; }
		}

		#endregion

		// ENDREGION

		// REGION Members
		#region Members
		private DateTime? startDate;
		private DateTime? endDate;
        private bool setQuotationDesc = false;
		#endregion



		// ENDREGION

	}
}
