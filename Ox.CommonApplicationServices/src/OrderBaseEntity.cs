using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Order entity serialized under the same "Order" root element as OrderV2Entity, so a document
    /// alone does not tell which of the two types produced it. Every optional value is nullable, so
    /// "not supplied" stays distinct from zero, false or empty. Validation is delegated to
    /// OrderValidator through the ServiceValidator attribute.
    /// </summary>
    [Serializable]
    [XmlRoot("Order")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(OrderValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderBaseEntity : OrderSummaryEntity, IOrderBaseEntity
    {
        #region Fields
        /// <summary>
        /// Backing fields for the wrapped properties. Several property names differ from their
        /// field: SubTotalNet reads subTotalGrossLines, SubTotalNetDiscounted reads
        /// subTotalNetLines and PaymentFeesTaxInc reads paymentFeesTaxIncl. Search by property
        /// name, not field name, when tracing a value.
        /// </summary>
        private int? userOxID;
        private string billingAddressL1;
        private string billingAddressL2;
        private string billingAddressL3;
        private string billingAddressL4;
        private string billingAddressFloor;
        private string billingAddressBuilding;
        private string billingAddressStreet;
        private string billingAddressOtherInfo;
        private string billingAddress;
        private string billingCellPhone;
        private string billingCity;
        private string billingCompany;
        private string billingCountryISOCode;
        private string billingCountryName;
        private string billingFax;
        private string billingPhone;
        private string billingState;
        private string billingStateName;
        private string billingZipCode;
        private string language;
        private int? pMProcessorCode;
        private DateTime? paymentStatusLastModified;
        private int? paymentMethodID;
        private string paymentMethodName;
        private string pmptransactionID;
        private string remoteIPAddr;
        private string salesRepCode;
        private string salesRepFirstName;
        private string salesRepLastName;
        private string shippingAddress;
        private string shippingAddressL1;
        private string shippingAddressL2;
        private string shippingAddressL3;
        private string shippingAddressL4;
        private string shippingAddressFloor;
        private string shippingAddressBuilding;
        private string shippingAddressStreet;
        private string shippingAddressOtherInfo;
        private string shippingCity;
        private string shippingCompany;
        private string shippingCountryISOCode;
        private string shippingCountryName;
        private string shippingFirstName;
        private string shippingInfo;
        private string shippingLastName;
        private int? shippingID;
        private string shippingMethodName;
        private string shippingPhone;
        private string shippingState;
        private string shippingStateName;
        private string shippingZipCode;
        private string specialInstructions;
        private bool? ecotaxIncluded;
        private string companyVATNumber;
        private DateTime? logisticsServiceProviderAccess;
        private string logisticsServiceProviderInstructions;
        private double? subTotalGrossLines;
        private double? globalDiscountRate;
        private double? globalDiscountAmount;
        private double? shippingTaxRate;
        private double? shippingPriceTaxIncl;
        private double? ecoTaxAmountTaxIncl;
        private bool? vatIncluded;
        private string cartCoupon;
        /// <summary>
        /// Owned list: this entity disposes its items, both when the OrderTaxDetails setter
        /// replaces them and when the order itself is disposed.
        /// </summary>
        private System.Collections.Generic.List<OrderTaxDetailEntity> orderTaxDetails;
        private string currencyCode;
        private DateTime? invoiceDate;
        private string invoiceFileName;
        private string invoiceURL;
        private string invoiceID;
        private string internalNote;
        private short? shippingProcessorCode;
        private string shippingParam1;
        private string shippingParam2;
        private string userEmail;
        private string shippingTitle;
        private string billingTitle;
        private string fiscalCode;
        private double? subTotalNetLines;
        private string trackingNumber;
        private string sourceOrderID;
        private byte? invoiceStep;
        private string pointOfSales;
        private DateTime? dateOfPicking;
        private DateTime? dateOfDelivery;
        private DateTime? dispatchDate;
        private string transportName;
        private string trackingUrl;
        private string customFieldText1;
        private string customFieldText2;
        private string customFieldText3;
        private string customFieldText4;
        private double? customFieldNumeric1;
        private double? customFieldNumeric2;
        private DateTime? customFieldDate;
        private int? shippingUserAddressID;
        private string shippingUserAddressLabel;
        private double? paymentFeesTaxRate;
        private double? paymentFeesTaxIncl;
        private bool? cashOnDelivery;
        private string customData;
        #endregion

        /// <summary>
        /// Loyalty points du client gagnés sur cette commande
        /// </summary>
        public int? LoyaltyPointsEarned { get; set; }

        /// <summary>
        /// Loyalty points du client utilisé sur cette commande
        /// </summary>
        public int? LoyaltyPointsUsed { get; set; }

        /// <summary>
        /// Flags calculé sur les états
        /// </summary>
        public int? OrderFlags { get; set; }

        #region CommonApplicationServices.Order 1.18.3 Fields
        /// <summary>
        /// Only the values 1 and 2 are documented; nothing in this class enforces that range, so
        /// other values pass through as given.
        /// </summary>
        public byte? UserTypology { get; set; }     // Type d'utilisateur : 1 = professional ou 2 = consumer
        public string LegalForm { get; set; }       // forme juridique du client 
        public string NAFCode { get; set; }         // numéro identifiant un secteur d'activité : https://fr.wikipedia.org/wiki/Nomenclature_d%27activit%C3%A9s_fran%C3%A7aises#Niveau_4

        public string TrackingNumberReturn { get; set; }    // Tracking number of return
        /// <summary>
        /// Customer code (if available)
        /// tarif ou identifiant client
        /// </summary>
        public string CustomerCode { get; set; }
        
        /// <summary>
        /// Gift flag
        /// </summary>
        public bool? Gift { get; set; }
        /// <summary>
        /// Gift message
        /// </summary>
        public string GiftMessage { get; set; }
        #endregion

        #region Tax amounts
        /// <summary>
        /// Plain auto-properties with no backing field in the region above; null means the amount
        /// was not supplied.
        /// </summary>
        public double? AmountTaxesVATExc { get; set; }

        public double? AmountTaxesVATInc { get; set; }

        public double? AmountTaxesVATAmount { get; set; }

        /// <summary>
        /// Formula and list are kept as free text; this class does not parse or check their format.
        /// </summary>
        public string ShippingTaxFormula { get; set; }

        public string ShippingAmountTaxList { get; set; }

        public string PMTFeesTaxFormula { get; set; }

        public string PMTFeesAmountTaxList { get; set; }

        public string Comment { get; set; }
        #endregion

        /// <summary>
        /// Disposes the owned tax detail items before the base class cleans up. The finally block
        /// makes sure the base cleanup still runs if disposing an item throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // Guards against a null list, for example when an instance was built without
                // running the constructor.
                if (orderTaxDetails != null)
                {
                    orderTaxDetails.DisposeAll();
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Excluded from the service property info, so DispatchDate does not appear in the
        /// service's property description even though it is still XML-serialized.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public DateTime? DispatchDate
        {
            get { return dispatchDate; }
            set { dispatchDate = value; }
        }

        public string UserEmail
        {
            get { return userEmail; }
            set { userEmail = value; }
        }
        #region Customers OxId
        /// <summary>
        /// Customers OxId
        /// </summary>
        public int? UserOxID
        {
            get { return userOxID; }
            set { userOxID = value; }
        }
        #endregion

        #region Billing Details

        /// <summary>
        /// Billing Title
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingTitle
        {
            get { return billingTitle; }
            set { billingTitle = value; }
        }

        /// <summary>
        /// Billing Company
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCompany
        {
            get { return billingCompany; }
            set { billingCompany = value; }
        }
        /// <summary>
        /// L'adresse de facturation du client. L1, .. L4 seront ignorés pour l'affichage
        /// </summary>
        public string BillingAddress
        {
            // Free-form full billing address; per the summary, this is what display uses instead
            // of L1 to L4, so the two can hold different content.
            get { return billingAddress; }
            set { billingAddress = value; }
        }
        /// <summary>
        /// Ligne 1
        /// </summary>
        public string BillingAddressL1
        {
            get { return billingAddressL1; }
            set { billingAddressL1 = value; }
        }
        /// <summary>
        /// Ligne 2
        /// </summary>
        public string BillingAddressL2
        {
            get { return billingAddressL2; }
            set { billingAddressL2 = value; }
        }
        /// <summary>
        /// Ligne 3
        /// </summary>
        public string BillingAddressL3
        {
            get { return billingAddressL3; }
            set { billingAddressL3 = value; }
        }
        /// <summary>
        /// Ligne 4
        /// </summary>
        public string BillingAddressL4
        {
            get { return billingAddressL4; }
            set { billingAddressL4 = value; }
        }

        /// <summary>
        /// Billing Address Floor
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressFloor
        {
            get { return billingAddressFloor; }
            set { billingAddressFloor = value; }
        }
        /// <summary>
        /// Billing Address  Building
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressBuilding
        {
            get { return billingAddressBuilding; }
            set { billingAddressBuilding = value; }
        }

        /// <summary>
        /// Billing Address  Street
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressStreet
        {
            get { return billingAddressStreet; }
            set { billingAddressStreet = value; }
        }
        /// <summary>
        /// Billing Address  Other Info
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressOtherInfo
        {
            get { return billingAddressOtherInfo; }
            set { billingAddressOtherInfo = value; }
        }
        /// <summary>
        /// Billing Zip Code (format depends on country)
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingZipCode
        {
            get { return billingZipCode; }
            set { billingZipCode = value; }
        }
        /// <summary>
        /// Billing full city name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCity
        {
            get { return billingCity; }
            set { billingCity = value; }
        }

        /// <summary>
        /// Billing state (max 6 characters)
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingState
        {
            // The 6-character limit is only documented here; the setter accepts any length.
            get { return billingState; }
            set { billingState = value; }
        }

        [XmlElement(IsNullable = true)]
        public string BillingStateName
        {
            get { return billingStateName; }
            set { billingStateName = value; }
        }
        /// <summary>
        /// Billing country ISO 3166 Code
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCountryISOCode
        {
            get { return billingCountryISOCode; }
            set { billingCountryISOCode = value; }
        }
        /// <summary>
        /// Billing country name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCountryName
        {
            get { return billingCountryName; }
            set { billingCountryName = value; }
        }
        /// <summary>
        /// Billing phone number
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingPhone
        {
            get { return billingPhone; }
            set { billingPhone = value; }
        }
        /// <summary>
        /// Billing cell phone number
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCellPhone
        {
            get { return billingCellPhone; }
            set { billingCellPhone = value; }
        }
        /// <summary>
        /// Billing fax
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingFax
        {
            get { return billingFax; }
            set { billingFax = value; }
        }
        /// <summary>
        /// Company tax VAT number
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CompanyVATNumber
        {
            get { return companyVATNumber; }
            set { companyVATNumber = value; }
        }


        #endregion

        #region Shipping Details
        /// <summary>
        /// Shipping company
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCompany
        {
            get { return shippingCompany; }
            set { shippingCompany = value; }
        }
        /// <summary>
        /// Shipping Title
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingTitle
        {
            get { return shippingTitle; }
            set { shippingTitle = value; }
        }
        /// <summary>
        /// Shipping first name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingFirstName
        {
            get { return shippingFirstName; }
            set { shippingFirstName = value; }
        }
        /// <summary>
        /// Shipping last name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingLastName
        {
            get { return shippingLastName; }
            set { shippingLastName = value; }
        }
        /// <summary>
        /// L'adresse de livraison du client. L1, .. L4 seront ignorés pour l'affichage
        /// </summary>
        public string ShippingAddress
        {
            // Free-form full shipping address, used for display in place of L1 to L4.
            get { return shippingAddress; }
            set { shippingAddress = value; }
        }

        /// <summary>
        /// Shipping address - Line 1. Ignored when displaying the address
        /// </summary>
        public string ShippingAddressL1
        {
            get { return shippingAddressL1; }
            set { shippingAddressL1 = value; }
        }
        
        /// <summary>
        /// Shipping address - Line 2. Ignored when displaying the address
        /// </summary>
        public string ShippingAddressL2
        {
            get { return shippingAddressL2; }
            set { shippingAddressL2 = value; }
        }
        /// <summary>
        /// Shipping address - Line 3. Ignored when displaying the address
        /// </summary>
        public string ShippingAddressL3
        {
            get { return shippingAddressL3; }
            set { shippingAddressL3 = value; }
        }
        /// <summary>
        /// Shipping address - Line 4. Ignored when displaying the address
        /// </summary>
        public string ShippingAddressL4
        {
            get { return shippingAddressL4; }
            set { shippingAddressL4 = value; }
        }


        /// <summary>
        /// Shipping address floor
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressFloor
        {
            get { return shippingAddressFloor; }
            set { shippingAddressFloor = value; }
        }
        /// <summary>
        /// Shipping address building
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressBuilding
        {
            get { return shippingAddressBuilding; }
            set { shippingAddressBuilding = value; }
        }

        /// <summary>
        /// Shipping address street
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressStreet
        {
            get { return shippingAddressStreet; }
            set { shippingAddressStreet = value; }
        }
        /// <summary>
        /// Shipping address other information
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressOtherInfo
        {
            get { return shippingAddressOtherInfo; }
            set { shippingAddressOtherInfo = value; }
        }
        /// <summary>
        /// Shipping Zip Code (format depends on country)
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingZipCode
        {
            get { return shippingZipCode; }
            set { shippingZipCode = value; }
        }
        /// <summary>
        /// Shipping full city name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCity
        {
            get { return shippingCity; }
            set { shippingCity = value; }
        }
        /// <summary>
        /// Shipping state (max 6 characters)
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingState
        {
            get { return shippingState; }
            set { shippingState = value; }
        }

        [XmlElement(IsNullable = true)]
        public string ShippingStateName
        {
            get { return shippingStateName; }
            set { shippingStateName = value; }
        }
        /// <summary>
        /// Shipping country ISO 3166 Code
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCountryISOCode
        {
            get { return shippingCountryISOCode; }
            set { shippingCountryISOCode = value; }
        }
        /// <summary>
        /// Shipping country name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCountryName
        {
            get { return shippingCountryName; }
            set { shippingCountryName = value; }
        }

        /// <summary>
        /// Shipping phone number
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingPhone
        {
            get { return shippingPhone; }
            set { shippingPhone = value; }
        }
        /// <summary>
        /// Informations sur le Lot transporteur
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingInfo
        {
            get { return shippingInfo; }
            set { shippingInfo = value; }
        }
        #endregion

        #region Order Taxes
        /// <summary>
        /// Are prices VAT included ?
        /// </summary>
        public bool? VATIncluded
        {
            get { return vatIncluded; }
            set { vatIncluded = value; }
        }
        /// <summary>
        /// Are prices Eco-tax included ?
        /// </summary>
        public bool? EcoTaxIncluded
        {
            get { return ecotaxIncluded; }
            set { ecotaxIncluded = value; }
        }
        /// <summary>
        /// Total in base currency - sum of the lines amount - V1 - Excl Tax
        /// </summary>
        public double? SubTotalNet
        {
            // SubTotalNet is stored in the field named subTotalGrossLines; the name mismatch is
            // intentional in the mapping, so don't rename one side alone.
            get { return subTotalGrossLines; }
            set { subTotalGrossLines = value; }
        }
        /// <summary>
        /// Total in base currency - sum of the lines amount - V2 - Excl Tax
        /// </summary>
        public double? SubTotalNetDiscounted
        {
            // SubTotalNetDiscounted is stored in subTotalNetLines, separate from the V1 subtotal
            // above.
            get { return subTotalNetLines; }
            set { subTotalNetLines = value; }
        }
        /// <summary>
        /// Global discount rate in percent
        /// </summary>
        public double? GlobalDiscountRate
        {
            // Expressed in percent, so 10 means a 10% discount, not 0.10.
            get { return globalDiscountRate; }
            set { globalDiscountRate = value; }
        }

        /// <summary>
        /// Global discount amount in base currency - Excl Tax
        /// </summary>
        public double? GlobalDiscountAmount
        {
            get { return globalDiscountAmount; }
            set { globalDiscountAmount = value; }
        }

        #region Shipping
        /// <summary>
        /// Shipping method ID
        /// </summary>
        public int? ShippingID
        {
            get { return shippingID; }
            set { shippingID = value; }
        }

        /// <summary>
        /// Shipping method name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingMethodName
        {
            get { return shippingMethodName; }
            set { shippingMethodName = value; }
        }

        /// <summary>
        /// Shipping Processor Code
        /// </summary>
        public short? ShippingProcessorCode
        {
            get { return shippingProcessorCode; }
            set { shippingProcessorCode = value; }
        }

        /// <summary>
        /// Shipping Processor Parameter 1
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingParam1
        {
            get { return shippingParam1; }
            set { shippingParam1 = value; }
        }

        /// <summary>
        /// Shipping Processor Parameter 2
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingParam2
        {
            get { return shippingParam2; }
            set { shippingParam2 = value; }
        }

        /// <summary>
        /// Shipping Processor Parameter 3
        /// </summary>
        public string ShippingParam3 { get; set; }

        /// <summary>
        /// Shipping Tax Rate
        /// </summary>
        public double? ShippingTaxRate
        {
            get { return shippingTaxRate; }
            set { shippingTaxRate = value; }
        }

        /// <summary>
        /// Shipping amount in base currency - Incl Tax
        /// </summary>
        public double? ShippingPriceTaxIncl
        {
            get { return shippingPriceTaxIncl; }
            set { shippingPriceTaxIncl = value; }
        }

        public double? EcoTaxAmountTaxIncl
        {
            get { return ecoTaxAmountTaxIncl; }
            set { ecoTaxAmountTaxIncl = value; }
        }
        #endregion
        /// <summary>
        /// Used discount coupon (if available)
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CartCoupon
        {
            get { return cartCoupon; }
            set { cartCoupon = value; }
        }
        #endregion

        #region Misc Details

        public DateTime? LogisticsServiceProviderAccess
        {
            get { return logisticsServiceProviderAccess; }
            set { logisticsServiceProviderAccess = value; }
        }
        /// <summary>
        /// Special instructions for Logistics Service Provider (transporter)
        /// </summary>
        public string LogisticsServiceProviderInstructions
        {
            get { return logisticsServiceProviderInstructions; }
            set { logisticsServiceProviderInstructions = value; }
        }


        /// <summary>
        /// Language of the customer 
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// Order payment type
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? PaymentMethodID
        {
            // IsNullable on a nullable int makes a null value serialize as an xsi:nil element
            // instead of being left out.
            get { return paymentMethodID; }
            set { paymentMethodID = value; }
        }

        /// <summary>
        /// Order payment name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PaymentMethodName
        {
            get { return paymentMethodName; }
            set { paymentMethodName = value; }
        }

        /// <summary>
        /// Payment transaction processor code
        /// </summary>
        public int? PMProcessorCode
        {
            get { return pMProcessorCode; }
            set { pMProcessorCode = value; }
        }

        /// <summary>
        /// Last date of modification on the payment status
        /// </summary>
        public DateTime? PaymentStatusLastModifiedDate
        {
            get { return paymentStatusLastModified; }
            set { paymentStatusLastModified = value; }
        }

        /// <summary>
        /// Payment transaction ID
        /// </summary>
        public string PMPTransactionID
        {
            get { return pmptransactionID; }
            set { pmptransactionID = value; }
        }

        /// <summary>
        /// Client IP Address
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string RemoteIPAddr
        {
            get { return remoteIPAddr; }
            set { remoteIPAddr = value; }
        }

        /// <summary>
        /// Sales Rep Code
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SalesRepCode
        {
            get { return salesRepCode; }
            set { salesRepCode = value; }
        }

        /// <summary>
        /// Sales Rep First Name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SalesRepFirstName
        {
            get { return salesRepFirstName; }
            set { salesRepFirstName = value; }
        }

        /// <summary>
        /// Sales Rep Last Name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SalesRepLastName
        {
            get { return salesRepLastName; }
            set { salesRepLastName = value; }
        }
        /// <summary>
        /// Special instructions for shipping (for example : "Ring twice to deliver")
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SpecialInstructions
        {
            get { return specialInstructions; }
            set { specialInstructions = value; }
        }

        /// <summary>
        /// Currency used in the order
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CurrencyCode
        {
            get { return currencyCode; }
            set { currencyCode = value; }
        }

        /// <summary>
        /// Date of the invoice
        /// </summary>
        public DateTime? InvoiceDate
        {
            get { return invoiceDate; }
            set { invoiceDate = value; }
        }
        /// <summary>
        /// Invoice ID
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string InvoiceID
        {
            get { return invoiceID; }
            set { invoiceID = value; }
        }
        /// <summary>
        /// Invoice file name (local)
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string InvoiceFileName
        {
            get { return invoiceFileName; }
            set { invoiceFileName = value; }
        }
        /// <summary>
        /// Invoice URL
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string InvoiceURL
        {
            get { return invoiceURL; }
            set { invoiceURL = value; }
        }
        /// <summary>
        /// Note that will be saved into database.  (Internal use only)
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string InternalNote
        {
            get { return internalNote; }
            set { internalNote = value; }
        }
        /// <summary>
        /// Stores SIRET for Professional customers, or Fiscal code for consumers 
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string FiscalCode
        {
            get { return fiscalCode; }
            set { fiscalCode = value; }
        }
        /// <summary>
        /// Tracking number
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string TrackingNumber
        {
            get { return trackingNumber; }
            set { trackingNumber = value; }
        }
        /// <summary>
        /// Source Order ID
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SourceOrderID
        {
            get { return sourceOrderID; }
            set { sourceOrderID = value; }
        }

        /// <summary>
        /// Point of sales
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PointOfSales
        {
            get { return pointOfSales; }
            set { pointOfSales = value; }
        }
        /// <summary>
        /// Date of delivery
        /// </summary>
        public DateTime? DateOfDelivery
        {
            get { return dateOfDelivery; }
            set { dateOfDelivery = value; }
        }
        /// <summary>
        /// Date of picking
        /// </summary>
        public DateTime? DateOfPicking
        {
            get { return dateOfPicking; }
            set { dateOfPicking = value; }
        }

        /// <summary>
        /// Invoice Step (only used on import server side, mapped only on the invoice URL in User Interface
        /// </summary>
        [IgnoreServicePropertyInfos]
        public byte? InvoiceStep
        {
            // Also hidden from the service property info; per the summary it is used only by the
            // import side.
            get { return invoiceStep; }
            set { invoiceStep = value; }
        }

        /// <summary>
        /// Client specific data (Xml)
        /// </summary>
        public string CustomData
        {
            get { return customData; }
            set { customData = value; }
        }

        /// <summary>
        /// Transport name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string TransportName
        {
            get { return transportName; }
            set { transportName = value; }
        }

        /// <summary>
        /// Tracking URL for the order's shipping
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string TrackingUrl
        {
            get { return trackingUrl; }
            set { trackingUrl = value; }
        }
        /// <summary>
        /// Champ libre 1 pour ERP
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText1
        {
            get { return customFieldText1; }
            set { customFieldText1 = value; }
        }
        /// <summary>
        /// Champ libre 2 pour ERP
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText2
        {
            get { return customFieldText2; }
            set { customFieldText2 = value; }
        }
        /// <summary>
        /// Champ libre 3 pour ERP
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText3
        {
            get { return customFieldText3; }
            set { customFieldText3 = value; }
        }
        /// <summary>
        /// Champ libre 4 pour ERP
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText4
        {
            get { return customFieldText4; }
            set { customFieldText4 = value; }
        }
        /// <summary>
        /// Champ libre numérique 1 pour ERP
        /// </summary>
        public double? CustomFieldNumeric1
        {
            get { return customFieldNumeric1; }
            set { customFieldNumeric1 = value; }
        }
        /// <summary>
        /// Champ libre numérique 2 pour ERP
        /// </summary>
        public double? CustomFieldNumeric2
        {
            get { return customFieldNumeric2; }
            set { customFieldNumeric2 = value; }
        }
        /// <summary>
        /// Champ libre date pour ERP
        /// </summary>
        public DateTime? CustomFieldDate
        {
            get { return customFieldDate; }
            set { customFieldDate = value; }
        }

        #endregion

        #region V5 Shipping Addresses
        /// <summary>
        /// ID d'une adresse de livraison dans le compte client
        /// </summary>
        public Int32? ShippingUserAddressID
        {
            get { return shippingUserAddressID; }
            set { shippingUserAddressID = value; }
        }
        /// <summary>
        /// le label (libellé) de l'adresse de livraison
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingUserAddressLabel
        {
            get { return shippingUserAddressLabel; }
            set { shippingUserAddressLabel = value; }
        }
        #endregion

        #region Payment Fees VAT
        /// <summary>
        /// taux de TVA sur les frais de paiement
        /// </summary>
        public Double? PaymentFeesTaxRate
        {
            get { return paymentFeesTaxRate; }
            set { paymentFeesTaxRate = value; }
        }

        /// <summary>
        /// montant des frais de paiement TTC
        /// </summary>
        public Double? PaymentFeesTaxInc
        {
            // The property is named TaxInc while its field is paymentFeesTaxIncl; the XML element
            // follows the property name.
            get { return paymentFeesTaxIncl; }
            set { paymentFeesTaxIncl = value; }
        }
        #endregion

        #region PayOnDelivery11.01.18
        /// <summary>
        /// Order type initiated as COD or Cash On Delivery. This information is important if you want to synchronize COD orders with an ERP
        /// </summary>
        public bool? CashOnDelivery
        {
            get { return cashOnDelivery; }
            set { cashOnDelivery = value; }
        }
        #endregion
        #region Code existant
        #region subComponents

        /// <summary>
        /// DAL order tax details details
        /// </summary>
        [XmlArray("OrderTaxDetails")]
        [XmlArrayItem("Item")]
        [IgnoreServicePropertyInfos]
        public OrderTaxDetailEntity[] OrderTaxDetails
        {
            // The getter returns a fresh array copy, so changing elements of the array does not
            // add or remove list items. Reassign the property to replace the set.
            get { return orderTaxDetails.ToArray(); }
            set
            {
                // Disposes the current items that are not part of the new set, then adds the new
                // ones. Items that were read earlier and are passed back in are kept as they are.
                // A null value throws before the old items are touched.
                var newItems = new System.Collections.Generic.List<OrderTaxDetailEntity>(value);
                orderTaxDetails.RemoveAll(d => newItems.Exists(n => ReferenceEquals(n, d)));
                orderTaxDetails.ClearAndDispose();
                orderTaxDetails.AddRange(newItems);
            }
        }


        /// <summary>
        /// Explicit interface implementation that exposes the same copied array through the
        /// contract's element type.
        /// </summary>
        IOrderTaxDetailEntity[] IOrderBaseEntity.OrderTaxDetails
        {
            get { return OrderTaxDetails; }
        }

        #endregion

        #region Constructors


        /// <summary>
        /// Internal, so instances come from inside the framework assembly. It starts with OxId 0
        /// and an empty tax detail list, so the getters never see null.
        /// </summary>
        internal OrderBaseEntity()
        {
            OxId = 0;
            this.orderTaxDetails = new System.Collections.Generic.List<OrderTaxDetailEntity>();
        }
        #endregion
        #endregion
    }
}
