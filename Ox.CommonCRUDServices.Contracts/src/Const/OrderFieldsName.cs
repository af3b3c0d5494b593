/*
 * Gathers the field names of an order as public string constants, so code that reads or writes
 * order data by name can share one spelling. Every value here is identical to its identifier; for
 * example, OrderFieldsName.BillingCity holds "BillingCity". Each value is const, so it is copied
 * into every assembly that uses it at compile time, and a changed string reaches dependants only
 * after they are rebuilt. The class has no methods and no state. The names fall into contact,
 * billing, shipping, totals, payment, invoice, export, fee and custom-field groups.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    /// <summary>
    /// The class is static, so it cannot be instantiated. Renaming a member breaks callers at
    /// compile time, while editing a value silently changes the field name that callers send or
    /// look up.
    /// </summary>
    public static class OrderFieldsName
    {
        /// <summary>
        /// Order identity and contact keys come first. UserID and EMail here are separate strings
        /// from UserEmail and CustomerCode further down.
        /// </summary>
        public const string OrderDate = "OrderDate";
        public const string OrderID = "OrderID";
        public const string UserID = "UserID";
        public const string EMail = "EMail";
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string Company = "Company";
        public const string BillingCompany = "BillingCompany";
        public const string VATNumber = "VATNumber";
        public const string BillingFirstName = "BillingFirstName";
        public const string BillingLastName = "BillingLastName";
        /// <summary>
        /// The billing address exists both as a single BillingAddress key and as four numbered
        /// lines, L1 to L4. Nothing in this class links the whole-address key to the line keys.
        /// </summary>
        public const string BillingAddress = "BillingAddress";
        public const string BillingAddressL1 = "BillingAddressL1";
        public const string BillingAddressL2 = "BillingAddressL2";
        public const string BillingAddressL3 = "BillingAddressL3";
        public const string BillingAddressL4 = "BillingAddressL4";
        public const string BillingCity = "BillingCity";
        /// <summary>
        /// BillingState, BillingStateName and, further down, BillingStateID are three separate keys
        /// for the state. The shipping block repeats the same trio.
        /// </summary>
        public const string BillingState = "BillingState";
        public const string BillingStateName = "BillingStateName";
        public const string BillingZipCode = "BillingZipCode";
        public const string BillingCountryID = "BillingCountryID";
        public const string BillingPhone = "BillingPhone";
        public const string BillingCellPhone = "BillingCellPhone";
        public const string BillingFax = "BillingFax";
        /// <summary>
        /// The shipping block mirrors the billing names with a Shipping prefix: first and last
        /// name, company, address, lines L1 to L4, city, state, state name, zip code, country ID
        /// and phone.
        /// </summary>
        public const string ShippingFirstName = "ShippingFirstName";
        public const string ShippingLastName = "ShippingLastName";
        public const string ShippingCompany = "ShippingCompany";
        public const string ShippingAddress = "ShippingAddress";
        public const string ShippingAddressL1 = "ShippingAddressL1";
        public const string ShippingAddressL2 = "ShippingAddressL2";
        public const string ShippingAddressL3 = "ShippingAddressL3";
        public const string ShippingAddressL4 = "ShippingAddressL4";
        public const string ShippingCity = "ShippingCity";
        public const string ShippingState = "ShippingState";
        public const string ShippingStateName = "ShippingStateName";
        public const string ShippingZipCode = "ShippingZipCode";
        public const string ShippingCountryID = "ShippingCountryID";
        public const string ShippingPhone = "ShippingPhone";
        /// <summary>
        /// From ShippingInfo onward, the Shipping prefix is used for shipment details such as an
        /// identifier, a date and a note, not for address parts.
        /// </summary>
        public const string ShippingInfo = "ShippingInfo";
        public const string ShippingID = "ShippingID";
        public const string ShippingDate = "ShippingDate";
        public const string ShippingNote = "ShippingNote";
        public const string LogisticsServiceProviderAccess = "LogisticsServiceProviderAccess";
        public const string LogisticsServiceProviderInstructions = "LogisticsServiceProviderInstructions";
        /// <summary>
        /// PaymentTypeID and PaymentName begin the payment keys. PaymentStatusCode,
        /// PaymentStatusLastModified and PaymentMethodName come later as separate strings.
        /// </summary>
        public const string PaymentTypeID = "PaymentTypeID";
        public const string PaymentName = "PaymentName";
        public const string PMProcessorCode = "PMProcessorCode";
        public const string PMPTransactionID = "PMPTransactionID";
        public const string SpecialInstructions = "SpecialInstructions";
        /// <summary>
        /// OrderStatusCode, OrderStatusCodeFinish and PaymentStatusCode are three different field
        /// names, so they must not be used in place of one another.
        /// </summary>
        public const string OrderStatusCode = "OrderStatusCode";
        public const string TaxMode = "TaxMode";
        /// <summary>
        /// ShippingTaxRate pairs with SetShippingTaxRateData, as GlobalDiscountPercent pairs with
        /// SetGlobalDiscountPercentData below. Each Set name is its own literal, not a prefix that
        /// code adds at run time.
        /// </summary>
        public const string ShippingTaxRate = "ShippingTaxRate";
        public const string SetShippingTaxRateData = "SetShippingTaxRateData";
        public const string DiscountAmount = "DiscountAmount";
        public const string SalesRepCode = "SalesRepCode";
        public const string OrderEventID = "OrderEventID";
        public const string LangID = "LangID";
        public const string Deleted = "Deleted";
        public const string RemoteIPAddr = "RemoteIPAddr";
        public const string OSCLastModified = "OSCLastModified";
        /// <summary>
        /// ShippingName and ShippingPrice sit apart from the shipping block. ShippingPrice is also
        /// a separate string from ShippingPriceVATInc, ShippingPriceTaxExcl and
        /// ShippingPriceTaxIncl.
        /// </summary>
        public const string ShippingName = "ShippingName";
        public const string ShippingPrice = "ShippingPrice";
        public const string GlobalDiscountPercent = "GlobalDiscountPercent";
        public const string SetGlobalDiscountPercentData = "SetGlobalDiscountPercentData";
        /// <summary>
        /// These are the order total keys: grand total, net subtotal, tax subtotal and discounted
        /// net subtotal. SubTotalGrossLines, SubTotalNetLines and SubTotalVAT below are further
        /// separate keys.
        /// </summary>
        public const string GrandTotalPrice = "GrandTotalPrice";
        public const string SubTotalNet = "SubTotalNet";
        public const string SubTotalTax = "SubTotalTax";
        public const string SubTotalNetDiscounted = "SubTotalNetDiscounted";
        public const string ShippingPriceVATInc = "ShippingPriceVATInc";
        /// <summary>
        /// EcoTaxTotalAmount, EcoTaxMode and EcoTaxAmountTaxIncl spell Tax with a capital T, while
        /// EcotaxIncluded uses lower case. Case is part of the value, so a lookup must use the
        /// exact spelling of each.
        /// </summary>
        public const string EcoTaxTotalAmount = "EcoTaxTotalAmount";
        public const string TotalWeight = "TotalWeight";
        public const string CartCoupon = "CartCoupon";
        public const string Version = "Version";
        public const string EcoTaxMode = "EcoTaxMode";
        public const string ShippingVATAmount = "ShippingVATAmount";
        /// <summary>
        /// Country names and ISO codes come in billing and shipping pairs, and they are separate
        /// from the earlier CountryID keys.
        /// </summary>
        public const string BillingCountryISOCode = "BillingCountryISOCode";
        public const string BillingCountryName = "BillingCountryName";
        public const string Language = "Language";
        public const string PaymentStatusCode = "PaymentStatusCode";
        public const string PaymentStatusLastModified = "PaymentStatusLastModified";
        public const string ShippingCountryISOCode = "ShippingCountryISOCode";
        public const string ShippingCountryName = "ShippingCountryName";
        public const string ShippingMethodName = "ShippingMethodName";
        /// <summary>
        /// VatIncluded is written Vat, not VAT, and its value keeps that mixed-case spelling.
        /// </summary>
        public const string VatIncluded = "VatIncluded";
        public const string EcotaxIncluded = "EcotaxIncluded";
        public const string CompanyVATNumber = "CompanyVATNumber";
        public const string SubTotalGrossLines = "SubTotalGrossLines";
        public const string SubTotalNetLines = "SubTotalNetLines";
        /// <summary>
        /// Discount appears under several keys: GlobalDiscountAmount, GlobalDiscountRate and the
        /// earlier GlobalDiscountPercent, plus DiscountAmount and DiscountRate without the Global
        /// prefix.
        /// </summary>
        public const string GlobalDiscountAmount = "GlobalDiscountAmount";
        public const string GlobalDiscountRate = "GlobalDiscountRate";
        public const string SubTotalVAT = "SubTotalVAT";
        public const string ShippingPriceTaxExcl = "ShippingPriceTaxExcl";
        public const string ShippingPriceTaxIncl = "ShippingPriceTaxIncl";
        public const string EcoTaxAmountTaxIncl = "EcoTaxAmountTaxIncl";
        public const string NetAmountDue = "NetAmountDue";
        public const string ProgressStateID = "ProgressStateID";
        public const string UserEmail = "UserEmail";
        /// <summary>
        /// ExportID and ExportDate are separate from the ExportDocument and CurrentExportDocument
        /// groups further down.
        /// </summary>
        public const string ExportID = "ExportID";
        public const string PaymentMethodName = "PaymentMethodName";
        public const string CurrencyCode = "CurrencyCode";
        /// <summary>
        /// The invoice keys are an identifier, a date and a file name, with InvoiceStep further
        /// down as another separate string.
        /// </summary>
        public const string InvoiceID = "InvoiceID";
        public const string InvoiceDate = "InvoiceDate";
        public const string InvoiceFileName = "InvoiceFileName";
        public const string InternalNote = "InternalNote";
        /// <summary>
        /// ShippingProcessorCode is followed by three numbered parameter keys, ShippingParam1 to
        /// ShippingParam3.
        /// </summary>
        public const string ShippingProcessorCode = "ShippingProcessorCode";
        public const string ShippingParam1 = "ShippingParam1";
        public const string ShippingParam2 = "ShippingParam2";
        public const string ShippingParam3 = "ShippingParam3";
        public const string ExportDate = "ExportDate";
        /// <summary>
        /// Structured address parts (Floor, Building, Street and OtherInfo) exist for both billing
        /// and shipping, with the same four suffixes.
        /// </summary>
        public const string BillingAddressFloor = "BillingAddressFloor";
        public const string BillingAddressBuilding = "BillingAddressBuilding";
        public const string BillingAddressStreet = "BillingAddressStreet";
        public const string BillingAddressOtherInfo = "BillingAddressOtherInfo";
        public const string ShippingAddressFloor = "ShippingAddressFloor";
        public const string ShippingAddressBuilding = "ShippingAddressBuilding";
        public const string ShippingAddressStreet = "ShippingAddressStreet";
        public const string ShippingAddressOtherInfo = "ShippingAddressOtherInfo";
        public const string FiscalCode = "FiscalCode";
        /// <summary>
        /// Civility keys here and Title keys below each exist for both billing and shipping.
        /// </summary>
        public const string BillingCivility = "BillingCivility";
        public const string ShippingCivility = "ShippingCivility";
        public const string FollowUp = "FollowUp";
        public const string TotalPrice = "TotalPrice";
        public const string BillingTitle = "BillingTitle";
        public const string ShippingTitle = "ShippingTitle";
        /// <summary>
        /// TrackingNumber, TrackingUrl, TransportName, TrackingNumberReturn and TrackingToBeUpdated
        /// are all separate keys spread through the class.
        /// </summary>
        public const string TrackingNumber = "TrackingNumber";
        public const string SourceTypeID = "SourceTypeID";
        public const string SourceOrderID = "SourceOrderID";
        public const string InvoiceStep = "InvoiceStep";
        /// <summary>
        /// CurrencyISOCode is a different string from the earlier CurrencyCode.
        /// </summary>
        public const string CurrencyISOCode = "CurrencyISOCode";
        public const string AccountingTransfer = "AccountingTransfer";
        public const string SalesTaxesTotal = "SalesTaxesTotal";
        public const string DiscountRate = "DiscountRate";
        /// <summary>
        /// DocumentType here and DocType near the end are two different strings.
        /// </summary>
        public const string DocumentType = "DocumentType";
        public const string AffID = "AffID";
        public const string PointOfSales = "PointOfSales";
        /// <summary>
        /// DateOfDelivery, DateOfPicking, DeliveryDate and DispatchDate are each their own string.
        /// DateOfDelivery and DeliveryDate are not aliases in this class.
        /// </summary>
        public const string DateOfDelivery = "DateOfDelivery";
        public const string DateOfPicking = "DateOfPicking";
        public const string OrderStatusCodeFinish = "OrderStatusCodeFinish";
        public const string ProcessFlags = "ProcessFlags";
        /// <summary>
        /// FidelityPointEarned and FidelityPointUsed are distinct from LoyaltyPointsEarned and
        /// LoyaltyPointsUsed near the end, which spell Points in the plural.
        /// </summary>
        public const string FidelityPointEarned = "FidelityPointEarned";
        public const string FidelityPointUsed = "FidelityPointUsed";
        public const string ExtraOrderAmount = "ExtraOrderAmount";
        public const string AppID = "AppID";
        /// <summary>
        /// OrderFlags and the earlier ProcessFlags are separate keys. This class fixes only their
        /// names, not how their values are encoded.
        /// </summary>
        public const string OrderFlags = "OrderFlags";
        public const string Shipped = "Shipped";
        public const string CustomData = "CustomData";
        public const string DeliveryDate = "DeliveryDate";
        public const string DispatchDate = "DispatchDate";
        public const string InternalGUID = "InternalGUID";
        public const string ProcessGUID = "ProcessGUID";
        public const string TransportName = "TransportName";
        public const string TrackingUrl = "TrackingUrl";
        /// <summary>
        /// The ExportDocument keys cover an identifier, type ID and name, status ID and name,
        /// origin and transformation date. The CurrentExportDocument set below repeats the
        /// identifier, type, status and transformation date with a Current prefix.
        /// </summary>
        public const string ExportDocumentID = "ExportDocumentID";
        public const string ExportDocumentTypeID = "ExportDocumentTypeID";
        public const string ExportDocumentTypeName = "ExportDocumentTypeName";
        public const string ExportDocumentStatusID = "ExportDocumentStatusID";
        public const string ExportDocumentOriginID = "ExportDocumentOriginID";
        public const string ExportDocumentStatusName = "ExportDocumentStatusName";
        public const string ExportDocumentTransformationDate = "ExportDocumentTransformationDate";
        /// <summary>
        /// The custom-field keys are four text keys, two numeric keys and one date key.
        /// CustomFieldDate carries no number.
        /// </summary>
        public const string CustomFieldText1 = "CustomFieldText1";
        public const string CustomFieldText2 = "CustomFieldText2";
        public const string CustomFieldText3 = "CustomFieldText3";
        public const string CustomFieldText4 = "CustomFieldText4";
        public const string CustomFieldNumeric1 = "CustomFieldNumeric1";
        public const string CustomFieldNumeric2 = "CustomFieldNumeric2";
        public const string CustomFieldDate = "CustomFieldDate";
        /// <summary>
        /// ShippingUserAddressID and ShippingAddrLabel (with the shortened Addr) are shipping keys
        /// that sit outside the main shipping block.
        /// </summary>
        public const string ShippingUserAddressID = "ShippingUserAddressID";
        public const string ShippingAddrLabel = "ShippingAddrLabel";
        public const string CurrentExportDocumentID = "CurrentExportDocumentID";
        public const string CurrentExportDocumentTypeID = "CurrentExportDocumentTypeID";
        public const string CurrentExportDocumentTypeName = "CurrentExportDocumentTypeName";
        public const string CurrentExportDocumentStatusID = "CurrentExportDocumentStatusID";
        public const string CurrentExportDocumentStatusName = "CurrentExportDocumentStatusName";
        public const string CurrentExportDocumentTransformationDate = "CurrentExportDocumentTransformationDate";
        /// <summary>
        /// These state identifiers for billing and shipping complete the trios with the earlier
        /// State and StateName keys.
        /// </summary>
        public const string BillingStateID = "BillingStateID";
        public const string ShippingStateID = "ShippingStateID";
        public const string ShippingTaxFormula = "ShippingTaxFormula";
        /// <summary>
        /// PMTFees and PaymentFees are two parallel sets with different suffixes, VATExc and VATInc
        /// against TaxExc and TaxInc. Their strings cannot be swapped for one another.
        /// </summary>
        public const string PMTFeesVATAmount = "PMTFeesVATAmount";
        public const string PMTFeesVATExc = "PMTFeesVATExc";
        public const string PMTFeesVATInc = "PMTFeesVATInc";
        public const string PMTFeesTaxRate = "PMTFeesTaxRate";
        public const string PMTFeesTaxFormula = "PMTFeesTaxFormula";
        public const string PaymentFeesTaxRate = "PaymentFeesTaxRate";
        public const string PaymentFeesTaxInc = "PaymentFeesTaxInc";
        public const string PaymentFeesTaxExc = "PaymentFeesTaxExc";
        public const string PaymentFeesVATAmount = "PaymentFeesVATAmount";
        /// <summary>
        /// The AmountTaxes keys form a trio of tax-excluded, tax-included and VAT amounts. The two
        /// AmountTaxList keys that follow carry the Shipping and PMTFees prefixes.
        /// </summary>
        public const string AmountTaxesVATExc = "AmountTaxesVATExc";
        public const string AmountTaxesVATInc = "AmountTaxesVATInc";
        public const string AmountTaxesVATAmount = "AmountTaxesVATAmount";
        public const string ShippingAmountTaxList = "ShippingAmountTaxList";
        public const string PMTFeesAmountTaxList = "PMTFeesAmountTaxList";
        public const string CashOnDelivery = "CashOnDelivery";
        public const string DocType = "DocType";
        public const string LoyaltyPointsEarned = "LoyaltyPointsEarned";
        public const string LoyaltyPointsUsed = "LoyaltyPointsUsed";
        public const string UserTypology = "UserTypology";
        public const string LegalForm = "LegalForm";
        public const string NAFCode = "NAFCode";
        public const string TrackingNumberReturn = "TrackingNumberReturn";
        public const string TrackingToBeUpdated = "TrackingToBeUpdated";
        public const string CustomerCode = "CustomerCode";
        public const string Comment = "Comment";
        /// <summary>
        /// IsGift and Gift are two different keys, both separate from GiftMessage.
        /// </summary>
        public const string IsGift = "IsGift";
        public const string Gift = "Gift";
        public const string GiftMessage = "GiftMessage";
    }
}
