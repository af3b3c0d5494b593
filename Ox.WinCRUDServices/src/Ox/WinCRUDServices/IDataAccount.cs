/*
 * Holds the settings of one account as flat get-set properties. These cover three parallel
 * image-source blocks, Sage and Sage UK connection and mapping values, scheduler switches, and
 * tax, discount and product-sync options. The TaxEngineVersion class beside the interface gives a
 * named constant for the byte stored in the property of the same name.
 */
namespace Ox.WinCRUDServices
{
	public interface IDataAccount
	{
		int Id { get; set; }

		string Name { get; set; }

		string Token { get; set; }

		/// <summary>
		/// These two flags have no counterpart for the first source. Otherwise each of the three
		/// sources carries the same set: path, reference path, GIF, JPG and PNG flags, width,
		/// height and a Verify...ImageSize flag.
		/// </summary>
		bool ActivateSecondImagesPath { get; set; }

		bool ActivateThirdImagesPath { get; set; }

		bool CheckDirectoriesImagesFiles { get; set; }

		bool FirstSourceImageGIF { get; set; }

		int FirstSourceImageHeight { get; set; }

		bool FirstSourceImageJPG { get; set; }

		bool FirstSourceImagePNG { get; set; }

		string FirstSourceImagesPath { get; set; }

		string FirstSourceImagesRefPath { get; set; }

		int FirstSourceImageWidth { get; set; }

		/// <summary>
		/// Valnetia is kept as the name stands; on an account it is the same id as Id.
		/// </summary>
		int ValnetiaId { get; set; }

		bool SecondSourceImageGIF { get; set; }

		int SecondSourceImageHeight { get; set; }

		bool SecondSourceImageJPG { get; set; }

		bool SecondSourceImagePNG { get; set; }

		string SecondSourceImagesPath { get; set; }

		string SecondSourceImagesRefPath { get; set; }

		int SecondSourceImageWidth { get; set; }

		bool ThirdSourceImageGIF { get; set; }

		int ThirdSourceImageHeight { get; set; }

		bool ThirdSourceImageJPG { get; set; }

		bool ThirdSourceImagePNG { get; set; }

		string ThirdSourceImagesPath { get; set; }

		string ThirdSourceImagesRefPath { get; set; }

		int ThirdSourceImageWidth { get; set; }

		bool VerifyFirstSourceImageSize { get; set; }

		bool VerifySecondSourceImageSize { get; set; }

		bool VerifyThirdSourceImageSize { get; set; }

		/// <summary>
		/// Sage settings start here; in the SageMap group, payments and the warehouse are ints,
		/// while accounts, prefixes and the discount rate are strings.
		/// </summary>
		string SageDataSourceName { get; set; }

		bool SageSaveUserPassword { get; set; }

		string SageUserPassword { get; set; }

		string SageUserName { get; set; }

		int SageMapPaymentCheck { get; set; }

		int SageMapPaymentCC { get; set; }

		int SageMapPaymentMisc { get; set; }

		int SageMapWarehouse { get; set; }

		string SageMapGeneralAccount { get; set; }

		string SageMapShippingInformation { get; set; }

		string SageMapSpecialInstructions { get; set; }

		bool ActiveScheduler { get; set; }

		bool SageMapAssignAccount { get; set; }

		string SageMapCustomerAccount { get; set; }

		bool SageMapAssignPayingCustomerAccount { get; set; }

		string SageMapPayingCustomerAccount { get; set; }

		/// <summary>
		/// The discount rate is kept as a string, so any conversion to a number and its format rest
		/// with the code that reads it.
		/// </summary>
		string SageMapGlobalDiscountRate { get; set; }

		short SageMapCategoryDocNumber { get; set; }

		string SageMapItemCategoryPrefix { get; set; }

		string SageMapItemPrefix { get; set; }

		string SageMapCustomerAccountPrefix { get; set; }

		string SageSQLServerName { get; set; }

		/// <summary>
		/// An auth type code held as a short, not an enum, so this contract fixes no range of
		/// values.
		/// </summary>
		short SageSQLAuthType { get; set; }

		string SageSQLogin { get; set; }

		string SageSQLDataTable { get; set; }

		string SageSQLPassword { get; set; }

		bool SageUpperCaseCustomerData { get; set; }

		bool SageSortOnCategoryCode { get; set; }
		/// <summary>
		/// Fifteen string settings, one per shipping address part; Floor, Building, Street and
		/// OtherInfo match the address parts on IDataPlugUser and IDataPlugUserAddresses.
		/// </summary>
		string SageMapShippingAddressFloor { get; set; }
		string SageMapShippingAddressBuilding { get; set; }
		string SageMapShippingAddressStreet { get; set; }
		string SageMapShippingAddressCity { get; set; }
		string SageMapShippingAddressCountry { get; set; }
		string SageMapShippingAddressCountryISOCode { get; set; }
		string SageMapShippingAddressCompany { get; set; }
		string SageMapShippingAddressFirstName { get; set; }
		string SageMapShippingAddressLastName { get; set; }
		string SageMapShippingAddressPhone { get; set; }
		string SageMapShippingAddressTitle { get; set; }
		string SageMapShippingAddressCellPhone { get; set; }
		string SageMapShippingAddressEmail { get; set; }
		string SageMapShippingAddressOtherInfo { get; set; }
		string SageMapShippingAddressZipCode { get; set; }

		/// <summary>
		/// A separate set for Sage UK, with its own data folder, credentials, company,
		/// save-password flag and account reference prefix.
		/// </summary>
		string SageUKDataFolder { get; set; }
		string SageUKUserName { get; set; }
		string SageUKUserPassword { get; set; }
		string SageUKCompany { get; set; }
		bool SageUKSaveUserPassword { get; set; }
		string SageUKAccountRefPrefix { get; set; }

		bool RemoveNonExistentProducts { get; set; }

		bool SchedulerModuleIsActivated { get; set; }

		bool SageFindCategory { get; set; }

		/// <summary>
		/// Nullable, so null (no mode stored) stays distinct from 0.
		/// </summary>
		byte? DiscountRuleComputeMode { get; set; }

		bool SyncDiscountRuleComputeMode { get; set; }

		/// <summary>
		/// A short rather than a bool, so it can hold more than two values.
		/// </summary>
		short RestrictedAdmin { get; set; }

		string Password { get; set; }

		/// <summary>
		/// Unlike most switches here, this flag and DataPlugMode are nullable, so readers must
		/// handle null.
		/// </summary>
		bool? AuthorizeProductPackagingSalePerUnit { get; set; }

		int? DataPlugMode { get; set; }

		string DefaultInstalledConnector { get; set; }

		bool EmailNotification { get; set; }

		string EmailNotificationSubject { get; set; }

		bool DiscountRulesUseStockID { get; set; }

		bool TaxEngineSettingsNeedsToUpload { get; set; }

		/// <summary>
		/// The named value for this byte is TaxEngineVersion.Basic. Inside a class implementing
		/// this property, the simple name TaxEngineVersion binds to the byte property, so the
		/// constant needs its namespace there.
		/// </summary>
		byte TaxEngineVersion { get; set; }

		string CountryHoldingSite { get; set; }

		int DefaultTaxRate { get; set; }

		int DefaultUserTaxClass { get; set; }

		int DefaultUEUserTaxClass { get; set; }

		bool EnableDynamicImages { get; set; }

		bool PackConfiguratorEnabled { get; set; }

		bool EnableDiscountRulesFile { get; set; }

		bool DoNotCreateNewProduct { get; set; }

		bool SynchronizeProducts { get; set; }

		bool DoNotUpdateProductDataOnWebsite { get; set; }

		bool ResetPackComponentsBeforeUpdate { get; set; }
	}

    /// <summary>
    /// The first TaxEngineVersion of an account, the one without advanced taxes.
    /// </summary>
    public static class TaxEngineVersion
    {
        /// <summary>
        /// A const, so its value is copied into each assembly that uses it at compile time; a
        /// change to V1 reaches those assemblies only after they are rebuilt.
        /// </summary>
        public const byte Basic = Ox.InternalConstants.Enum.TaxEngineVersions.V1;
    }
}
