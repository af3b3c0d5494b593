/*
 * Lists the setting keys for document export as string constants, each value equal to its
 * identifier. Most names carry a Map prefix, and plain settings such as category, default and
 * switch keys are mixed in among them. The shipping and billing address mappings use the same
 * sixteen suffixes, and seven custom-field mappings appear twice, once plain and once with a
 * Customers suffix. Each value is const and compiled into the code that uses it, so an edited
 * string reaches dependants only after a rebuild.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class SageFRExportDocumentsSettingsFieldsName
    {
        /// <summary>
        /// The Map prefix is part of each stored string, so MapGeneralAccount holds
        /// "MapGeneralAccount", not "GeneralAccount".
        /// </summary>
        public const string MapGeneralAccount = "MapGeneralAccount";
        /// <summary>
        /// The payment mapping keys are Check, CC, PayPal, CC3x and Misc here.
        /// MapPaymentWireTransfer and MapAllPaymentMethod appear further down as separate strings.
        /// </summary>
        public const string MapPaymentCheck = "MapPaymentCheck";
        public const string MapPaymentCC = "MapPaymentCC";
        public const string MapPaymentPayPal = "MapPaymentPayPal";
        public const string MapPaymentCC3x = "MapPaymentCC3x";
        public const string MapPaymentMisc = "MapPaymentMisc";
        public const string MapWarehouse = "MapWarehouse";
        /// <summary>
        /// These are the account mapping keys. The EU, export and EUTI customer account keys come
        /// later as separate strings.
        /// </summary>
        public const string MapAssignAccount = "MapAssignAccount";
        public const string MapAllAccountType = "MapAllAccountType";
        public const string MapAssignPayingCustomerAccount = "MapAssignPayingCustomerAccount";
        public const string MapCustomerAccount = "MapCustomerAccount";
        public const string MapPayingCustomerAccount = "MapPayingCustomerAccount";
        public const string MapSpecialInstructions = "MapSpecialInstructions";
        public const string MapShippingInformation = "MapShippingInformation";
        /// <summary>
        /// The sixteen shipping address map keys run from Building to Floor, and the billing block
        /// further down matches them suffix for suffix. MapGlobalDiscountRate sits between the
        /// Email and Floor keys of this run.
        /// </summary>
        public const string MapShippingAddressBuilding = "MapShippingAddressBuilding";
        public const string MapShippingAddressState = "MapShippingAddressState";
        public const string MapShippingAddressStreet = "MapShippingAddressStreet";
        public const string MapShippingAddressOtherInfo = "MapShippingAddressOtherInfo";
        public const string MapShippingAddressZipCode = "MapShippingAddressZipCode";
        public const string MapShippingAddressCity = "MapShippingAddressCity";
        public const string MapShippingAddressCountry = "MapShippingAddressCountry";
        public const string MapShippingAddressCountryISOCode = "MapShippingAddressCountryISOCode";
        public const string MapShippingAddressCompany = "MapShippingAddressCompany";
        public const string MapShippingAddressFirstName = "MapShippingAddressFirstName";
        public const string MapShippingAddressLastName = "MapShippingAddressLastName";
        public const string MapShippingAddressPhone = "MapShippingAddressPhone";
        public const string MapShippingAddressTitle = "MapShippingAddressTitle";
        public const string MapShippingAddressCellPhone = "MapShippingAddressCellPhone";
        public const string MapShippingAddressEmail = "MapShippingAddressEmail";
        public const string MapGlobalDiscountRate = "MapGlobalDiscountRate";
        public const string MapShippingAddressFloor = "MapShippingAddressFloor";
        /// <summary>
        /// The category document number, item category prefix, item prefix and customer account
        /// prefix each have their own map key.
        /// </summary>
        public const string MapCategoryDocNumber = "MapCategoryDocNumber";
        public const string MapItemCategoryPrefix = "MapItemCategoryPrefix";
        public const string MapItemPrefix = "MapItemPrefix";
        public const string MapCustomerAccountPrefix = "MapCustomerAccountPrefix";
        /// <summary>
        /// Keys without the Map prefix start here. The CategorySales keys cover EU, outside EU,
        /// national and EUTI.
        /// </summary>
        public const string UpperCaseCustomerData = "UpperCaseCustomerData";
        public const string CategorySalesEU = "CategorySalesEU";
        public const string CategorySalesOutsideEU = "CategorySalesOutsideEU";
        public const string CustomerSettlementModel = "CustomerSettlementModel";
        public const string MapCustomerBirthdayDate = "MapCustomerBirthdayDate";
        public const string MapPaymentWireTransfer = "MapPaymentWireTransfer";
        public const string CategorySalesNational = "CategorySalesNational";
        /// <summary>
        /// Language holds the same string as OrderFieldsName.Language.
        /// </summary>
        public const string Language = "Language";
        public const string CustomerPriceCategory = "CustomerPriceCategory";
        public const string CategorySalesEUTI = "CategorySalesEUTI";
        public const string MapDeliveryPointID = "MapDeliveryPointID";
        public const string GenerateCommentsInOrderLines = "GenerateCommentsInOrderLines";
        public const string DoNotCreateCustomerAccount = "DoNotCreateCustomerAccount";
        /// <summary>
        /// GenerateTextAttributInOrderLines is spelled Attribut, and its value uses that same
        /// spelling.
        /// </summary>
        public const string GenerateTextAttributInOrderLines = "GenerateTextAttributInOrderLines";
        public const string DefaultOrderStatus = "DefaultOrderStatus";
        public const string CreateProducts = "CreateProducts";
        public const string UseCustomerWarehouse = "UseCustomerWarehouse";
        public const string DefaultProductGroup = "DefaultProductGroup";
        /// <summary>
        /// Customer account mappings for EU, export and EUTI sit beside the earlier
        /// MapCustomerAccount and MapPayingCustomerAccount keys.
        /// </summary>
        public const string MapCustomerEUAccount = "MapCustomerEUAccount";
        public const string MapCustomerExportAccount = "MapCustomerExportAccount";
        public const string MapCustomerEUTIAccount = "MapCustomerEUTIAccount";
        /// <summary>
        /// There are seven custom-field map keys: Text1 to Text4, Numeric1 and Numeric2, and Date1.
        /// The same seven reappear further down with a Customers suffix.
        /// </summary>
        public const string MapCustomFieldText1 = "MapCustomFieldText1";
        public const string MapCustomFieldText2 = "MapCustomFieldText2";
        public const string MapCustomFieldText3 = "MapCustomFieldText3";
        public const string MapCustomFieldText4 = "MapCustomFieldText4";
        public const string MapCustomFieldNumeric1 = "MapCustomFieldNumeric1";
        public const string MapCustomFieldNumeric2 = "MapCustomFieldNumeric2";
        public const string MapCustomFieldDate1 = "MapCustomFieldDate1";
        /// <summary>
        /// ModifyBillingAddress comes just before the sixteen billing address map keys, which
        /// repeat the shipping suffixes from Building to Floor.
        /// </summary>
        public const string ModifyBillingAddress = "ModifyBillingAddress";
        public const string MapBillingAddressBuilding = "MapBillingAddressBuilding";
        public const string MapBillingAddressState = "MapBillingAddressState";
        public const string MapBillingAddressStreet = "MapBillingAddressStreet";
        public const string MapBillingAddressOtherInfo = "MapBillingAddressOtherInfo";
        public const string MapBillingAddressZipCode = "MapBillingAddressZipCode";
        public const string MapBillingAddressCity = "MapBillingAddressCity";
        public const string MapBillingAddressCountry = "MapBillingAddressCountry";
        public const string MapBillingAddressCountryISOCode = "MapBillingAddressCountryISOCode";
        public const string MapBillingAddressCompany = "MapBillingAddressCompany";
        public const string MapBillingAddressFirstName = "MapBillingAddressFirstName";
        public const string MapBillingAddressLastName = "MapBillingAddressLastName";
        public const string MapBillingAddressPhone = "MapBillingAddressPhone";
        public const string MapBillingAddressTitle = "MapBillingAddressTitle";
        public const string MapBillingAddressCellPhone = "MapBillingAddressCellPhone";
        public const string MapBillingAddressEmail = "MapBillingAddressEmail";
        public const string MapBillingAddressFloor = "MapBillingAddressFloor";
        public const string CustomerVendor = "CustomerVendor";
        public const string ToExecute = "ToExecute";
        public const string MapAllPaymentMethod = "MapAllPaymentMethod";
        /// <summary>
        /// FormatCustomerAccountRef and CustomerAccountRefLength are only key names. No format or
        /// length is defined in this class.
        /// </summary>
        public const string FormatCustomerAccountRef = "FormatCustomerAccountRef";
        public const string CustomerAccountRefLength = "CustomerAccountRefLength";
        public const string MapSourceOrderID = "MapSourceOrderID";
        public const string IgnoreDeliveryDate = "IgnoreDeliveryDate";
        public const string MapCustomFieldText1Customers = "MapCustomFieldText1Customers";
        public const string MapCustomFieldText2Customers = "MapCustomFieldText2Customers";
        public const string MapCustomFieldText3Customers = "MapCustomFieldText3Customers";
        public const string MapCustomFieldText4Customers = "MapCustomFieldText4Customers";
        public const string MapCustomFieldNumeric1Customers = "MapCustomFieldNumeric1Customers";
        public const string MapCustomFieldNumeric2Customers = "MapCustomFieldNumeric2Customers";
        public const string MapCustomFieldDate1Customers = "MapCustomFieldDate1Customers";
        /// <summary>
        /// The tracking keys are number, URL, transporter name and return number.
        /// UpdateOrderTrackingInfo is a separate setting key.
        /// </summary>
        public const string MapOrderNumberSageDocLines = "MapOrderNumberSageDocLines";
        public const string MapOrderSourceType = "MapOrderSourceType";
        public const string MapTrackingNumber = "MapTrackingNumber";
        public const string MapTrackingURL = "MapTrackingURL";
        public const string MapTransporterName = "MapTransporterName";
        public const string MapTrackingNumberReturn = "MapTrackingNumberReturn";
        public const string UpdateOrderTrackingInfo = "UpdateOrderTrackingInfo";
        public const string MapOrderCustomerSource = "MapOrderCustomerSource";
        public const string ContactService = "ContactService";
        public const string MapOrderGift = "MapOrderGift";
        public const string MapOrderGiftMessage = "MapOrderGiftMessage";
        /// <summary>
        /// Text attribute name and value keys are followed by a weight key and three dimension keys
        /// for height, width and length.
        /// </summary>
        public const string MapTextAttributeName = "MapTextAttributeName";
        public const string MapTextAttributeValue = "MapTextAttributeValue";
        public const string MapWeight = "MapWeight";
        public const string MapDimensionHeight = "MapDimensionHeight";
        public const string MapDimensionWidth = "MapDimensionWidth";
        public const string MapDimensionLength = "MapDimensionLength";
    }
}
