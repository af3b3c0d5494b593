/*
 * Lists table names as string constants, most equal to their identifier. In two of them the value
 * adds an s the identifier lacks, and two marketplace identifiers reuse the strings of two other
 * constants in this class, so either name reaches the same text. Because these are const, the
 * values are baked into each calling assembly at compile time. A string switch also cannot list
 * two constants that share a value.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
	public static class TablesName
	{
		// Tables Name
        public const string Users = "Users";
        public const string Products = "Products";
        public const string ProductsAttributes = "ProductsAttributes";
        public const string ProductsExt = "ProductsExt";
        public const string TaxRate = "TaxRate";
        public const string Brands = "Brands";
        public const string Category = "Category";
        public const string Country = "Country";
        public const string ImageGallery = "ImageGallery";
        /// <summary>
        /// SyncTables and SyncTablesAnnexe differ only by a suffix, so a prefix test on the first
        /// also matches the second.
        /// </summary>
        public const string SyncTables = "SyncTables";
        public const string SyncTablesAnnexe = "SyncTablesAnnexe";
        public const string SalesRep = "SalesRep";
        public const string DownloadQueue = "DownloadQueue";
        public const string DiscountGrid = "DiscountGrid";
        public const string Accounts = "Accounts";
        public const string DataVersion = "DataVersion";
        public const string SitePropertyEx = "SitePropertyEx";
        public const string Orders = "Orders";
        public const string OrdersDetail = "OrdersDetail";
        public const string OrdersTaxDetail = "OrdersTaxDetail";
        /// <summary>
        /// The value reads OrdersBundleDetails, so nameof(OrderBundleDetails) returns a different
        /// string from this constant's value.
        /// </summary>
        public const string OrderBundleDetails = "OrdersBundleDetails";
        public const string OrdersDetailItemTaxes = "OrdersDetailItemTaxes";
        public const string OrderStatus = "OrderStatus";
        public const string OrderEvent = "OrderEvent";
        public const string OrderEventLog = "OrderEventLog";
        public const string EMailTemplates = "EMailTemplates";
        public const string Customers = "Customers";
        public const string EmailQueue = "EmailQueue";
        public const string DomainNames = "DomainNames";
        public const string ShippingType = "ShippingType";
        public const string EbzServiceBalance = "EbzServiceBalance";
        public const string EbzService = "EbzService";
        /// <summary>
        /// The value is ImagesLists, so as with OrderBundleDetails above, nameof and the value
        /// differ.
        /// </summary>
        public const string ImagesList = "ImagesLists";
        public const string OptionTypes = "OptionTypes";
        public const string OptionValues = "OptionValues";
        public const string RelatedProducts = "RelatedProducts";
        public const string DiscountRules = "DiscountRules";
        public const string PaymentType = "PaymentType";
        public const string PaymentModel = "PaymentModel";
        /// <summary>
        /// MarketPlaceOrder and MarketPlaceEvents hold the same strings as two constants a few
        /// lines below, so each pair reaches one name under two identifiers.
        /// </summary>
        public const string MarketPlaceOrder = "AmazonOrders";
        public const string MarketPlaceEvents = "AmazonLogs";
        public const string WebStat   = "WebStat";
        public const string ADUsers = "ADUsers";
        /// <summary>
        /// These two repeat the values of MarketPlaceEvents and MarketPlaceOrder above, so a switch
        /// listing both members of a pair will not compile.
        /// </summary>
        public const string AmazonLogs = "AmazonLogs";
        public const string AmazonOrders = "AmazonOrders";
        public const string WebPage = "WebPage";
        public const string MappingCountry = "MappingCountry";
        public const string MappingLanguage = "MappingLanguage";
        public const string MappingTitle = "MappingTitle";
        public const string MappingPaymentMethod = "MappingPaymentMethod";
        /// <summary>
        /// Seven tables sharing the Accounting prefix are declared together here.
        /// </summary>
        public const string AccountingEntries = "AccountingEntries";
        public const string AccountingSettings = "AccountingSettings";
        public const string AccountingTaxSettings = "AccountingTaxSettings";
        public const string AccountingPaymentSettings = "AccountingPaymentSettings";
        public const string AccountingItemCategorySettings = "AccountingItemCategorySettings";
        public const string AccountingUserCategorySettings = "AccountingUserCategorySettings";
        public const string AccountingJournalEntries = "AccountingJournalEntries";
        public const string ProductPrices = "ProductPrices";
        public const string ProductLayout = "ProductLayout";
        public const string SageFRSettings = "SageFRSettings";
        public const string DravaTixSettings = "DravaTixSettings";
        public const string DravaTixItemFamilyExclude = "DravaTixItemFamilyExclude";
        public const string DravaTixItemSubFamilyExclude = "DravaTixItemSubFamilyExclude";
        public const string DravaTixRestaurantsChoice = "DravaTixRestaurantsChoice";
        public const string DravaTixItemReferences = "DravaTixItemReferences";
        public const string ProductFacets = "ProductFacets";
        public const string ProductOptProperties = "ProductOptProperties";
        public const string SageUKSettings = "SageUKSettings";
        public const string InvoiceProperties = "InvoiceProperties";
        public const string AdCampaign = "AdCampaign";
        public const string ShoppingCartProperties = "ShoppingCartProperties";
        public const string CielSettings = "CielSettings";
        public const string MobileProperties = "MobileProperties";
        public const string TaskQueue = "TaskQueue";
        public const string CustomersReviewsProperties = "CustomersReviewsProperties";
        public const string SageFRExportDocumentsSettings = "SageFRExportDocumentsSettings";
        public const string SageFRContactServicesChoice = "SageFRContactServicesChoice";
        public const string SageFRShippingTypeChoice = "SageFRShippingTypeChoice";

        public const string ProductBundles = "ProductBundles";
        public const string CustomersReviewStats = "CustomersReviewStats";

        public const string OrderSourceType = "OrderSourceType";
        public const string SageBESettings = "SageBESettings";
        public const string SageBEExportOrderSettings = "SageBEExportOrderSettings";

        public const string UsersAddresses = "UsersAddresses";

        public const string EBPSettings = "EBPSettings";
        public const string EBPLastOperation = "EBPLastOperation";
        public const string EBPUserMapping = "EBPUserMapping";
        public const string EBPMapCharacteristics = "EBPMapCharacteristics";

        /// <summary>
        /// These three FR module tables sit together; the module's glossary and description-mapping
        /// tables are declared near the end.
        /// </summary>
        public const string SageFRMapCharacteristics = "SageFRMapCharacteristics";
        public const string SageFRWarehouses = "SageFRWarehouses";
        public const string SageFRProgressStateSettings = "SageFRProgressStateSettings";
        public const string OrderProgressStatesHistory = "OrderProgressStatesHistory";

        public const string SageMuranoSettings = "SageMuranoSettings";
        public const string SageMuranoExportOrdersSettings = "SageMuranoExportOrdersSettings";
        public const string SageMuranoMapCharacteristics = "SageMuranoMapCharacteristics";
        public const string SageMuranoWarehouses = "SageMuranoWarehouses";
        public const string SageMuranoOnlineSettings = "SageMuranoOnlineSettings";
        public const string SageMuranoOnlineLastOperation = "SageMuranoOnlineLastOperation";


        public const string ProductPackaging = "ProductPackaging";
        public const string ProductPriceIndexPackaging = "ProductPriceIndexPackaging";

        public const string ProductLinkedItems = "ProductLinkedItems";

        public const string EBPFRProgressStateSettings = "EBPFRProgressStateSettings";

        /// <summary>
        /// The tax tables use plural names, distinct from the singular TaxRate near the top.
        /// </summary>
        public const string TaxClasses = "TaxClasses";
        public const string TaxRates = "TaxRates";
        public const string TaxRules = "TaxRules";
        public const string UserGroups = "UserGroups";
        public const string CountryStates = "CountryStates";
        public const string ProductTaxClasses = "ProductTaxClasses";
        public const string UserTaxClasses = "UserTaxClasses";

        /// <summary>
        /// DataCountryStates differs from CountryStates only by its Data prefix, so the two strings
        /// never compare equal.
        /// </summary>
        public const string CatalogAccessRights = "CatalogAccessRights";
        public const string  DataCountryStates = "DataCountryStates";

        public const string Quotations = "Quotations";
        public const string TaskRequested = "TaskRequested";
        public const string HearAboutCategory = "HearAboutCategory";
        public const string UsersProperties = "UsersProperties";
        public const string IDS = "IDS";
        public const string SMSQueue = "SMSQueue";
        public const string OrderChangeLog = "OrderChangeLog";
        public const string ChannelPilotSolutionsOrders = "ChannelPilotSolutionsOrders";
        public const string ChannelPilotSolutionsMessageQueue = "ChannelPilotSolutionsMessageQueue";

        public const string SageFRGlossary = "SageFRGlossary";
        public const string SageFRMapDescriptions = "SageFRMapDescriptions";
        public const string EBPMapDescriptions = "EBPMapDescriptions";
        /// <summary>
        /// The last entry; its value equals its identifier.
        /// </summary>
        public const string AppsProperties = "AppsProperties";

    }
}
