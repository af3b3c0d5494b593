/*
 * Gathers the string constants for one large settings group: mapping targets, numbering prefixes,
 * per-language item and tax keys, description and picture migration options, document file naming,
 * last-sync markers and per-language description tab names. Almost every value equals its
 * identifier. The exceptions are the per-language Field and GlossaryLanguage entries near the end,
 * which reuse their block's TabName string. Because these are const, the compiler copies each
 * value into every calling assembly, so a changed string reaches callers only after they are
 * rebuilt.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageFRSettingsFieldsName
    {
        // Fields   
        public const string ConnectionString = "ConnectionString";
        /// <summary>
        /// actif ou inactif les taches planifiées du module facturation
        /// </summary>
        public const string ActiveScheduler = "ActiveScheduler";
        /// <summary>
        /// The payment mapping keys cover check, card and miscellaneous here, and wire transfer and
        /// fees further down, so each new payment kind needs a constant of its own.
        /// </summary>
        public const string MapGeneralAccount = "MapGeneralAccount";
        public const string MapPaymentCheck = "MapPaymentCheck";
        public const string MapPaymentCC = "MapPaymentCC";
        public const string MapPaymentMisc = "MapPaymentMisc";
        public const string MapWarehouse = "MapWarehouse";

        /// <summary>
        /// Account assignment and customer account mappings each come in a plain and a
        /// paying-customer variant, so every account role has two separate strings.
        /// </summary>
        public const string MapAssignAccount = "MapAssignAccount";
        public const string MapAssignPayingCustomerAccount = "MapAssignPayingCustomerAccount";
        public const string MapCustomerAccount = "MapCustomerAccount";
        public const string MapPayingCustomerAccount = "MapPayingCustomerAccount";

        /// <summary>
        /// Each shipping address key adds one address part to the MapShippingAddress prefix. Floor
        /// and State belong to the same family but are declared further down, not in this block.
        /// </summary>
        public const string MapSpecialInstructions = "MapSpecialInstructions";
        public const string MapShippingInformation = "MapShippingInformation";
        public const string MapShippingAddressBuilding = "MapShippingAddressBuilding";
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
        public const string MapCategoryDocNumber = "MapCategoryDocNumber";

        /// <summary>
        /// Item category, item and customer account prefixes are three separate keys, so each
        /// prefix is set independently of the others.
        /// </summary>
        public const string MapItemCategoryPrefix = "MapItemCategoryPrefix";
        public const string MapItemPrefix = "MapItemPrefix";
        public const string MapCustomerAccountPrefix = "MapCustomerAccountPrefix";
        /// <summary>
        /// Si true converti le nom et la ville des clients en majuscule
        /// </summary>
        public const string UpperCaseCustomerData = "UpperCaseCustomerData";
        /// <summary>
        /// Sales categories split into EU and outside-EU here, with the national case a few lines
        /// below, so three keys cover the three cases.
        /// </summary>
        public const string CategorySalesEU = "CategorySalesEU";
        public const string CategorySalesOutsideEU = "CategorySalesOutsideEU";
        public const string CustomerSettlementModel = "CustomerSettlementModel";
        public const string MapCustomerBirthdayDate = "MapCustomerBirthdayDate";
        public const string MapPaymentWireTransfer = "MapPaymentWireTransfer";
        public const string CategorySalesNational = "CategorySalesNational";

        /// <summary>
        /// These two keys stand alone; the per-language Items keys that follow use two-letter
        /// codes.
        /// </summary>
        public const string ActiveItemsLanguage = "ActiveItemsLanguage";
        public const string FindCategory = "FindCategory";

        /// <summary>
        /// Eight codes appear in the order FR, EN, ES, IT, DE, NL, CA, PT. The tax ISO keys below
        /// use the same eight in the same order, so the nth item key and the nth tax key share a
        /// code; for example, the fifth of each is DE.
        /// </summary>
        public const string ItemsFR = "ItemsFR";
        public const string ItemsEN = "ItemsEN";
        public const string ItemsES = "ItemsES";
        public const string ItemsIT = "ItemsIT";
        public const string ItemsDE = "ItemsDE";
        public const string ItemsNL = "ItemsNL";
        public const string ItemsCA = "ItemsCA";
        public const string ItemsPT = "ItemsPT";

        // Code ISO pays TAX
        public const string TaxFRCountryISOCode = "TaxFRCountryISOCode";
        public const string TaxENCountryISOCode = "TaxENCountryISOCode";
        public const string TaxESCountryISOCode = "TaxESCountryISOCode";
        public const string TaxITCountryISOCode = "TaxITCountryISOCode";
        public const string TaxDECountryISOCode = "TaxDECountryISOCode";
        public const string TaxNLCountryISOCode = "TaxNLCountryISOCode";
        public const string TaxCACountryISOCode = "TaxCACountryISOCode";
        public const string TaxPTCountryISOCode = "TaxPTCountryISOCode";

        /// <summary>
        /// The migration switches and their paths form matching Description and Picture pairs. A
        /// third path, for the log, has no switch.
        /// </summary>
        public const string IsMigrationDescription = "IsMigrationDescription";
        public const string IsMigrationPicture = "IsMigrationPicture";

        public const string PathMigrationDescription = "PathMigrationDescription";
        public const string PathMigrationPicture = "PathMigrationPicture";
        public const string PathMigrationLog = "PathMigrationLog";

        public const string HTMLCleanupLevel = "HTMLCleanupLevel";

        public const string MigrationDescriptionChoice = "MigrationDescriptionChoice";
        public const string MigrationDescriptionLongChoice = "MigrationDescriptionLongChoice";
        public const string MigrationImageCategory = "MigrationImageCategory";

        public const string MigrationAllProducts = "MigrationAllProducts";

        /// <summary>
        /// Three category filter keys numbered 1 to 3 with no fourth, so a caller building the name
        /// from a counter must stop at 3.
        /// </summary>
        public const string MigrationFilterCategory1 = "MigrationFilterCategory1";
        public const string MigrationFilterCategory2 = "MigrationFilterCategory2";
        public const string MigrationFilterCategory3 = "MigrationFilterCategory3";

        /// <summary>
        /// The product-code and family-code filters each have a Start and an End key, giving two
        /// ranges from four strings.
        /// </summary>
        public const string MigrationFilterCodeProductStart = "MigrationFilterCodeProductStart";
        public const string MigrationFilterCodeProductEnd = "MigrationFilterCodeProductEnd";
        public const string MigrationFilterCodeFamilyStart = "MigrationFilterCodeFamilyStart";
        public const string MigrationFilterCodeFamilyEnd = "MigrationFilterCodeFamilyEnd";
        public const string OrderProgressStateStartDate = "OrderProgressStateStartDate";

        /// <summary>
        /// Folder, prefix, separator and suffix keys for document file names. The NameCustomized
        /// key declared lower down belongs to the same family.
        /// </summary>
        public const string SagePDFDocumentsFolder = "SagePDFDocumentsFolder";
        public const string SagePDFDocumentNamePrefix = "SagePDFDocumentNamePrefix";
        public const string SagePDFDocumentNameSeparator = "SagePDFDocumentNameSeparator";
        public const string SagePDFDocumentNameSuffix = "SagePDFDocumentNameSuffix";
        public const string MapPaymentFees = "MapPaymentFees";

        public const string DefaultLanguageISOCode = "DefaultLanguageISOCode";
        public const string MapShippingItem = "MapShippingItem";

        /// <summary>
        /// Billing and shipping State keys sit side by side, and the billing one is the only
        /// billing-address key in this class.
        /// </summary>
        public const string MapBillingAddressState = "MapBillingAddressState";
        public const string MapShippingAddressState = "MapShippingAddressState";

        public const string MapOrderDeliveryHour = "MapOrderDeliveryHour";

        // Last Sync
        public const string LastCustomerSync = "LastCustomerSync";
        /// <summary>
        /// The per-language sync keys cover the same eight codes as the item keys but in a
        /// different order (FR, EN, IT, DE, NL, ES, CA, PT), so they cannot be paired with those
        /// keys by position.
        /// </summary>
        public const string LastProductSyncFR = "LastProductSyncFR";
        public const string LastProductSyncEN = "LastProductSyncEN";
        public const string LastProductSyncIT = "LastProductSyncIT";
        public const string LastProductSyncDE = "LastProductSyncDE";
        public const string LastProductSyncNL = "LastProductSyncNL";
        public const string LastProductSyncES = "LastProductSyncES";
        public const string LastProductSyncCA = "LastProductSyncCA";
        public const string LastProductSyncPT = "LastProductSyncPT";
        public const string MapShippingTypeName = "MapShippingTypeName";
        public const string DefaultVATNumber = "DefaultVATNumber";
        public const string MapOrderNumber = "MapOrderNumber";
        public const string MapOrderLoyaltyPointsEarned = "MapOrderLoyaltyPointsEarned";
        public const string MapOrderLoyaltyPointsUsed = "MapOrderLoyaltyPointsUsed";
        public const string MapOrderCartCoupon = "MapOrderCartCoupon";
        public const string NextCustomerRefCounter = "NextCustomerRefCounter";

        public const string DisableWizards = "DisableWizards";
        public const string NoGapsOnComputingDocuments = "NoGapsOnComputingDocuments";

        public const string SagePDFDocumentNameCustomized = "SagePDFDocumentNameCustomized";
        public const string ManageDiscount = "ManageDiscount";
        /// <summary>
        /// Each language block declares three constants, but all three hold the TabName string, so
        /// the Field and GlossaryLanguage names read and write exactly the same key text as
        /// FRMapDesciptionsTabName.
        /// </summary>
        public const string FRMapDesciptionsTabName = "FRMapDesciptionsTabName";
        /// <summary>
        /// Same value as the line above, so a lookup through this name cannot be told apart from
        /// one through the TabName constant.
        /// </summary>
        public const string FRMapDesciptionsTabNameField = "FRMapDesciptionsTabName";
        /// <summary>
        /// Also the TabName string rather than a distinct key. A string switch that lists this
        /// constant beside the TabName one fails to compile with a duplicate case label.
        /// </summary>
        public const string FRGlossaryLanguage = "FRMapDesciptionsTabName";

        /// <summary>
        /// The block pattern repeats for PT, NL, CA, DE, ES, IT and EN, eight blocks in all, each
        /// with three names sharing one value.
        /// </summary>
        public const string PTMapDesciptionsTabName = "PTMapDesciptionsTabName";
        public const string PTMapDesciptionsTabNameField = "PTMapDesciptionsTabName";
        public const string PTGlossaryLanguage = "PTMapDesciptionsTabName";

        public const string NLMapDesciptionsTabName = "NLMapDesciptionsTabName";
        public const string NLMapDesciptionsTabNameField = "NLMapDesciptionsTabName";
        public const string NLGlossaryLanguage = "NLMapDesciptionsTabName";

        public const string CAMapDesciptionsTabName = "CAMapDesciptionsTabName";
        public const string CAMapDesciptionsTabNameField = "CAMapDesciptionsTabName";
        public const string CAGlossaryLanguage = "CAMapDesciptionsTabName";

        public const string DEMapDesciptionsTabName = "DEMapDesciptionsTabName";
        public const string DEMapDesciptionsTabNameField = "DEMapDesciptionsTabName";
        public const string DEGlossaryLanguage = "DEMapDesciptionsTabName";

        public const string ESMapDesciptionsTabName = "ESMapDesciptionsTabName";
        public const string ESMapDesciptionsTabNameField = "ESMapDesciptionsTabName";
        public const string ESGlossaryLanguage = "ESMapDesciptionsTabName";

        public const string ITMapDesciptionsTabName = "ITMapDesciptionsTabName";
        public const string ITMapDesciptionsTabNameField = "ITMapDesciptionsTabName";
        public const string ITGlossaryLanguage = "ITMapDesciptionsTabName";

        public const string ENMapDesciptionsTabName = "ENMapDesciptionsTabName";
        public const string ENMapDesciptionsTabNameField = "ENMapDesciptionsTabName";
        public const string ENGlossaryLanguage = "ENMapDesciptionsTabName";
        /// <summary>
        /// The last key; unlike the language blocks above, its value equals its own identifier.
        /// </summary>
        public const string DiagnosticFile = "DiagnosticFile";
    }
}
