/*
 * Names the string keys for an account's settings fields, so callers can use a compile-time
 * constant instead of typing a field name as a literal. Every value is spelled exactly like its
 * identifier. Because these are C# const fields, each value is copied into any assembly that uses
 * it when that assembly is built. Changing a value therefore reaches a caller only after the
 * caller is rebuilt. Renaming an identifier alone leaves the stored key unchanged. The class holds
 * only constants, with no state and no call order.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountFieldsName
    {
        /// <summary>
        /// Name and Token are the general account keys; the rest of the class groups keys by a
        /// shared prefix or topic, and the order of declarations has no effect on any value.
        /// </summary>
        public const String Name = "Name";
        public const String Token = "Token";
        /// <summary>
        /// Image source keys come in three numbered sets, First, Second and Third, each with a path
        /// key and a ref path key; the sets are declared out of numeric order, so search by name
        /// rather than by position.
        /// </summary>
        public const String ThirdSourceImagesRefPath = "ThirdSourceImagesRefPath";
        public const String SecondSourceImagesRefPath = "SecondSourceImagesRefPath";
        public const String FirstSourceImagesRefPath = "FirstSourceImagesRefPath";
        public const String CheckDirectoriesImagesFiles = "CheckDirectoriesImagesFiles";
        /// <summary>
        /// Activate flags exist only for the Third and Second image sets; there is no
        /// ActivateFirstImagesPath key in this class.
        /// </summary>
        public const String ActivateThirdImagesPath = "ActivateThirdImagesPath";
        public const String ThirdSourceImagesPath = "ThirdSourceImagesPath";
        public const String SecondSourceImagesPath = "SecondSourceImagesPath";
        /// <summary>
        /// Each image set has one flag key per format, JPG, PNG and GIF, giving nine format keys in
        /// all, spread across the class.
        /// </summary>
        public const String ThirdSourceImageJPG = "ThirdSourceImageJPG";
        public const String ThirdSourceImagePNG = "ThirdSourceImagePNG";
        public const String ThirdSourceImageGIF = "ThirdSourceImageGIF";
        public const String SecondSourceImagePNG = "SecondSourceImagePNG";
        public const String SecondSourceImageGIF = "SecondSourceImageGIF";
        public const String SecondSourceImageJPG = "SecondSourceImageJPG";
        public const String FirstSourceImagesPath = "FirstSourceImagesPath";
        public const String ActivateSecondImagesPath = "ActivateSecondImagesPath";
        /// <summary>
        /// Each image set has a Verify...ImageSize key plus its own Height and Width keys, so size
        /// settings take three keys per set: three verify flags and six dimension keys.
        /// </summary>
        public const String VerifyThirdSourceImageSize = "VerifyThirdSourceImageSize";
        public const String VerifySecondSourceImageSize = "VerifySecondSourceImageSize";
        public const String VerifyFirstSourceImageSize = "VerifyFirstSourceImageSize";
        public const String ThirdSourceImageHeight = "ThirdSourceImageHeight";
        public const String ThirdSourceImageWidth = "ThirdSourceImageWidth";
        public const String FirstSourceImagePNG = "FirstSourceImagePNG";
        public const String FirstSourceImageGIF = "FirstSourceImageGIF";
        public const String FirstSourceImageJPG = "FirstSourceImageJPG";
        public const String SecondSourceImageHeight = "SecondSourceImageHeight";
        public const String SecondSourceImageWidth = "SecondSourceImageWidth";
        public const String FirstSourceImageHeight = "FirstSourceImageHeight";
        public const String FirstSourceImageWidth = "FirstSourceImageWidth";
        /// <summary>
        /// Sage-prefixed keys start here and run, with a few unrelated keys in between, down to
        /// SageFindCategory.
        /// </summary>
        public const String SageDataSourceName = "SageDataSourceName";
        public const String SageUserName = "SageUserName";
        public const String SageUserPassword = "SageUserPassword";
        public const String SageSaveUserPassword = "SageSaveUserPassword";
        /// <summary>
        /// Payment mapping has four Sage keys, Check, CC, Paypal and Misc; the Ciel settings class
        /// has its own, different set, which includes WireTransfer.
        /// </summary>
        public const String SageMapPaymentCheck = "SageMapPaymentCheck";
        public const String SageMapPaymentCC = "SageMapPaymentCC";
        public const String SageMapPaymentPaypal = "SageMapPaymentPaypal";
        public const String SageMapPaymentMisc = "SageMapPaymentMisc";
        public const String SageMapWarehouse = "SageMapWarehouse";
        public const String SageMapGeneralAccount = "SageMapGeneralAccount";
        public const String SageMapAssignAccount = "SageMapAssignAccount";
        public const String SageMapCustomerAccount = "SageMapCustomerAccount";        
        public const String SageMapAssignPayingCustomerAccount = "SageMapAssignPayingCustomerAccount";
        public const String SageMapPayingCustomerAccount = "SageMapPayingCustomerAccount";
        /// <summary>
        /// ActiveScheduler and SchedulerModuleIsActivated are two separate keys;
        /// CielSettingsFieldsName declares its own ActiveScheduler with the same string, which is
        /// allowed because each class scopes its own members.
        /// </summary>
        public const String ActiveScheduler = "ActiveScheduler";
        public const String SageMapShippingInformation = "SageMapShippingInformation";
        public const String SageMapSpecialInstructions = "SageMapSpecialInstructions";
        public const String SageMapGlobalDiscountRate = "SageMapGlobalDiscountRate";
        public const String SageMapCategoryDocNumber = "SageMapCategoryDocNumber";
        public const String SageMapItemCategoryPrefix = "SageMapItemCategoryPrefix";
        public const String SageMapItemPrefix = "SageMapItemPrefix";
        public const String SageMapCustomerAccountPrefix = "SageMapCustomerAccountPrefix";
        /// <summary>
        /// The SageSQL keys cover server name, auth type, login, password and data table;
        /// SageSQLogin is spelled with a single L and its value keeps that spelling.
        /// </summary>
        public const String SageSQLServerName = "SageSQLServerName";
        public const String SageSQLAuthType = "SageSQLAuthType";
        public const String SageSQLogin = "SageSQLogin";
        public const String SageSQLPassword = "SageSQLPassword";
        public const String SageSQLDataTable = "SageSQLDataTable";
        public const String SageUpperCaseCustomerData = "SageUpperCaseCustomerData";
        public const String SageSortOnCategoryCode = "SageSortOnCategoryCode";
        /// <summary>
        /// The shipping address mapping uses fifteen keys, Floor through ZipCode, each with the
        /// SageMapShippingAddress prefix, beside the single SageMapShippingInformation key declared
        /// above.
        /// </summary>
        public const String SageMapShippingAddressFloor = "SageMapShippingAddressFloor";
        public const String SageMapShippingAddressBuilding = "SageMapShippingAddressBuilding";
        public const String SageMapShippingAddressStreet = "SageMapShippingAddressStreet";
        public const String SageMapShippingAddressCity = "SageMapShippingAddressCity";
        public const String SageMapShippingAddressCountry = "SageMapShippingAddressCountry";
        public const String SageMapShippingAddressCountryISOCode = "SageMapShippingAddressCountryISOCode";
        public const String SageMapShippingAddressCompany = "SageMapShippingAddressCompany";
        public const String SageMapShippingAddressFirstName = "SageMapShippingAddressFirstName";
        public const String SageMapShippingAddressLastName = "SageMapShippingAddressLastName";
        public const String SageMapShippingAddressPhone = "SageMapShippingAddressPhone";
        public const String SageMapShippingAddressTitle = "SageMapShippingAddressTitle";
        public const String SageMapShippingAddressCellPhone = "SageMapShippingAddressCellPhone";
        public const String SageMapShippingAddressEmail = "SageMapShippingAddressEmail";
        public const String SageMapShippingAddressOtherInfo = "SageMapShippingAddressOtherInfo";
        public const String SageMapShippingAddressZipCode = "SageMapShippingAddressZipCode";
        /// <summary>
        /// SageUK keys form a set apart from the plain Sage keys, with their own data folder, user,
        /// password, company, save-password flag and two prefixes.
        /// </summary>
        public const String SageUKDataFolder = "SageUKDataFolder";
        public const String SageUKUserName = "SageUKUserName";
        public const String SageUKUserPassword = "SageUKUserPassword";
        public const String SageUKCompany = "SageUKCompany";
        public const String SageUKSaveUserPassword = "SageUKSaveUserPassword";
        public const String SageUKProductCodePrefix = "SageUKProductCodePrefix";
        public const String SageUKAccountRefPrefix = "SageUKAccountRefPrefix";
        /// <summary>
        /// Removal and scheduler flags are plain keys; this class stores names only, never the flag
        /// values.
        /// </summary>
        public const String RemoveNonExistentProducts = "RemoveNonExistentProducts";
        public const String RemoveNonExistentUsers = "RemoveNonExistentUsers";
        public const String SchedulerModuleIsActivated = "SchedulerModuleIsActivated";
        public const String SageFindCategory = "SageFindCategory";
        /// <summary>
        /// DiscountRuleComputeMode and SyncDiscountRuleComputeMode are separate keys, so one can be
        /// set without the other.
        /// </summary>
        public const String DiscountRuleComputeMode = "DiscountRuleComputeMode";
        public const String SyncDiscountRuleComputeMode = "SyncDiscountRuleComputeMode";
        public const String RestrictedAdmin = "RestrictedAdmin";
        public const String Password = "Password";
        public const String AuthorizeProductPackagingSalePerUnit = "AuthorizeProductPackagingSalePerUnit";
        public const String DataPlugMode = "DataPlugMode";
        public const String DefaultInstalledConnector = "DefaultInstalledConnector";
        public const String EmailNotification = "EmailNotification";
        public const String EmailNotificationSubject = "EmailNotificationSubject";
        /// <summary>
        /// Tax keys cover the engine version, holding-site country, a default rate, two default
        /// user tax classes and a needs-upload flag.
        /// </summary>
        public const String TaxEngineVersion = "TaxEngineVersion";
        public const String CountryHoldingSite = "CountryHoldingSite";
        public const String DefaultTaxRate = "DefaultTaxRate";
        public const String DefaultUserTaxClass = "DefaultUserTaxClass";
        public const String DefaultUEUserTaxClass = "DefaultUEUserTaxClass";
        public const String TaxEngineSettingsNeedsToUpload = "TaxEngineSettingsNeedsToUpload";
        public const String DiscountRulesUseStockID = "DiscountRulesUseStockID";
        public const String EnableDynamicImages = "EnableDynamicImages";
        public const String PackConfiguratorEnabled = "PackConfiguratorEnabled";
        public const String EnableDiscountRulesFile = "EnableDiscountRulesFile";
        /// <summary>
        /// Product sync keys include DoNotCreateNewProduct, SynchronizeProducts,
        /// DoNotUpdateProductDataOnWebsite and ResetPackComponentsBeforeUpdate, each a separate
        /// key.
        /// </summary>
        public const String DoNotCreateNewProduct = "DoNotCreateNewProduct";
        public const String SynchronizeProducts = "SynchronizeProducts";
        public const String DoNotUpdateProductDataOnWebsite = "DoNotUpdateProductDataOnWebsite";
        public const String ResetPackComponentsBeforeUpdate = "ResetPackComponentsBeforeUpdate";
    }
}
