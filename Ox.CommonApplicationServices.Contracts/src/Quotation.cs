/*
 * Declares the quotation data contracts, their factory and a read-only V2 web service. A quotation
 * is built in layers: the id entity, then a summary with totals and billing name, then the base
 * entity with addresses, shipping, tax and custom fields, then a V1 or V2 entity that adds the
 * detail lines and total weight. V1 and V2 differ only in numeric types: V1 holds quantities,
 * packaging quantities and weight as integers, V2 as doubles, so fractional amounts need the V2
 * types. The list entities add a date range, sort order and pagination to an array of ids or
 * summaries.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Holds every quotation field shared by V1 and V2 on top of the summary. Detail lines and
    /// total weight are left to the derived types because their numeric types differ. Both derived
    /// entities use this same Quotation XML root name, so the element name alone does not tell the
    /// versions apart.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Quotation")]
    public interface IQuotationBaseEntity : IQuotationSummaryEntity
    {
        string BillingAddress { get; set; }
        string BillingAddressBuilding { get; set; }
        string BillingAddressFloor { get; set; }
        string BillingAddressL1 { get; set; }
        string BillingAddressL2 { get; set; }
        string BillingAddressL3 { get; set; }
        string BillingAddressL4 { get; set; }
        string BillingAddressOtherInfo { get; set; }
        string BillingAddressStreet { get; set; }
        string BillingCellPhone { get; set; }
        string BillingCity { get; set; }
        string BillingCompany { get; set; }
        string BillingCountryISOCode { get; set; }
        string BillingCountryName { get; set; }
        string BillingFax { get; set; }
        string BillingPhone { get; set; }
        string BillingState { get; set; }
        string BillingStateName { get; set; }
        string BillingTitle { get; set; }
        string BillingZipCode { get; set; }
        string CartCoupon { get; set; }
        string CompanyVATNumber { get; set; }
        string CurrencyCode { get; set; }
        double? EcoTaxAmountTaxIncl { get; set; }
        /// <summary>
        /// Nullable flags such as this one and VATIncluded have three states, so null has to be
        /// handled apart from false.
        /// </summary>
        bool? EcoTaxIncluded { get; set; }
        string FiscalCode { get; set; }
        double? GlobalDiscountAmount { get; set; }
        double? GlobalDiscountRate { get; set; }
        string InternalNote { get; set; }
        string Language { get; set; }
        /// <summary>
        /// Get-only, so the tax detail array cannot be replaced through this contract, although as
        /// an array its elements stay writable.
        /// </summary>
        IQuotationTaxDetailEntity[] QuotationTaxDetails { get; }
        string RemoteIPAddr { get; set; }
        string SalesRepCode { get; set; }
        string SalesRepFirstName { get; set; }
        string SalesRepLastName { get; set; }
        string ShippingAddress { get; set; }
        string ShippingAddressBuilding { get; set; }
        string ShippingAddressFloor { get; set; }
        string ShippingAddressL1 { get; set; }
        string ShippingAddressL2 { get; set; }
        string ShippingAddressL3 { get; set; }
        string ShippingAddressL4 { get; set; }
        string ShippingAddressOtherInfo { get; set; }
        string ShippingAddressStreet { get; set; }
        string ShippingCity { get; set; }
        string ShippingCompany { get; set; }
        string ShippingCountryISOCode { get; set; }
        string ShippingCountryName { get; set; }
        string ShippingFirstName { get; set; }
        int? ShippingID { get; set; }
        string ShippingInfo { get; set; }
        string ShippingLastName { get; set; }
        string ShippingMethodName { get; set; }
        string ShippingParam1 { get; set; }
        string ShippingParam2 { get; set; }
        string ShippingPhone { get; set; }
        double? ShippingPriceTaxIncl { get; set; }
        short? ShippingProcessorCode { get; set; }
        string ShippingState { get; set; }
        string ShippingStateName { get; set; }
        double? ShippingTaxRate { get; set; }
        string ShippingTitle { get; set; }
        string ShippingZipCode { get; set; }
        string SpecialInstructions { get; set; }
        double? SubTotalNet { get; set; }
        double? SubTotalNetDiscounted { get; set; }
        string UserEmail { get; set; }
        int? UserOxID { get; set; }
        bool? VATIncluded { get; set; }
        string CustomFieldText1 { get; set; }
        string CustomFieldText2 { get; set; }
        string CustomFieldText3 { get; set; }
        string CustomFieldText4 { get; set; }
        double? CustomFieldNumeric1 { get; set; }
        double? CustomFieldNumeric2 { get; set; }
        System.DateTime? CustomFieldDate { get; set; }
        string ShippingParam3 { get; set; }
        double? AmountTaxesVATExc { get; set; }
        double? AmountTaxesVATInc { get; set; }
        double? AmountTaxesVATAmount { get; set; }
        string ShippingAmountTaxList { get; set; }
        int? OrderFlags { get; set; }
        byte? UserTypology { get; set; }
        string LegalForm { get; set; }
        string NAFCode { get; set; }
        string CustomerCode { get; set; }
    }
    /// <summary>
    /// Fields shared by V1 and V2 detail lines: item identity, chosen attributes and options,
    /// prices, discount, tax and dimensions. Quantity and packaging quantity are left out here
    /// because their numeric type differs between versions.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QuotationDetail")]
    public interface IQuotationDetailBaseEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity, Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        string Attribute1Name { get; set; }
        string Attribute1Value { get; set; }
        string Attribute2Name { get; set; }
        string Attribute2Value { get; set; }
        string AttributeTextName { get; set; }
        string AttributeTextValue { get; set; }
        string DiscountCoupon { get; set; }
        double? DiscountRate { get; set; }
        double? EcoTaxValueTaxIncl { get; set; }
        double? GrossAmount { get; set; }
        double? GrossPrice { get; set; }
        string ItemMainImageUrl { get; set; }
        string ItemName { get; set; }
        int? ItemOxID { get; set; }
        string ItemSKU { get; set; }
        string ItemSKUOriginal { get; set; }
        string ItemThumbnailImageUrl { get; set; }
        double? NetAmount { get; set; }
        double? NetPrice { get; set; }
        string Option1Name { get; set; }
        string Option1Value { get; set; }
        string Option2Name { get; set; }
        string Option2Value { get; set; }
        string Option3Name { get; set; }
        string Option3Value { get; set; }
        int? PdtOptID { get; set; }
        double? TaxRate { get; set; }
        double? VATAmount { get; set; }
        bool? Offered { get; set; }
        string PackagingName { get; set; }
        int? LinkedTo { get; set; }
        double? DimensionHeight { get; set; }
        double? DimensionLength { get; set; }
        double? DimensionWidth { get; set; }
        double? Weight { get; set; }
    }
    /// <summary>
    /// Bundled items carry item identity, options, an offered flag and a gross price, but no tax or
    /// net fields. Quantity again moves to the versioned types.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QuotationDetailBundledItem")]
    public interface IQuotationDetailBundledItemBaseEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity, Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        string ItemMainImageUrl { get; set; }
        string ItemName { get; set; }
        int? ItemOxID { get; set; }
        string ItemSKU { get; set; }
        string ItemThumbnailImageUrl { get; set; }
        bool? Offered { get; set; }
        string Option1Name { get; set; }
        string Option1Value { get; set; }
        string Option2Name { get; set; }
        string Option2Value { get; set; }
        string Option3Name { get; set; }
        string Option3Value { get; set; }
        double? GrossPrice { get; set; }
    }
    /// <summary>
    /// V1 bundled item: Quantity is int?, so a quantity of 1.5 cannot be stored and needs the V2
    /// type. All three bundled item types share one XML root name.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QuotationDetailBundledItem")]
    public interface IQuotationDetailBundledItemEntity : IQuotationDetailBundledItemBaseEntity
    {
        int? Quantity { get; set; }
    }
    [System.Xml.Serialization.XmlRootAttribute("QuotationDetailBundledItem")]
    public interface IQuotationDetailBundledItemV2Entity : IQuotationDetailBundledItemBaseEntity
    {
        double? Quantity { get; set; }
    }
    /// <summary>
    /// V1 detail line: Quantity is int? and PackagingQty is short?, so a PackagingQty above 32767
    /// or any fractional value does not fit. Its bundled items are V1 too, so a V1 detail never
    /// holds V2 items.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QuotationDetail")]
    public interface IQuotationDetailEntity : IQuotationDetailBaseEntity
    {
        int? Quantity { get; set; }
        short? PackagingQty { get; set; }
        IQuotationDetailBundledItemEntity[] QuotationDetailBundledItems { get; }
    }
    /// <summary>
    /// V2 detail line: quantities are double?, so for example 2.5 units with a packaging quantity
    /// of 0.5 can be held. Its bundled items are the V2 type.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QuotationDetail")]
    public interface IQuotationDetailV2Entity : IQuotationDetailBaseEntity
    {
        double? Quantity { get; set; }
        double? PackagingQty { get; set; }
        IQuotationDetailBundledItemV2Entity[] QuotationDetailBundledItems { get; }
    }
    /// <summary>
    /// V1 quotation: detail lines are V1 and TotalWeight is int?, so a weight like 12.4 needs the
    /// V2 entity.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Quotation")]
    public interface IQuotationEntity : IQuotationBaseEntity
    {
        IQuotationDetailEntity[] QuotationDetails { get; }
        int? TotalWeight { get; set; }
    }
    /// <summary>
    /// Creates the quotation entities. For the quotation, the detail line and the bundled item it
    /// offers both a V1 and a V2 creator, so callers choose the version by the method they call.
    /// </summary>
    public interface IQuotationFactory : Ox.Sys.OxServices.Contracts.IOxEntityFactory, Ox.Sys.OxServices.Contracts.IOxFactory, System.IDisposable
    {
        IQuotationIdEntity NewQuotationIdEntity();
        IQuotationTaxDetailEntity NewQuotationTaxDetailEntity();
        IQuotationDetailEntity NewQuotationDetailEntity();
        IQuotationEntity NewQuotationEntity();
        IQuotationBaseEntity NewQuotationBaseEntity();
        IQuotationV2Entity NewQuotationV2Entity();
        IQuotationDetailV2Entity NewQuotationDetailV2Entity();
        IQuotationListEntity NewQuotationListEntity();
        IQuotationSummaryEntity NewQuotationSummaryEntity();
        IQuotationSummaryListEntity NewQuotationSummaryListEntity();
        IQuotationDetailBundledItemEntity NewQuotationDetailBundledItemEntity();
        IQuotationDetailBundledItemV2Entity NewQuotationDetailBundledItemV2Entity();
    }
    /// <summary>
    /// Quotation id list returned with pagination. The date range and sort flag come from the
    /// shared header, and both the array and Pagination are get-only.
    /// </summary>
    public interface IQuotationListEntity : IQuotationListHeaderEntity
    {
        IPaginationEntity Pagination { get; }
        IQuotationIdEntity[] QuotationList { get; }
    }
    /// <summary>
    /// Common filter for both quotation lists: an optional date range and a sort direction.
    /// SetOrderDesc is a plain bool, so it always has a value and is false when unset.
    /// </summary>
    public interface IQuotationListHeaderEntity : Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        System.DateTime? EndDate { get; set; }
        System.DateTime? StartDate { get; set; }
        bool SetOrderDesc { get; set; }
    }
    /// <summary>
    /// Summary level of a quotation: billing name, date, follow-up flag and totals. It extends the
    /// id entity, so any summary also fits where only an id is expected, and the base entity
    /// inherits all of these fields.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("QuotationSummary")]
    public interface IQuotationSummaryEntity : IQuotationIdEntity, Ox.Sys.OxServices.Entity.IValnetiaEntity, Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        string BillingFirstName { get; set; }
        string BillingLastName { get; set; }
        System.DateTime? Date { get; set; }
        bool? FollowUp { get; set; }
        double? NetAmountDue { get; set; }
        double? ShippingPriceTaxExcl { get; set; }
        double? ShippingVATAmount { get; set; }
        double? SubTotalNetVATExcluded { get; set; }
        double? SubTotalVAT { get; set; }
        byte? SourceTypeID { get; set; }
        int? CampaignTrackingID { get; set; }
    }
    /// <summary>
    /// Same header as the id list, but its array holds summary entities instead of ids.
    /// </summary>
    public interface IQuotationSummaryListEntity : IQuotationListHeaderEntity
    {
        IPaginationEntity Pagination { get; }
        IQuotationSummaryEntity[] QuotationSummaryList { get; }
    }
    /// <summary>
    /// Read-only V2 quotation service: all three methods take an id entity and return a V2 entity,
    /// never a V1 one, and each carries 0 as the attribute's second argument.
    /// </summary>
    [Ox.Sys.OxServices.Contracts.Rules.OxWSInfos(27, Name = "QuotationV2Services")]
    [Ox.Sys.OxServices.Contracts.Rules.WSSOAPURLAttribute(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "QuotationV2Services")]
    [Ox.Sys.OxServices.Contracts.Rules.WSRESTURLAttribute(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "QuotationV2Services")]
    public interface IQuotationV2ApplicationService : Ox.Sys.OxServices.Entity.Services.IApplicationService, Ox.Sys.OxServices.Contracts.IOxService, IxdeNia.Sys.ITCFactoryServices.Interfaces.IITCService, IxdeNia.Sys.ITCFactoryServices.Interfaces.IITCBaseService, IxdeNia.Sys.Interfaces.IITCObject, IxdeNia.Sys.Interfaces.IITCDisposable, System.IDisposable, IxdeNia.Sys.Interfaces.IITCBaseObject, IxdeNia.Sys.Interfaces.IITCSyncClasse
    {
        /// <summary>
        /// Get, GetDetails and GetMoreDetails share a signature and return type. Only their name
        /// and method id tell them apart, so what each fills in is decided by the implementation.
        /// </summary>
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(61100, 0, Name = "Quotation_Get")]
        Ox.Sys.OxServices.Contracts.IDataResult<IQuotationV2Entity> Quotation_Get(Ox.Sys.OxSecurity.IWSIdentity identity, IQuotationIdEntity QuotationEntity);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(61110, 0, Name = "Quotation_GetDetails")]
        Ox.Sys.OxServices.Contracts.IDataResult<IQuotationV2Entity> Quotation_GetDetails(Ox.Sys.OxSecurity.IWSIdentity identity, IQuotationIdEntity QuotationEntity);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(61120, 0, Name = "Quotation_GetMoreDetails")]
        Ox.Sys.OxServices.Contracts.IDataResult<IQuotationV2Entity> Quotation_GetMoreDetails(Ox.Sys.OxSecurity.IWSIdentity identity, IQuotationIdEntity QuotationEntity);
    }
    /// <summary>
    /// V2 quotation: detail lines are V2 and TotalWeight is double?, matching the V2 detail and
    /// bundled types so fractional quantities and weights pass through.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Quotation")]
    public interface IQuotationV2Entity : IQuotationBaseEntity
    {
        IQuotationDetailV2Entity[] QuotationDetails { get; }
        double? TotalWeight { get; set; }
    }
}
