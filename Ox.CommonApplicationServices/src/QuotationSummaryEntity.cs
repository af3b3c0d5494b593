/*
 * Extends the quotation id with summary fields for a quotation: date, billing names, VAT and
 * shipping amounts, net amount due, a follow-up flag, a source type and a campaign tracking id.
 * Each property returns its backing field unchanged, except SourceTypeID, which reports a stored 0
 * as null. The properties are declared in ascending ServicePropertyInfos Order, from 1 through 5,
 * 6, 52, 59, 61, 62, 85, 87 and 88 up to 90.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using Ox.Sys.OxServices;

	/// <summary>
	/// Represents a summary structure for a quotation.
	/// </summary>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("QuotationSummary")]
	[System.Xml.Serialization.XmlInclude(typeof(QuotationEntity))]
    [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class QuotationSummaryEntity : QuotationIdEntity, Contracts.IQuotationSummaryEntity
    {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref='QuotationSummaryEntity'/> class.
		/// </summary>
		internal QuotationSummaryEntity(): base()
		{
		}

        #endregion;

        // ENDREGION

        // REGION Properties

        #region Properties
	    private DateTime? date;
        /// <summary>
        /// Gets or sets quotation date.
        /// </summary>
        [ServicePropertyInfos(Order = 1)]
        public DateTime? Date
        {
            // Date is nullable, so a summary may leave it unset. It shares Order 1 with the
            // inherited OxId.
            get { return date; }
            set { date = value; }
        } 

        /// <summary>
        /// The amounts are plain nullable doubles that this class never computes or cross-checks.
        /// For example, NetAmountDue is not derived from the subtotal or shipping fields, so each
        /// one has to be set separately.
        /// </summary>
        private double? netAmountDue;
        private string billingFirstName;
        private string billingLastName;
        private bool? followUp;
        private double? subTotalNetVATExcluded;
        private double? subTotalVAT;
        private double? shippingPriceTaxExcl;
        private double? shippingVATAmount;
        /// <summary>
        /// The field keeps whatever was assigned, including 0; the mapping of 0 to null happens
        /// only in the getter.
        /// </summary>
        private byte? sourceTypeID;
        private int? campaignTrackingID;

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/BillingFirstName/*'/>
        [ServicePropertyInfos(Order=5)]
	    public string BillingFirstName
	    {
	        get { return billingFirstName; }
	        set { billingFirstName = value; }
	    }

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/BillingLastName/*'/>
        [ServicePropertyInfos(Order=6)]
        public string BillingLastName
	    {
	        get { return billingLastName; }
	        set { billingLastName = value; }
	    }

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/SubTotalVAT/*'/>
        [ServicePropertyInfos(Order = 52)]
        public double? SubTotalVAT
	    {
	        get { return subTotalVAT; }
	        set { subTotalVAT = value; }
	    }

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/ShippingPriceTaxExcl/*'/>
        [ServicePropertyInfos(Order = 59)]
        public double? ShippingPriceTaxExcl
	    {
	        get { return shippingPriceTaxExcl; }
	        set { shippingPriceTaxExcl = value; }
	    }

        /// <summary>
        /// Amount due.
        /// </summary>
        [ServicePropertyInfos(Order = 61)]
        public double? NetAmountDue
        {
            get { return netAmountDue; }
            set { netAmountDue = value; }
        }

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/ShippingVATAmount/*'/>
        [ServicePropertyInfos(Order = 62)]
        public double? ShippingVATAmount
        {
            get { return shippingVATAmount; }
            set { shippingVATAmount = value; }
        }

        /// <summary>
        /// Follow up
        /// </summary>
        [ServicePropertyInfos(Order = 85)]
        public bool? FollowUp
        {
            // Being a nullable bool, FollowUp has three states: true, false, or null when it was
            // never set.
            get { return followUp; }
            set { followUp = value; }
        }

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/SubTotalNetVATExcluded/*'/>
        [ServicePropertyInfos(Order = 87)]
        public double? SubTotalNetVATExcluded
        {
            get { return subTotalNetVATExcluded; }
            set { subTotalNetVATExcluded = value; }
        }

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/SourceTypeID/*'/>
        [ServicePropertyInfos(Order = 88)]
        public byte? SourceTypeID
        {
            get
            {
                // A stored 0 is read back as null, so callers cannot tell 0 from null. Set 0 and
                // you read null, set 3 and you read 3, set null and you read null. Anything that
                // reads the property, a serializer included, sees null for a stored 0.
                return (sourceTypeID == (byte?)0) ? (byte?)null : sourceTypeID;
            }
            set
            {
                sourceTypeID = value;
            }
        }

        /// <include path='Docs/Entities/QuotationSummaryEntity.xml' file='QuotationSummaryEntity/CampaignTrackingID/*'/>
        [ServicePropertyInfos(Order = 90)]
        public int? CampaignTrackingID
        {
            get { return campaignTrackingID; }
            set { campaignTrackingID = value; }
        }
        #endregion
	}
}
