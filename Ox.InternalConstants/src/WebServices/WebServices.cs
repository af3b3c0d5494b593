/*
 * Web service operation names grouped by service, each string equal to its identifier. All are
 * public const, so their text is copied into callers at compile time, and renaming an operation
 * means rebuilding every caller. The groups cover account identity, admin, advanced tax,
 * authentication, campaign tracking, catalog access and discount rules.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class AccountIdentityServices
    {
        public const string AccountSettingGet = "AccountSettingGet";
        public const string AccountPropertiesGet = "AccountPropertiesGet";
    }


    /// <summary>
    /// Sixteen admin operations, several in Set/Get or Activate/Deactivate pairs, such as
    /// SetDataPlugInfos and GetDataPlugInfos.
    /// </summary>
    public static class AdminServices
    {
        public const string ActivateRestrictedAdmin = "ActivateRestrictedAdmin";
        public const string DeactivateRestrictedAdmin = "DeactivateRestrictedAdmin";
        public const string GetRestrictedAdminStatus = "GetRestrictedAdminStatus";
        public const string SetDataPlugInfos = "SetDataPlugInfos";
        public const string GetDataPlugInfos = "GetDataPlugInfos";
        public const string AddToEmailQueue = "AddToEmailQueue";
        public const string IsDecimalQtyEnabled = "IsDecimalQtyEnabled";
        public const string DiscountRuleEnableStockID = "DiscountRuleEnableStockID";
        public const string DiscountRuleDisableStockID = "DiscountRuleDisableStockID";
        public const string GetServerDate = "GetServerDate";
        /// <summary>
        /// The Online pair repeats the DataPlugInfos pair under an Online name.
        /// </summary>
        public const string SetDataPlugOnlineInfos = "SetDataPlugOnlineInfos";
        public const string GetDataPlugOnlineInfos = "GetDataPlugOnlineInfos";
        public const string IsDynamicImagesEnabled = "IsDynamicImagesEnabled";
        public const string GetTaskQueueInfos = "GetTaskQueueInfos";
        public const string FileImportFromStrBytes = "FileImportFromStrBytes";
        public const string GetAppProperties = "GetAppProperties";
    }

    /// <summary>
    /// Four tax entities (product class, user class, rate and rule) each get Get, GetList, Update
    /// and Delete, which makes 16. TaxEngineMode adds Update and Get, for 18 in total.
    /// </summary>
    public static class AdvancedTaxServices
    {
        public const string TaxClassProduct_Get = "TaxClassProduct_Get";
        public const string TaxClassProduct_GetList = "TaxClassProduct_GetList";
        public const string TaxClassProduct_Update = "TaxClassProduct_Update";
        public const string TaxClassProduct_Delete = "TaxClassProduct_Delete";
        public const string TaxClassUser_Get = "TaxClassUser_Get";
        public const string TaxClassUser_GetList = "TaxClassUser_GetList";
        public const string TaxClassUser_Update = "TaxClassUser_Update";
        public const string TaxClassUser_Delete = "TaxClassUser_Delete";
        public const string TaxRate_Get = "TaxRate_Get";
        public const string TaxRate_GetList = "TaxRate_GetList";
        public const string TaxRate_Update = "TaxRate_Update";
        public const string TaxRate_Delete = "TaxRate_Delete";
        public const string TaxRule_Get = "TaxRule_Get";
        public const string TaxRule_GetList = "TaxRule_GetList";
        public const string TaxRule_Update = "TaxRule_Update";
        public const string TaxRule_Delete = "TaxRule_Delete";
        public const string TaxEngineMode_Update = "TaxEngineMode_Update";
        public const string TaxEngineMode_Get = "TaxEngineMode_Get";
    }


    /// <summary>
    /// GetToken and TokenServices are held as plain strings like every other operation name here.
    /// </summary>
    public static class AuthenticationServices
    {
        public const string GetToken = "GetToken";
        public const string TokenServices = "TokenServices";
    }

    public static class CampaignTrackingServices
    {
        public const string CampaignTrackingGet = "CampaignTrackingGet";
        public const string CampaignTrackingGetList = "CampaignTrackingGetList";
    }


    /// <summary>
    /// Catalog access types offer Get and GetList, while catalog access values offer only Get.
    /// </summary>
    public static class CatalogAccessTypeServices
    {
        public const string CatalogAccessTypeGet = "CatalogAccessTypeGet";
        public const string CatalogAccessTypeGetList = "CatalogAccessTypeGetList";
    }

    public static class CatalogAccessValueServices
    {
        public const string CatalogAccessValueGet = "CatalogAccessValueGet";
    }


    /// <summary>
    /// Seven discount rule operations: four update variants for prices, product families and users,
    /// then delete, compute-mode update and import from string bytes.
    /// </summary>
    public static class DiscountRuleServices
    {
        public const string DiscountRuleLinkToProductPriceUpdate = "DiscountRuleLinkToProductPriceUpdate";
        public const string DiscountRuleCustomPriceUpdate = "DiscountRuleCustomPriceUpdate";
        public const string DiscountRuleProductFamilyCustomPriceUpdate = "DiscountRuleProductFamilyCustomPriceUpdate";
        public const string DiscountRuleProductFamilyUserUpdate = "DiscountRuleProductFamilyUserUpdate";
        public const string DiscountRuleDelete = "DiscountRuleDelete";
        /// <summary>
        /// The compute mode is a DiscountRuleComputeMode value, a byte enum numbered 0 to 4.
        /// </summary>
        public const string DiscountRuleUpdateComputeMode = "DiscountRuleUpdateComputeMode";
        public const string DiscountRuleImportFromStrBytes = "DiscountRuleImportFromStrBytes";
    }
}
