/*
 * Holds one flat order record as a single object: order header values, billing and shipping
 * addresses, payment and shipping amounts, one set of line-item values and one set of bundled-item
 * values. Every property is an auto-property, and each is tagged with a ServicePropertyInfos Order
 * number. Many string properties also carry XmlElement(IsNullable = true), which changes how a
 * null is written by XmlSerializer. The class does no computation or validation, so any
 * consistency between amounts, rates and totals must come from whoever fills it. Clone makes a
 * shallow field-by-field copy of the whole record.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;

namespace Ox.WinApplicationServices.WinEntity
{
    /// <summary>
    /// Links this entity to the CommonApplicationServices.ResourceMemberNameEntity type through
    /// ProviderMemberNameEntity. Only the type reference is visible here, so changing it changes
    /// which type any reader of this attribute receives.
    /// </summary>
    [ProviderMemberNameEntity(typeof(CommonApplicationServices.ResourceMemberNameEntity))]
    [Serializable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("Order")]
    [XmlInclude(typeof(CSVOrderEntity))]
    public class CSVOrderEntity : BaseEntity, ICloneable
    {
        #region member properties

        /// <summary>
        /// Each ServicePropertyInfos Order value is distinct. They run from 1 at OxId to 196 at the
        /// last property with no gaps, one per property in source order. A new property that should
        /// follow the same pattern needs the next free number, 197, unless the others are
        /// renumbered. All amounts and ids are nullable, so null can stand for "no value" apart
        /// from zero.
        /// </summary>
        [ServicePropertyInfos(Order = 1)]
        public int? OxId { get; set; }
        /// <summary>
        /// DateTime? keeps "no date" as null instead of DateTime.MinValue, so consumers can tell an
        /// absent date from a real one.
        /// </summary>
        [ServicePropertyInfos(Order = 2)]
        public DateTime? Date { get; set; }
        /// <summary>
        /// With XmlElement(IsNullable = true), a null string is written as an empty element marked
        /// xsi:nil="true" instead of being left out. A reader of the XML therefore sees
        /// BillingFirstName present and explicitly null. A string without this attribute, for
        /// example PMPTransactionID, is simply omitted when null.
        /// </summary>
        [ServicePropertyInfos(Order = 3), XmlElement(IsNullable = true)]
        public string BillingFirstName{ get; set; }
        [ServicePropertyInfos(Order = 4), XmlElement(IsNullable = true)]
        public string BillingLastName { get; set; }
        /// <summary>
        /// Money values in this class are double?, so they carry binary floating-point precision.
        /// No rounding happens here, and any rounding to currency units is left to the code that
        /// sets or reads them.
        /// </summary>
        [ServicePropertyInfos(Order = 5)]
        public double? SubTotalVAT{ get; set; }
        [ServicePropertyInfos(Order = 6)]
        public double? ShippingPriceTaxExcl { get; set; }
        [ServicePropertyInfos(Order = 7)]
        public double? NetAmountDue{ get; set; }
        [ServicePropertyInfos(Order = 8)]
        public double? ShippingVATAmount { get; set; }
        [ServicePropertyInfos(Order = 9)]
        public int? PaymentStatusCode { get; set; }
        [ServicePropertyInfos(Order = 10)]
        public int? ProgressStateID { get; set; }
        [ServicePropertyInfos(Order = 11)]
        public bool? FollowUp { get; set; }
        [ServicePropertyInfos(Order = 12)]
        public double? SubTotalNetVATExcluded { get; set; }
        /// <summary>
        /// byte? limits SourceTypeID to 0 through 255 or null. A wider value must be narrowed by
        /// the caller before assignment, since the compiler allows no implicit conversion from int.
        /// </summary>
        [ServicePropertyInfos(Order = 13)]
        public byte? SourceTypeID { get; set; }
        [ServicePropertyInfos(Order = 14)]
        public int? CampaignTrackingID{ get; set; }
        [ServicePropertyInfos(Order = 15)]
        public bool? Shipped { get; set; }
        [ServicePropertyInfos(Order = 16)]
        public double? PaymentFeesTaxExc{ get; set; }
        [ServicePropertyInfos(Order = 17)]
        public double? PaymentFeesVATAmount { get; set; }
        /// <summary>
        /// PaymentFeesTaxRate stands with PaymentFeesTaxExc and PaymentFeesVATAmount as separate
        /// stored numbers. Nothing here derives one from the others, so changing the rate does not
        /// update the amount.
        /// </summary>
        [ServicePropertyInfos(Order = 18)]
        public double? PaymentFeesTaxRate { get; set; }
        [ServicePropertyInfos(Order = 19), XmlElement(IsNullable = true)]
        public string TrackingNumber { get; set; }
        [ServicePropertyInfos(Order = 20), XmlElement(IsNullable = true)]
        public string FiscalCode { get; set; }
        [ServicePropertyInfos(Order = 21), XmlElement(IsNullable = true)]
        public string InternalNote { get; set; }
        [ServicePropertyInfos(Order = 22), XmlElement(IsNullable = true)]
        public string InvoiceURL { get; set; }
        [ServicePropertyInfos(Order = 23), XmlElement(IsNullable = true)]
        public string InvoiceFileName { get; set; }
        [ServicePropertyInfos(Order = 24), XmlElement(IsNullable = true)]
        public string InvoiceID { get; set; }
        [ServicePropertyInfos(Order = 25)]
        public DateTime? InvoiceDate { get; set; }
        [ServicePropertyInfos(Order = 26), XmlElement(IsNullable = true)]
        public string CurrencyCode { get; set; }
        [ServicePropertyInfos(Order = 27), XmlElement(IsNullable = true)]
        public string SpecialInstructions { get; set; }
        [ServicePropertyInfos(Order = 28), XmlElement(IsNullable = true)]
        public string SalesRepLastName { get; set; }
        [ServicePropertyInfos(Order = 29), XmlElement(IsNullable = true)]
        public string SourceOrderID { get; set; }
        [ServicePropertyInfos(Order = 30), XmlElement(IsNullable = true)]
        public string SalesRepFirstName { get; set; }
        [ServicePropertyInfos(Order = 31), XmlElement(IsNullable = true)]
        public string RemoteIPAddr { get; set; }
        /// <summary>
        /// Unlike the neighbouring strings, PMPTransactionID has no IsNullable setting. A null
        /// value therefore produces no element at all in XmlSerializer output, and consumers must
        /// treat a missing element and a nil element as the same thing.
        /// </summary>
        [ServicePropertyInfos(Order = 32)]
        public string PMPTransactionID { get; set; }
        [ServicePropertyInfos(Order = 33)]
        public DateTime? PaymentStatusLastModifiedDate { get; set; }
        [ServicePropertyInfos(Order = 34)]
        public int? PMProcessorCode { get; set; }
        [ServicePropertyInfos(Order = 35), XmlElement(IsNullable = true)]
        public string PaymentMethodName { get; set; }
        /// <summary>
        /// PaymentMethodID is an int? that also carries XmlElement(IsNullable = true). That
        /// attribute is accepted here because the property type is Nullable&lt;int&gt;.
        /// </summary>
        [ServicePropertyInfos(Order = 36), XmlElement(IsNullable = true)]
        public int? PaymentMethodID { get; set; }
        [ServicePropertyInfos(Order = 37), XmlElement(IsNullable = true)]
        public string Language{ get; set; }
        [ServicePropertyInfos(Order = 38)]
        public string LogisticsServiceProviderInstructions{ get; set; }
        [ServicePropertyInfos(Order = 39)]
        public DateTime? LogisticsServiceProviderAccess { get; set; }
        [ServicePropertyInfos(Order = 40), XmlElement(IsNullable = true)]
        public string CartCoupon { get; set; }
        [ServicePropertyInfos(Order = 41), XmlElement(IsNullable = true)]
        public string SalesRepCode { get; set; }
        [ServicePropertyInfos(Order = 42)]
        public bool? CashOnDelivery { get; set; }
        [ServicePropertyInfos(Order = 43), XmlElement(IsNullable = true)]
        public string PointOfSales { get; set; }
        [ServicePropertyInfos(Order = 44)]
        public DateTime? DateOfPicking { get; set; }
        [ServicePropertyInfos(Order = 45)]
        public double? PaymentFeesTaxInc { get; set; }
        [ServicePropertyInfos(Order = 46), XmlElement(IsNullable = true)]
        public string ShippingUserAddressLabel { get; set; }
        [ServicePropertyInfos(Order = 47)]
        public int? ShippingUserAddressID { get; set; }
        /// <summary>
        /// Comment, CustomData, the address line properties L1 to L4 and several URL fields have no
        /// IsNullable setting. They follow the omit-when-null rule, not the nil-element rule.
        /// </summary>
        [ServicePropertyInfos(Order = 48)]
        public string  Comment { get; set; }
        /// <summary>
        /// The tax list and tax formula values are kept as plain strings. No parsing or format
        /// checking happens in this class, so the text is passed through exactly as it was
        /// assigned.
        /// </summary>
        [ServicePropertyInfos(Order = 49)]
        public string PMTFeesAmountTaxList { get; set; }
        [ServicePropertyInfos(Order = 50)]
        public string PMTFeesTaxFormula { get; set; }
        [ServicePropertyInfos(Order = 51)]
        public string ShippingAmountTaxList { get; set; }
        [ServicePropertyInfos(Order = 52)]
        public string ShippingTaxFormula { get; set; }
        /// <summary>
        /// The AmountTaxes values, VAT amount, VAT included and VAT excluded, are three independent
        /// fields. For example, setting AmountTaxesVATExc to 10 and AmountTaxesVATAmount to 2
        /// leaves AmountTaxesVATInc untouched unless the caller sets it to 12.
        /// </summary>
        [ServicePropertyInfos(Order = 53)]
        public double? AmountTaxesVATAmount { get; set; }
        [ServicePropertyInfos(Order = 54)]
        public double? AmountTaxesVATInc { get; set; }
        [ServicePropertyInfos(Order = 55)]
        public DateTime? DateOfDelivery { get; set; }
        [ServicePropertyInfos(Order = 56)]
        public double? AmountTaxesVATExc { get; set; }
        [ServicePropertyInfos(Order = 57)]
        public DateTime? CustomFieldDate { get; set; }
        [ServicePropertyInfos(Order = 58)]
        public double? CustomFieldNumeric2 { get; set; }
        [ServicePropertyInfos(Order = 59)]
        public double? CustomFieldNumeric1 { get; set; }
        [ServicePropertyInfos(Order = 60)]
        public double? EcoTaxAmountTaxIncl { get; set; }
        [ServicePropertyInfos(Order = 61), XmlElement(IsNullable = true)]
        public string CustomFieldText3 { get; set; }
        [ServicePropertyInfos(Order = 62), XmlElement(IsNullable = true)]
        public string CustomFieldText2 { get; set; }
        [ServicePropertyInfos(Order = 63), XmlElement(IsNullable = true)]
        public string CustomFieldText1 { get; set; }
        [ServicePropertyInfos(Order = 64), XmlElement(IsNullable = true)]
        public string TrackingUrl { get; set; }
        [ServicePropertyInfos(Order = 65), XmlElement(IsNullable = true)]
        public string TransportName { get; set; }
        [ServicePropertyInfos(Order = 66)]
        public string CustomData { get; set; }
        [ServicePropertyInfos(Order = 67)]
        public string ShippingParam3 { get; set; }
        [ServicePropertyInfos(Order = 68), XmlElement(IsNullable = true)]
        public string CustomFieldText4 { get; set; }
        [ServicePropertyInfos(Order = 69)]
        public double? ShippingPriceTaxIncl { get; set; }
        [ServicePropertyInfos(Order = 70), XmlElement(IsNullable = true)]
        public string ShippingParam2 { get; set; }
        [ServicePropertyInfos(Order = 71), XmlElement(IsNullable = true)]
        public string BillingCountryName { get; set; }
        [ServicePropertyInfos(Order = 72), XmlElement(IsNullable = true)]
        public string BillingCountryISOCode { get; set; }
        [ServicePropertyInfos(Order = 73), XmlElement(IsNullable = true)]
        public string BillingStateName { get; set; }
        [ServicePropertyInfos(Order = 74), XmlElement(IsNullable = true)]
        public string BillingState { get; set; }
        [ServicePropertyInfos(Order = 75), XmlElement(IsNullable = true)]
        public string BillingCity { get; set; }
        [ServicePropertyInfos(Order = 76), XmlElement(IsNullable = true)]
        public string BillingZipCode { get; set; }
        [ServicePropertyInfos(Order = 77), XmlElement(IsNullable = true)]
        public string BillingAddressOtherInfo{ get; set; }
        [ServicePropertyInfos(Order = 78), XmlElement(IsNullable = true)]
        public string BillingAddressStreet { get; set; }
        [ServicePropertyInfos(Order = 79), XmlElement(IsNullable = true)]
        public string BillingAddressBuilding { get; set; }
        [ServicePropertyInfos(Order = 80), XmlElement(IsNullable = true)]
        public string BillingAddressFloor { get; set; }
        /// <summary>
        /// The Order numbers for the billing address lines run backwards against their suffixes. L4
        /// is 81, L3 is 82, L2 is 83 and L1 is 84, so ordering by this attribute lists L4 first.
        /// </summary>
        [ServicePropertyInfos(Order = 81)]
        public string BillingAddressL4 { get; set; }
        [ServicePropertyInfos(Order = 82)]
        public string BillingAddressL3 { get; set; }
        [ServicePropertyInfos(Order = 83)]
        public string BillingAddressL2 { get; set; }
        [ServicePropertyInfos(Order = 84)]
        public string BillingAddressL1 { get; set; }
        [ServicePropertyInfos(Order = 85), XmlElement(IsNullable = true)]
        public string BillingPhone { get; set; }
        [ServicePropertyInfos(Order = 86)]
        public string BillingAddress { get; set; }
        [ServicePropertyInfos(Order = 87), XmlElement(IsNullable = true)]
        public string BillingTitle { get; set; }
        [ServicePropertyInfos(Order = 88)]
        public int? UserOxID{ get; set; }
        [ServicePropertyInfos(Order = 89)]
        public string UserEmail { get; set; }
        [ServicePropertyInfos(Order = 90)]
        public string GiftMessage { get; set; }
        [ServicePropertyInfos(Order = 91)]
        public bool? Gift { get; set; }
        [ServicePropertyInfos(Order = 92)]
        public string CustomerCode { get; set; }
        [ServicePropertyInfos(Order = 93)]
        public string TrackingNumberReturn { get; set; }
        [ServicePropertyInfos(Order = 94)]
        public string NAFCode { get; set; }
        [ServicePropertyInfos(Order = 95)]
        public string LegalForm { get; set; }
        [ServicePropertyInfos(Order = 96)]
        public byte? UserTypology { get; set; }
        [ServicePropertyInfos(Order = 97)]
        public int? OrderFlags { get; set; }
        [ServicePropertyInfos(Order = 98)]
        public int? LoyaltyPointsUsed { get; set; }
        [ServicePropertyInfos(Order = 99)]
        public int? LoyaltyPointsEarned { get; set; }
        /// <summary>
        /// From here the OrderDetails-prefixed properties describe a single line item within the
        /// same flat object. An order with several lines cannot be held in one instance, only one
        /// row of line values at a time.
        /// </summary>
        [ServicePropertyInfos(Order = 100)]
        public double? OrderDetailsQuantity { get; set; }
        [ServicePropertyInfos(Order = 101), XmlElement(IsNullable = true)]
        public string OrderDetailsAttributeTextName { get; set; }
        [ServicePropertyInfos(Order = 102), XmlElement(IsNullable = true)]
        public string OrderDetailsAttributeTextValue { get; set; }
        [ServicePropertyInfos(Order = 103)]
        public string OrderDetailsItemMainImageUrl { get; set; }
        [ServicePropertyInfos(Order = 104)]
        public string OrderDetailsItemThumbnailImageUrl { get; set; }
        [ServicePropertyInfos(Order = 105), XmlElement(IsNullable = true)]
        public string OrderDetailsOption1Name { get; set; }
        [ServicePropertyInfos(Order = 106), XmlElement(IsNullable = true)]
        public string OrderDetailsOption1Value { get; set; }
        [ServicePropertyInfos(Order = 107), XmlElement(IsNullable = true)]
        public string OrderDetailsOption2Name { get; set; }
        [ServicePropertyInfos(Order = 108), XmlElement(IsNullable = true)]
        public string OrderDetailsAttribute2Value { get; set; }
        [ServicePropertyInfos(Order = 109), XmlElement(IsNullable = true)]
        public string OrderDetailsOption2Value { get; set; }
        [ServicePropertyInfos(Order = 110), XmlElement(IsNullable = true)]
        public string OrderDetailsOption3Value { get; set; }
        [ServicePropertyInfos(Order = 111)]
        public bool? OrderDetailsOffered { get; set; }
        [ServicePropertyInfos(Order = 112), XmlElement(IsNullable = true)]
        public string OrderDetailsPackagingName { get; set; }
        [ServicePropertyInfos(Order = 113)]
        public int? OrderDetailsLinkedTo { get; set; }
        /// <summary>
        /// OrderDetailsEANCode and OrderDetailseANCode, at Order 136 further down, differ only in
        /// letter case. They are two separate properties with separate values and separate XML
        /// element names, and writing one never changes the other.
        /// </summary>
        [ServicePropertyInfos(Order = 114), XmlElement(IsNullable = true)]
        public string OrderDetailsEANCode { get; set; }
        [ServicePropertyInfos(Order = 115), XmlElement(IsNullable = true)]
        public string OrderDetailsTaxFormula { get; set; }
        [ServicePropertyInfos(Order = 116)]
        public DateTime? OrderDetailsItemDeliveryDate { get; set; }
        [ServicePropertyInfos(Order = 117), XmlElement(IsNullable = true)]
        public string OrderDetailsOption3Name { get; set; }
        [ServicePropertyInfos(Order = 118)]
        public string OrderDetailsAmountTaxList { get; set; }
        [ServicePropertyInfos(Order = 119), XmlElement(IsNullable = true)]
        public string OrderDetailsAttribute2Name { get; set; }
        [ServicePropertyInfos(Order = 120), XmlElement(IsNullable = true)]
        public string OrderDetailsAttribute1Name { get; set; }
        [ServicePropertyInfos(Order = 121)]
        public double? OrderDetailsPackagingQty { get; set; }
        /// <summary>
        /// The OrderDetailsOrderDetailBundledItems properties hold one bundled item attached to the
        /// line item. Several are nullable numerics marked IsNullable, so a null quantity or price
        /// is written as a nil element.
        /// </summary>
        [ServicePropertyInfos(Order = 122), XmlElement(IsNullable = true)]
        public double? OrderDetailsOrderDetailBundledItemsQuantity { get; set; }
        [ServicePropertyInfos(Order = 123), XmlElement(IsNullable = true)]
        public int? OrderDetailsOrderDetailBundledItemsItemOxID { get; set; }
        [ServicePropertyInfos(Order = 124), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsItemSKU { get; set; }
        [ServicePropertyInfos(Order = 125), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsItemName { get; set; }
        [ServicePropertyInfos(Order = 126), XmlElement(IsNullable = true)]
        public double? OrderDetailsOrderDetailBundledItemsGrossPrice { get; set; }
        [ServicePropertyInfos(Order = 127)]
        public string OrderDetailsOrderDetailBundledItemsItemMainImageUrl { get; set; }
        [ServicePropertyInfos(Order = 128)]
        public string OrderDetailsOrderDetailBundledItemsItemThumbnailImageUrl { get; set; }
        [ServicePropertyInfos(Order = 129), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsOption1Name { get; set; }
        [ServicePropertyInfos(Order = 130), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsOption1Value { get; set; }
        [ServicePropertyInfos(Order = 131), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsOption2Name { get; set; }
        [ServicePropertyInfos(Order = 132), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsOption2Value { get; set; }
        [ServicePropertyInfos(Order = 133), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsOption3Name { get; set; }
        [ServicePropertyInfos(Order = 134), XmlElement(IsNullable = true)]
        public string OrderDetailsOrderDetailBundledItemsOption3Value { get; set; }
        /// <summary>
        /// OrderDetailsOrderDetailBundledItemsOffered is a bool?, so it can be true, false or null.
        /// Null is distinct from false when read back.
        /// </summary>
        [ServicePropertyInfos(Order = 135), XmlElement(IsNullable = true)]
        public bool? OrderDetailsOrderDetailBundledItemsOffered { get; set; }
        /// <summary>
        /// OrderDetailseANCode has no IsNullable setting, unlike OrderDetailsEANCode, so the two
        /// also differ in how a null appears in XML.
        /// </summary>
        [ServicePropertyInfos(Order = 136)]
        public string OrderDetailseANCode { get; set; }
        [ServicePropertyInfos(Order = 137)]
        public int? OrderDetailsItemOxID { get; set; }
        [ServicePropertyInfos(Order = 138), XmlElement(IsNullable = true)]
        public string OrderDetailsItemSKU { get; set; }
        [ServicePropertyInfos(Order = 139), XmlElement(IsNullable = true)]
        public string OrderDetailsItemSKUOriginal { get; set; }
        [ServicePropertyInfos(Order = 140), XmlElement(IsNullable = true)]
        public string OrderDetailsItemName { get; set; }
        [ServicePropertyInfos(Order = 141), XmlElement(IsNullable = true)]
        public string OrderDetailsAttribute1Value { get; set; }
        /// <summary>
        /// Gross price, net price, net amount, VAT amount and gross amount of the line are stored
        /// independently. For example, a net amount of 100 with tax rate 20 does not fill
        /// OrderDetailsVATAmount with 20 by itself; the caller must set it.
        /// </summary>
        [ServicePropertyInfos(Order = 142)]
        public double? OrderDetailsGrossPrice { get; set; }
        [ServicePropertyInfos(Order = 143)]
        public double? OrderDetailsTaxRate { get; set; }
        [ServicePropertyInfos(Order = 144)]
        public double? OrderDetailsDiscountRate { get; set; }
        [ServicePropertyInfos(Order = 145)]
        public double? OrderDetailsNetPrice { get; set; }
        [ServicePropertyInfos(Order = 146)]
        public double? OrderDetailsNetAmount { get; set; }
        [ServicePropertyInfos(Order = 147)]
        public double? OrderDetailsVATAmount { get; set; }
        [ServicePropertyInfos(Order = 148)]
        public double? OrderDetailsEcoTaxValueTaxIncl { get; set; }
        [ServicePropertyInfos(Order = 149), XmlElement(IsNullable = true)]
        public string OrderDetailsDiscountCoupon { get; set; }
        [ServicePropertyInfos(Order = 150)]
        public double? OrderDetailsGrossAmount { get; set; }
        [ServicePropertyInfos(Order = 151)]
        public string OrderDetailsOrderTaxAmountListname { get; set; }
        /// <summary>
        /// OrderDetailsOrderTaxAmountListexcvat and OrderDetailsOrderTaxAmountListincvat are plain
        /// double, not double?. A new instance holds 0 for each, and XmlSerializer always writes
        /// them, so an absent value cannot be told apart from a real zero.
        /// </summary>
        [ServicePropertyInfos(Order = 152)]
        public double OrderDetailsOrderTaxAmountListexcvat { get; set; }
        [ServicePropertyInfos(Order = 153)]
        public double OrderDetailsOrderTaxAmountListincvat { get; set; }
        /// <summary>
        /// OrderDetailsOrderTaxAmountListprop is a plain bool. It starts false on a new instance
        /// and is always present in XML output, so false and "never set" look the same.
        /// </summary>
        [ServicePropertyInfos(Order = 154)]
        public bool OrderDetailsOrderTaxAmountListprop { get; set; }
        [ServicePropertyInfos(Order = 155)]
        public string OrderDetailsOrderTaxAmountListf { get; set; }
        [ServicePropertyInfos(Order = 156), XmlElement(IsNullable = true)]
        public string BillingCompany { get; set; }
        [ServicePropertyInfos(Order = 157), XmlElement(IsNullable = true)]
        public string BillingCellPhone { get; set; }
        [ServicePropertyInfos(Order = 158), XmlElement(IsNullable = true)]
        public string BillingFax { get; set; }
        [ServicePropertyInfos(Order = 159), XmlElement(IsNullable = true)]
        public string CompanyVATNumber { get; set; }
        [ServicePropertyInfos(Order = 160), XmlElement(IsNullable = true)]
        public string ShippingParam1 { get; set; }
        /// <summary>
        /// short? limits ShippingProcessorCode to -32768 through 32767 or null. An int value must
        /// be cast by the caller, and an out-of-range cast wraps unless done in a checked context.
        /// </summary>
        [ServicePropertyInfos(Order = 161)]
        public short? ShippingProcessorCode{ get; set; }
        [ServicePropertyInfos(Order = 162), XmlElement(IsNullable = true)]
        public string ShippingMethodName { get; set; }
        [ServicePropertyInfos(Order = 163)]
        public int? ShippingID { get; set; }
        /// <summary>
        /// GlobalDiscountAmount and GlobalDiscountRate are kept side by side with no link between
        /// them. SubTotalNetDiscounted is likewise not recomputed from SubTotalNet when either
        /// discount changes.
        /// </summary>
        [ServicePropertyInfos(Order = 164)]
        public double? GlobalDiscountAmount { get; set; }
        [ServicePropertyInfos(Order = 165)]
        public double? GlobalDiscountRate { get; set; }
        [ServicePropertyInfos(Order = 166)]
        public double? SubTotalNetDiscounted { get; set; }
        [ServicePropertyInfos(Order = 167)]
        public double? SubTotalNet { get; set; }
        /// <summary>
        /// EcoTaxIncluded and VATIncluded are bool? flags stored next to the amounts they describe.
        /// Nothing in this class adjusts any amount when a flag changes.
        /// </summary>
        [ServicePropertyInfos(Order = 168)]
        public bool? EcoTaxIncluded { get; set; }
        [ServicePropertyInfos(Order = 169)]
        public bool? VATIncluded { get; set; }
        [ServicePropertyInfos(Order = 170), XmlElement(IsNullable = true)]
        public string ShippingInfo { get; set; }
        [ServicePropertyInfos(Order = 171), XmlElement(IsNullable = true)]
        public string ShippingPhone { get; set; }
        [ServicePropertyInfos(Order = 172), XmlElement(IsNullable = true)]
        public string ShippingCountryName { get; set; }
        [ServicePropertyInfos(Order = 173), XmlElement(IsNullable = true)]
        public string ShippingCountryISOCode { get; set; }
        [ServicePropertyInfos(Order = 174), XmlElement(IsNullable = true)]
        public string ShippingStateName{ get; set; }
        [ServicePropertyInfos(Order = 175), XmlElement(IsNullable = true)]
        public string ShippingState { get; set; }
        [ServicePropertyInfos(Order = 176), XmlElement(IsNullable = true)]
        public string ShippingCity { get; set; }
        [ServicePropertyInfos(Order = 177), XmlElement(IsNullable = true)]
        public string ShippingCompany { get; set; }
        [ServicePropertyInfos(Order = 178), XmlElement(IsNullable = true)]
        public string ShippingTitle { get; set; }
        [ServicePropertyInfos(Order = 179), XmlElement(IsNullable = true)]
        public string ShippingFirstName { get; set; }
        [ServicePropertyInfos(Order = 180), XmlElement(IsNullable = true)]
        public string ShippingLastName { get; set; }
        [ServicePropertyInfos(Order = 181)]
        public string ShippingAddress { get; set; }
        [ServicePropertyInfos(Order = 182)]
        public string ShippingAddressL1 { get; set; }
        /// <summary>
        /// ShippingTaxRate takes Order 183, between ShippingAddressL1 at 182 and ShippingAddressL2
        /// at 184. Any consumer that sorts by this attribute will place the rate in the middle of
        /// the shipping address lines.
        /// </summary>
        [ServicePropertyInfos(Order = 183)]
        public double? ShippingTaxRate { get; set; }
        [ServicePropertyInfos(Order = 184)]
        public string ShippingAddressL2 { get; set; }
        /// <summary>
        /// ShippingAddressL4 comes before ShippingAddressL3 here: L4 is 185 and L3 is 191, after
        /// the floor, building, street, other-info and zip fields. This differs from the billing
        /// side's reversed L4-to-L1 run.
        /// </summary>
        [ServicePropertyInfos(Order = 185)]
        public string ShippingAddressL4 { get; set; }
        [ServicePropertyInfos(Order = 186), XmlElement(IsNullable = true)]
        public string ShippingAddressFloor { get; set; }
        [ServicePropertyInfos(Order = 187), XmlElement(IsNullable = true)]
        public string ShippingAddressBuilding { get; set; }
        [ServicePropertyInfos(Order = 188), XmlElement(IsNullable = true)]
        public string ShippingAddressStreet { get; set; }
        [ServicePropertyInfos(Order = 189), XmlElement(IsNullable = true)]
        public string ShippingAddressOtherInfo { get; set; }
        [ServicePropertyInfos(Order = 190), XmlElement(IsNullable = true)]
        public string ShippingZipCode { get; set; }
        [ServicePropertyInfos(Order = 191)]
        public string ShippingAddressL3 { get; set; }
        /// <summary>
        /// TotalWeight is an order-level value kept apart from OrderDetailsWeight. It is not summed
        /// from the line item, so the two can disagree unless the caller keeps them in step.
        /// </summary>
        [ServicePropertyInfos(Order = 192)]
        public double? TotalWeight { get; set; }
        [ServicePropertyInfos(Order = 193)]
        public double? OrderDetailsWeight { get; set; }
        /// <summary>
        /// The line dimensions, height, width and length, carry no unit in this class. They are
        /// stored as the caller provides them, with null meaning not given.
        /// </summary>
        [ServicePropertyInfos(Order = 194)]
        public double? OrderDetailsDimensionHeight { get; set; }
        [ServicePropertyInfos(Order = 195)]
        public double? OrderDetailsDimensionWidth { get; set; }
        [ServicePropertyInfos(Order = 196)]
        public double? OrderDetailsDimensionLength { get; set; }
        
        #endregion member properties
        #region constructor

        /// <summary>
        /// Clone returns object, so callers must cast the result back to CSVOrderEntity. It sits
        /// inside the region labelled constructor, but it is the ICloneable member, not a
        /// constructor.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field of this instance, including those declared by
            // BaseEntity, into a new object of the same runtime type without running a
            // constructor. All properties declared here are strings or value types, and strings
            // cannot be changed in place, so later assignments on the copy do not show on the
            // original. Any reference-type field in BaseEntity is shared by both objects.
            return this.MemberwiseClone();
        }

        #endregion constructor
    }
}
