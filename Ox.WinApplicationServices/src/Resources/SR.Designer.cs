#pragma warning disable 1591

namespace Ox.WinApplicationServices.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.WinApplicationServices.Resources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AllDeletedDiscountRules {
            get {
                return ResourceManager.GetString("AllDeletedDiscountRules", resourceCulture);
            }
        }
        
        internal static string Alltricks {
            get {
                return ResourceManager.GetString("Alltricks", resourceCulture);
            }
        }
        
        internal static string Amazon {
            get {
                return ResourceManager.GetString("Amazon", resourceCulture);
            }
        }
        
        internal static string ApplicationIsActif_Caption {
            get {
                return ResourceManager.GetString("ApplicationIsActif_Caption", resourceCulture);
            }
        }
        
        internal static string Babyssima {
            get {
                return ResourceManager.GetString("Babyssima", resourceCulture);
            }
        }
        
        internal static string BHV {
            get {
                return ResourceManager.GetString("BHV", resourceCulture);
            }
        }
        
        internal static string BrandAlley {
            get {
                return ResourceManager.GetString("BrandAlley", resourceCulture);
            }
        }
        
        internal static string BundledItemDecimalQtyUnauthorized {
            get {
                return ResourceManager.GetString("BundledItemDecimalQtyUnauthorized", resourceCulture);
            }
        }
        
        internal static string BundleItem {
            get {
                return ResourceManager.GetString("BundleItem", resourceCulture);
            }
        }
        
        internal static string CanDeleteProductExistsOnSite {
            get {
                return ResourceManager.GetString("CanDeleteProductExistsOnSite", resourceCulture);
            }
        }
        
        internal static string CantDeletePaymentType {
            get {
                return ResourceManager.GetString("CantDeletePaymentType", resourceCulture);
            }
        }
        
        internal static string CantDeleteShippingType {
            get {
                return ResourceManager.GetString("CantDeleteShippingType", resourceCulture);
            }
        }
        
        internal static string CatalogAccessRightsUndefined {
            get {
                return ResourceManager.GetString("CatalogAccessRightsUndefined", resourceCulture);
            }
        }
        
        internal static string Cdiscount {
            get {
                return ResourceManager.GetString("Cdiscount", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string ConnectorCiel {
            get {
                return ResourceManager.GetString("ConnectorCiel", resourceCulture);
            }
        }
        
        internal static string ConnectorDaneaEasyfatt {
            get {
                return ResourceManager.GetString("ConnectorDaneaEasyfatt", resourceCulture);
            }
        }
        
        internal static string ConnectorEBPGCOpenLine {
            get {
                return ResourceManager.GetString("ConnectorEBPGCOpenLine", resourceCulture);
            }
        }
        
        internal static string ConnectorExcel {
            get {
                return ResourceManager.GetString("ConnectorExcel", resourceCulture);
            }
        }
        
        internal static string ConnectorOpenScript {
            get {
                return ResourceManager.GetString("ConnectorOpenScript", resourceCulture);
            }
        }
        
        internal static string ConnectorDravaTix {
            get {
                return ResourceManager.GetString("ConnectorDravaTix", resourceCulture);
            }
        }
        
        internal static string ConnectorSage200 {
            get {
                return ResourceManager.GetString("ConnectorSage200", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50Accounts {
            get {
                return ResourceManager.GetString("ConnectorSage50Accounts", resourceCulture);
            }
        }
        
        internal static string ConnectorSageBOB50 {
            get {
                return ResourceManager.GetString("ConnectorSageBOB50", resourceCulture);
            }
        }
        
        internal static string ConnectorSageFacturaPlus {
            get {
                return ResourceManager.GetString("ConnectorSageFacturaPlus", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100i7v7_10 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100i7v7_10", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100i7v7_70 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100i7v7_70", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100i7v8_0 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100i7v8_0", resourceCulture);
            }
        }
        
        internal static string ConnectorSageMurano {
            get {
                return ResourceManager.GetString("ConnectorSageMurano", resourceCulture);
            }
        }
        
        internal static string ConnectorSageOne {
            get {
                return ResourceManager.GetString("ConnectorSageOne", resourceCulture);
            }
        }
        
        internal static string CreaVea {
            get {
                return ResourceManager.GetString("CreaVea", resourceCulture);
            }
        }
        
        internal static string CustomerDiscountRules {
            get {
                return ResourceManager.GetString("CustomerDiscountRules", resourceCulture);
            }
        }
        
        internal static string CustomerProductPackagingPrice {
            get {
                return ResourceManager.GetString("CustomerProductPackagingPrice", resourceCulture);
            }
        }
        
        internal static string CustomerSalesRep {
            get {
                return ResourceManager.GetString("CustomerSalesRep", resourceCulture);
            }
        }
        
        internal static string CustomerShippingAddresses {
            get {
                return ResourceManager.GetString("CustomerShippingAddresses", resourceCulture);
            }
        }
        
        internal static string Darty {
            get {
                return ResourceManager.GetString("Darty", resourceCulture);
            }
        }
        
        internal static string DataPlugInfosMachine {
            get {
                return ResourceManager.GetString("DataPlugInfosMachine", resourceCulture);
            }
        }
        
        internal static string DataPlugOnlineAlreadyActive {
            get {
                return ResourceManager.GetString("DataPlugOnlineAlreadyActive", resourceCulture);
            }
        }
        
        internal static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        internal static string DecimalDiscountRuleUnauthorized {
            get {
                return ResourceManager.GetString("DecimalDiscountRuleUnauthorized", resourceCulture);
            }
        }
        
        internal static string DecimalPackagingUnauthorized {
            get {
                return ResourceManager.GetString("DecimalPackagingUnauthorized", resourceCulture);
            }
        }
        
        internal static string DecimalQtyInStockToAppendUnauthorized {
            get {
                return ResourceManager.GetString("DecimalQtyInStockToAppendUnauthorized", resourceCulture);
            }
        }
        
        internal static string DecimalQtyReorderToAppendUnauthorized {
            get {
                return ResourceManager.GetString("DecimalQtyReorderToAppendUnauthorized", resourceCulture);
            }
        }
        
        internal static string DecimalQtyReorderUnauthorized {
            get {
                return ResourceManager.GetString("DecimalQtyReorderUnauthorized", resourceCulture);
            }
        }
        
        internal static string DecimalQtyUnauthorized {
            get {
                return ResourceManager.GetString("DecimalQtyUnauthorized", resourceCulture);
            }
        }
        
        internal static string DefaultShippingTypeNotDefined {
            get {
                return ResourceManager.GetString("DefaultShippingTypeNotDefined", resourceCulture);
            }
        }
        
        internal static string DeletedCrossSellItems {
            get {
                return ResourceManager.GetString("DeletedCrossSellItems", resourceCulture);
            }
        }
        
        internal static string DeletedDataPlugProducts {
            get {
                return ResourceManager.GetString("DeletedDataPlugProducts", resourceCulture);
            }
        }
        
        internal static string DeletedDiscountRules {
            get {
                return ResourceManager.GetString("DeletedDiscountRules", resourceCulture);
            }
        }
        
        internal static string DeletedFacets {
            get {
                return ResourceManager.GetString("DeletedFacets", resourceCulture);
            }
        }
        
        internal static string DeletedHigherEndItems {
            get {
                return ResourceManager.GetString("DeletedHigherEndItems", resourceCulture);
            }
        }
        
        internal static string DeletedLowerEndItems {
            get {
                return ResourceManager.GetString("DeletedLowerEndItems", resourceCulture);
            }
        }
        
        internal static string DeletedProductLinkedItem {
            get {
                return ResourceManager.GetString("DeletedProductLinkedItem", resourceCulture);
            }
        }
        
        internal static string DeletedProductPackaging {
            get {
                return ResourceManager.GetString("DeletedProductPackaging", resourceCulture);
            }
        }
        
        internal static string DeletedRelatedItemsOf {
            get {
                return ResourceManager.GetString("DeletedRelatedItemsOf", resourceCulture);
            }
        }
        
        internal static string DeletedSalesRep {
            get {
                return ResourceManager.GetString("DeletedSalesRep", resourceCulture);
            }
        }
        
        internal static string DeletedShippingAddress {
            get {
                return ResourceManager.GetString("DeletedShippingAddress", resourceCulture);
            }
        }
        
        internal static string DeletedUserProductPackagingPriceCount {
            get {
                return ResourceManager.GetString("DeletedUserProductPackagingPriceCount", resourceCulture);
            }
        }
        
        internal static string DeleteLinkedItemToDisplay {
            get {
                return ResourceManager.GetString("DeleteLinkedItemToDisplay", resourceCulture);
            }
        }
        
        internal static string DeleteProductPackagingPrice {
            get {
                return ResourceManager.GetString("DeleteProductPackagingPrice", resourceCulture);
            }
        }
        
        internal static string DeleteSalesRepToDisplay {
            get {
                return ResourceManager.GetString("DeleteSalesRepToDisplay", resourceCulture);
            }
        }
        
        internal static string DemoForceStopScheduler {
            get {
                return ResourceManager.GetString("DemoForceStopScheduler", resourceCulture);
            }
        }
        
        internal static string DemoTaskStopScheduler {
            get {
                return ResourceManager.GetString("DemoTaskStopScheduler", resourceCulture);
            }
        }
        
        internal static string DemoTaskWorkingExit {
            get {
                return ResourceManager.GetString("DemoTaskWorkingExit", resourceCulture);
            }
        }
        
        internal static string DemoTaskWorkingInProgress {
            get {
                return ResourceManager.GetString("DemoTaskWorkingInProgress", resourceCulture);
            }
        }
        
        internal static string DescriptionLongTooLong {
            get {
                return ResourceManager.GetString("DescriptionLongTooLong", resourceCulture);
            }
        }
        
        internal static string DescriptionTooLong {
            get {
                return ResourceManager.GetString("DescriptionTooLong", resourceCulture);
            }
        }
        
        internal static string DiscountRuleComputeModeSynchronized {
            get {
                return ResourceManager.GetString("DiscountRuleComputeModeSynchronized", resourceCulture);
            }
        }
        
        internal static string DiscountRuleDecimalQtyUnauthorized {
            get {
                return ResourceManager.GetString("DiscountRuleDecimalQtyUnauthorized", resourceCulture);
            }
        }
        
        internal static string DiscountRules {
            get {
                return ResourceManager.GetString("DiscountRules", resourceCulture);
            }
        }
        
        internal static string DiscountRulesUploaded {
            get {
                return ResourceManager.GetString("DiscountRulesUploaded", resourceCulture);
            }
        }
        
        internal static string DownloadedOrderLines {
            get {
                return ResourceManager.GetString("DownloadedOrderLines", resourceCulture);
            }
        }
        
        internal static string DownloadedOrders {
            get {
                return ResourceManager.GetString("DownloadedOrders", resourceCulture);
            }
        }
        
        internal static string DownloadedQuotations {
            get {
                return ResourceManager.GetString("DownloadedQuotations", resourceCulture);
            }
        }
        
        internal static string DownloadTime {
            get {
                return ResourceManager.GetString("DownloadTime", resourceCulture);
            }
        }
        
        internal static string Ebay {
            get {
                return ResourceManager.GetString("Ebay", resourceCulture);
            }
        }
        
        internal static string EditOrderStartDateManualy {
            get {
                return ResourceManager.GetString("EditOrderStartDateManualy", resourceCulture);
            }
        }
        
        internal static string EndDatePriorStartDate {
            get {
                return ResourceManager.GetString("EndDatePriorStartDate", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ExcelConnector_ColNameHeader {
            get {
                return ResourceManager.GetString("ExcelConnector_ColNameHeader", resourceCulture);
            }
        }
        
        internal static string ExcelConnector_NoRows {
            get {
                return ResourceManager.GetString("ExcelConnector_NoRows", resourceCulture);
            }
        }
        
        internal static string ExcelScheduled {
            get {
                return ResourceManager.GetString("ExcelScheduled", resourceCulture);
            }
        }
        
        internal static string Facebook {
            get {
                return ResourceManager.GetString("Facebook", resourceCulture);
            }
        }
        
        internal static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        internal static string FileImageError {
            get {
                return ResourceManager.GetString("FileImageError", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string FixedAmount {
            get {
                return ResourceManager.GetString("FixedAmount", resourceCulture);
            }
        }
        
        internal static string Fnac {
            get {
                return ResourceManager.GetString("Fnac", resourceCulture);
            }
        }
        
        internal static string GaleriesLafayette {
            get {
                return ResourceManager.GetString("GaleriesLafayette", resourceCulture);
            }
        }
        
        internal static string GeneralError {
            get {
                return ResourceManager.GetString("GeneralError", resourceCulture);
            }
        }
        
        internal static string GetDataTable_Error {
            get {
                return ResourceManager.GetString("GetDataTable_Error", resourceCulture);
            }
        }
        
        internal static string Glamour {
            get {
                return ResourceManager.GetString("Glamour", resourceCulture);
            }
        }
        
        internal static string HighEndItem {
            get {
                return ResourceManager.GetString("HighEndItem", resourceCulture);
            }
        }
        
        internal static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        internal static string ImageExceedsMax {
            get {
                return ResourceManager.GetString("ImageExceedsMax", resourceCulture);
            }
        }
        
        internal static string ImageNotUploaded {
            get {
                return ResourceManager.GetString("ImageNotUploaded", resourceCulture);
            }
        }
        
        internal static string ImageSizeNotValid {
            get {
                return ResourceManager.GetString("ImageSizeNotValid", resourceCulture);
            }
        }
        
        internal static string ImagesToUpload {
            get {
                return ResourceManager.GetString("ImagesToUpload", resourceCulture);
            }
        }
        
        internal static string InconsistentCharacteristicsSeparators {
            get {
                return ResourceManager.GetString("InconsistentCharacteristicsSeparators", resourceCulture);
            }
        }
        
        internal static string IncorrectCurrentDataVersion {
            get {
                return ResourceManager.GetString("IncorrectCurrentDataVersion", resourceCulture);
            }
        }
        
        internal static string Intermarche {
            get {
                return ResourceManager.GetString("Intermarche", resourceCulture);
            }
        }
        
        internal static string InvalidDate {
            get {
                return ResourceManager.GetString("InvalidDate", resourceCulture);
            }
        }
        
        internal static string InvalidEmail {
            get {
                return ResourceManager.GetString("InvalidEmail", resourceCulture);
            }
        }
        
        internal static string InvalidVATNumber {
            get {
                return ResourceManager.GetString("InvalidVATNumber", resourceCulture);
            }
        }
        
        internal static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        internal static string ItemSKUFoundWithLanguage {
            get {
                return ResourceManager.GetString("ItemSKUFoundWithLanguage", resourceCulture);
            }
        }
        
        internal static string ItemSKUWithUndefinedLanguage {
            get {
                return ResourceManager.GetString("ItemSKUWithUndefinedLanguage", resourceCulture);
            }
        }
        
        internal static string ItemsPackagings {
            get {
                return ResourceManager.GetString("ItemsPackagings", resourceCulture);
            }
        }
        
        internal static string LaRedoute {
            get {
                return ResourceManager.GetString("LaRedoute", resourceCulture);
            }
        }
        
        internal static string LargeImage {
            get {
                return ResourceManager.GetString("LargeImage", resourceCulture);
            }
        }
        
        internal static string LargeImageDescription {
            get {
                return ResourceManager.GetString("LargeImageDescription", resourceCulture);
            }
        }
        
        internal static string LargeImageMode_Suffix {
            get {
                return ResourceManager.GetString("LargeImageMode_Suffix", resourceCulture);
            }
        }
        
        internal static string Last24HoursOrder {
            get {
                return ResourceManager.GetString("Last24HoursOrder", resourceCulture);
            }
        }
        
        internal static string Last48HoursOrder {
            get {
                return ResourceManager.GetString("Last48HoursOrder", resourceCulture);
            }
        }
        
        internal static string Last72HoursOrder {
            get {
                return ResourceManager.GetString("Last72HoursOrder", resourceCulture);
            }
        }
        
        internal static string LastOneMonthOrder {
            get {
                return ResourceManager.GetString("LastOneMonthOrder", resourceCulture);
            }
        }
        
        internal static string LastSixMonthsOrder {
            get {
                return ResourceManager.GetString("LastSixMonthsOrder", resourceCulture);
            }
        }
        
        internal static string LastThreeMonthsOrder {
            get {
                return ResourceManager.GetString("LastThreeMonthsOrder", resourceCulture);
            }
        }
        
        internal static string LeroyMerlin {
            get {
                return ResourceManager.GetString("LeroyMerlin", resourceCulture);
            }
        }
        
        internal static string LinkedItemLanguageInvalid {
            get {
                return ResourceManager.GetString("LinkedItemLanguageInvalid", resourceCulture);
            }
        }
        
        internal static string LinkedtemDecimalQtyUnauthorized {
            get {
                return ResourceManager.GetString("LinkedtemDecimalQtyUnauthorized", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Logo_NewValnetia {
            get {
                object obj = ResourceManager.GetObject("Logo_NewValnetia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LowEndItem {
            get {
                return ResourceManager.GetString("LowEndItem", resourceCulture);
            }
        }
        
        internal static string MacWay {
            get {
                return ResourceManager.GetString("MacWay", resourceCulture);
            }
        }
        
        internal static string MainImage {
            get {
                return ResourceManager.GetString("MainImage", resourceCulture);
            }
        }
        
        internal static string MainImageDescription {
            get {
                return ResourceManager.GetString("MainImageDescription", resourceCulture);
            }
        }
        
        internal static string MainImageMode_Suffix {
            get {
                return ResourceManager.GetString("MainImageMode_Suffix", resourceCulture);
            }
        }
        
        internal static string ManoMano {
            get {
                return ResourceManager.GetString("ManoMano", resourceCulture);
            }
        }
        
        internal static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        internal static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
            }
        }
        
        internal static string MOTO {
            get {
                return ResourceManager.GetString("MOTO", resourceCulture);
            }
        }
        
        internal static string NatureetDecouvertes {
            get {
                return ResourceManager.GetString("NatureetDecouvertes", resourceCulture);
            }
        }
        
        internal static string NoImagesToUpload {
            get {
                return ResourceManager.GetString("NoImagesToUpload", resourceCulture);
            }
        }
        
        internal static string NoOrderProgressStateUploaded {
            get {
                return ResourceManager.GetString("NoOrderProgressStateUploaded", resourceCulture);
            }
        }
        
        internal static string NoOrdersDownloaded {
            get {
                return ResourceManager.GetString("NoOrdersDownloaded", resourceCulture);
            }
        }
        
        internal static string NoProductPricesPackaging {
            get {
                return ResourceManager.GetString("NoProductPricesPackaging", resourceCulture);
            }
        }
        
        internal static string NoProductsImported {
            get {
                return ResourceManager.GetString("NoProductsImported", resourceCulture);
            }
        }
        
        internal static string NoProductsUploaded {
            get {
                return ResourceManager.GetString("NoProductsUploaded", resourceCulture);
            }
        }
        
        internal static string NoQuotationsDownloaded {
            get {
                return ResourceManager.GetString("NoQuotationsDownloaded", resourceCulture);
            }
        }
        
        internal static string NoUsersImported {
            get {
                return ResourceManager.GetString("NoUsersImported", resourceCulture);
            }
        }
        
        internal static string NoUsersUploaded {
            get {
                return ResourceManager.GetString("NoUsersUploaded", resourceCulture);
            }
        }
        
        internal static string OneDaySchedulerActivation {
            get {
                return ResourceManager.GetString("OneDaySchedulerActivation", resourceCulture);
            }
        }
        
        internal static string OrderExport {
            get {
                return ResourceManager.GetString("OrderExport", resourceCulture);
            }
        }
        
        internal static string OrdersToDisplay {
            get {
                return ResourceManager.GetString("OrdersToDisplay", resourceCulture);
            }
        }
        
        internal static string Outiz {
            get {
                return ResourceManager.GetString("Outiz", resourceCulture);
            }
        }
        
        internal static string OutputSelectedMode {
            get {
                return ResourceManager.GetString("OutputSelectedMode", resourceCulture);
            }
        }
        
        internal static string OutputSelectedModeCategory {
            get {
                return ResourceManager.GetString("OutputSelectedModeCategory", resourceCulture);
            }
        }
        
        internal static string OutputSelectedModeDescription {
            get {
                return ResourceManager.GetString("OutputSelectedModeDescription", resourceCulture);
            }
        }
        
        internal static string PackagingItemDecimalQtyUnauthorized {
            get {
                return ResourceManager.GetString("PackagingItemDecimalQtyUnauthorized", resourceCulture);
            }
        }
        
        internal static string PaymentModelNotMapped {
            get {
                return ResourceManager.GetString("PaymentModelNotMapped", resourceCulture);
            }
        }
        
        internal static string PaymentStatus_Canceled {
            get {
                return ResourceManager.GetString("PaymentStatus_Canceled", resourceCulture);
            }
        }
        
        internal static string PaymentStatus_ContactingPaymentProcessor {
            get {
                return ResourceManager.GetString("PaymentStatus_ContactingPaymentProcessor", resourceCulture);
            }
        }
        
        internal static string PaymentStatus_PaymentConfirmed {
            get {
                return ResourceManager.GetString("PaymentStatus_PaymentConfirmed", resourceCulture);
            }
        }
        
        internal static string PaymentStatus_PaymentInProgress {
            get {
                return ResourceManager.GetString("PaymentStatus_PaymentInProgress", resourceCulture);
            }
        }
        
        internal static string PaymentStatus_PaymentRefused {
            get {
                return ResourceManager.GetString("PaymentStatus_PaymentRefused", resourceCulture);
            }
        }
        
        internal static string PaymentTypeNotMapped {
            get {
                return ResourceManager.GetString("PaymentTypeNotMapped", resourceCulture);
            }
        }
        
        internal static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        internal static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", resourceCulture);
            }
        }
        
        internal static string Pixmania {
            get {
                return ResourceManager.GetString("Pixmania", resourceCulture);
            }
        }
        
        internal static string Priceminister {
            get {
                return ResourceManager.GetString("Priceminister", resourceCulture);
            }
        }
        
        internal static string ProcessingTime {
            get {
                return ResourceManager.GetString("ProcessingTime", resourceCulture);
            }
        }
        
        internal static string ProductBundles {
            get {
                return ResourceManager.GetString("ProductBundles", resourceCulture);
            }
        }
        
        internal static string ProductCharacteristics {
            get {
                return ResourceManager.GetString("ProductCharacteristics", resourceCulture);
            }
        }
        
        internal static string ProductDataError {
            get {
                return ResourceManager.GetString("ProductDataError", resourceCulture);
            }
        }
        
        internal static string ProductExport {
            get {
                return ResourceManager.GetString("ProductExport", resourceCulture);
            }
        }
        
        internal static string ProductFixedAmount {
            get {
                return ResourceManager.GetString("ProductFixedAmount", resourceCulture);
            }
        }
        
        internal static string ProductLinkedItems {
            get {
                return ResourceManager.GetString("ProductLinkedItems", resourceCulture);
            }
        }
        
        internal static string ProductProportionalAmount {
            get {
                return ResourceManager.GetString("ProductProportionalAmount", resourceCulture);
            }
        }
        
        internal static string ProductRelatedItems {
            get {
                return ResourceManager.GetString("ProductRelatedItems", resourceCulture);
            }
        }
        
        internal static string ProductRemoteURL {
            get {
                return ResourceManager.GetString("ProductRemoteURL", resourceCulture);
            }
        }
        
        internal static string ProductsMustBeUploaded {
            get {
                return ResourceManager.GetString("ProductsMustBeUploaded", resourceCulture);
            }
        }
        
        internal static string ProductTaxClassToDisplay {
            get {
                return ResourceManager.GetString("ProductTaxClassToDisplay", resourceCulture);
            }
        }
        
        internal static string ProductTaxClassUndefined {
            get {
                return ResourceManager.GetString("ProductTaxClassUndefined", resourceCulture);
            }
        }
        
        internal static string ProductTextAttributes {
            get {
                return ResourceManager.GetString("ProductTextAttributes", resourceCulture);
            }
        }
        
        internal static string ProductUserPricePerPackagingToDisplay {
            get {
                return ResourceManager.GetString("ProductUserPricePerPackagingToDisplay", resourceCulture);
            }
        }
        
        internal static string ProgressStatesToDisplay {
            get {
                return ResourceManager.GetString("ProgressStatesToDisplay", resourceCulture);
            }
        }
        
        internal static string ProportionalAmount {
            get {
                return ResourceManager.GetString("ProportionalAmount", resourceCulture);
            }
        }
        
        internal static string Quotation {
            get {
                return ResourceManager.GetString("Quotation", resourceCulture);
            }
        }
        
        internal static string QuotationExport {
            get {
                return ResourceManager.GetString("QuotationExport", resourceCulture);
            }
        }
        
        internal static string RelatedItem {
            get {
                return ResourceManager.GetString("RelatedItem", resourceCulture);
            }
        }
        
        internal static string RelatedItemOf {
            get {
                return ResourceManager.GetString("RelatedItemOf", resourceCulture);
            }
        }
        
        internal static string Resizing {
            get {
                return ResourceManager.GetString("Resizing", resourceCulture);
            }
        }
        
        internal static string Resizing_ {
            get {
                return ResourceManager.GetString("Resizing_", resourceCulture);
            }
        }
        
        internal static string Resizing__ {
            get {
                return ResourceManager.GetString("Resizing__", resourceCulture);
            }
        }
        
        internal static string Retif {
            get {
                return ResourceManager.GetString("Retif", resourceCulture);
            }
        }
        
        internal static string RueDuCommerce {
            get {
                return ResourceManager.GetString("RueDuCommerce", resourceCulture);
            }
        }
        
        internal static string Running {
            get {
                return ResourceManager.GetString("Running", resourceCulture);
            }
        }
        
        internal static string SageOM100UrlNotValid {
            get {
                return ResourceManager.GetString("SageOM100UrlNotValid", resourceCulture);
            }
        }
        
        internal static string SalesOrder {
            get {
                return ResourceManager.GetString("SalesOrder", resourceCulture);
            }
        }
        
        internal static string SalesRepToDisplay {
            get {
                return ResourceManager.GetString("SalesRepToDisplay", resourceCulture);
            }
        }
        
        internal static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        internal static string SerializeError {
            get {
                return ResourceManager.GetString("SerializeError", resourceCulture);
            }
        }
        
        internal static string SettingConnectorExcel_ExtensionAlready {
            get {
                return ResourceManager.GetString("SettingConnectorExcel_ExtensionAlready", resourceCulture);
            }
        }
        
        internal static string SettingConnectorExcel_ExtensionNotFound {
            get {
                return ResourceManager.GetString("SettingConnectorExcel_ExtensionNotFound", resourceCulture);
            }
        }
        
        internal static string SettingError_Invalid {
            get {
                return ResourceManager.GetString("SettingError_Invalid", resourceCulture);
            }
        }
        
        internal static string SettingError_InvalidSchema {
            get {
                return ResourceManager.GetString("SettingError_InvalidSchema", resourceCulture);
            }
        }
        
        internal static string SettingError_InvalidTypeOfSetting {
            get {
                return ResourceManager.GetString("SettingError_InvalidTypeOfSetting", resourceCulture);
            }
        }
        
        internal static string ShippingTypeNotMapped {
            get {
                return ResourceManager.GetString("ShippingTypeNotMapped", resourceCulture);
            }
        }
        
        internal static string Spartoo {
            get {
                return ResourceManager.GetString("Spartoo", resourceCulture);
            }
        }
        
        internal static string Succeeded {
            get {
                return ResourceManager.GetString("Succeeded", resourceCulture);
            }
        }
        
        internal static string Suffix {
            get {
                return ResourceManager.GetString("Suffix", resourceCulture);
            }
        }
        
        internal static string SuffixDescription {
            get {
                return ResourceManager.GetString("SuffixDescription", resourceCulture);
            }
        }
        
        internal static string SynchronizedProducts {
            get {
                return ResourceManager.GetString("SynchronizedProducts", resourceCulture);
            }
        }
        
        internal static string SyncTablesRecordNotAdded {
            get {
                return ResourceManager.GetString("SyncTablesRecordNotAdded", resourceCulture);
            }
        }
        
        internal static string TaskAlreadyScheduled {
            get {
                return ResourceManager.GetString("TaskAlreadyScheduled", resourceCulture);
            }
        }
        
        internal static string TaskCanceled {
            get {
                return ResourceManager.GetString("TaskCanceled", resourceCulture);
            }
        }
        
        internal static string TaskInProgress {
            get {
                return ResourceManager.GetString("TaskInProgress", resourceCulture);
            }
        }
        
        internal static string TaskInProgressQuestion {
            get {
                return ResourceManager.GetString("TaskInProgressQuestion", resourceCulture);
            }
        }
        
        internal static string TasksSupported {
            get {
                return ResourceManager.GetString("TasksSupported", resourceCulture);
            }
        }
        
        internal static string TaskWorkingOnProgress {
            get {
                return ResourceManager.GetString("TaskWorkingOnProgress", resourceCulture);
            }
        }
        
        internal static string TaxAmountExcVAT {
            get {
                return ResourceManager.GetString("TaxAmountExcVAT", resourceCulture);
            }
        }
        
        internal static string TaxAmountIncVAT {
            get {
                return ResourceManager.GetString("TaxAmountIncVAT", resourceCulture);
            }
        }
        
        internal static string TaxAmountName {
            get {
                return ResourceManager.GetString("TaxAmountName", resourceCulture);
            }
        }
        
        internal static string TaxAmountProp {
            get {
                return ResourceManager.GetString("TaxAmountProp", resourceCulture);
            }
        }
        
        internal static string TaxClasses {
            get {
                return ResourceManager.GetString("TaxClasses", resourceCulture);
            }
        }
        
        internal static string TaxEngineToUpdate {
            get {
                return ResourceManager.GetString("TaxEngineToUpdate", resourceCulture);
            }
        }
        
        internal static string TaxEngineUpdated {
            get {
                return ResourceManager.GetString("TaxEngineUpdated", resourceCulture);
            }
        }
        
        internal static string TaxName {
            get {
                return ResourceManager.GetString("TaxName", resourceCulture);
            }
        }
        
        internal static string TaxRate {
            get {
                return ResourceManager.GetString("TaxRate", resourceCulture);
            }
        }
        
        internal static string TaxRates {
            get {
                return ResourceManager.GetString("TaxRates", resourceCulture);
            }
        }
        
        internal static string TaxRateToDisplay {
            get {
                return ResourceManager.GetString("TaxRateToDisplay", resourceCulture);
            }
        }
        
        internal static string TaxRateUndefined {
            get {
                return ResourceManager.GetString("TaxRateUndefined", resourceCulture);
            }
        }
        
        internal static string TaxRule {
            get {
                return ResourceManager.GetString("TaxRule", resourceCulture);
            }
        }
        
        internal static string TaxRuleProductTaxClassMustBeIncluded {
            get {
                return ResourceManager.GetString("TaxRuleProductTaxClassMustBeIncluded", resourceCulture);
            }
        }
        
        internal static string TaxRules {
            get {
                return ResourceManager.GetString("TaxRules", resourceCulture);
            }
        }
        
        internal static string TaxRuleTaxRateMustBeIncluded {
            get {
                return ResourceManager.GetString("TaxRuleTaxRateMustBeIncluded", resourceCulture);
            }
        }
        
        internal static string TaxRuleToDisplay {
            get {
                return ResourceManager.GetString("TaxRuleToDisplay", resourceCulture);
            }
        }
        
        internal static string TaxRuleUserTaxClassMustBeIncluded {
            get {
                return ResourceManager.GetString("TaxRuleUserTaxClassMustBeIncluded", resourceCulture);
            }
        }
        
        internal static string ThumbnailDescription {
            get {
                return ResourceManager.GetString("ThumbnailDescription", resourceCulture);
            }
        }
        
        internal static string ThumbnailImage {
            get {
                return ResourceManager.GetString("ThumbnailImage", resourceCulture);
            }
        }
        
        internal static string ThumbnailImage_Suffix {
            get {
                return ResourceManager.GetString("ThumbnailImage_Suffix", resourceCulture);
            }
        }
        
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        internal static string UpdateDatabase {
            get {
                return ResourceManager.GetString("UpdateDatabase", resourceCulture);
            }
        }
        
        internal static string UpdateDiscountRuleProcessInProgress {
            get {
                return ResourceManager.GetString("UpdateDiscountRuleProcessInProgress", resourceCulture);
            }
        }
        
        internal static string UpdateProduct {
            get {
                return ResourceManager.GetString("UpdateProduct", resourceCulture);
            }
        }
        
        internal static string UpdateUser {
            get {
                return ResourceManager.GetString("UpdateUser", resourceCulture);
            }
        }
        
        internal static string UploadAllDiscountRules {
            get {
                return ResourceManager.GetString("UploadAllDiscountRules", resourceCulture);
            }
        }
        
        internal static string UploadCustomerDiscountRules {
            get {
                return ResourceManager.GetString("UploadCustomerDiscountRules", resourceCulture);
            }
        }
        
        internal static string UploadDiscountRules {
            get {
                return ResourceManager.GetString("UploadDiscountRules", resourceCulture);
            }
        }
        
        internal static string UploadedBundles {
            get {
                return ResourceManager.GetString("UploadedBundles", resourceCulture);
            }
        }
        
        internal static string UploadedCrossSellItems {
            get {
                return ResourceManager.GetString("UploadedCrossSellItems", resourceCulture);
            }
        }
        
        internal static string UploadedCustomerCodes {
            get {
                return ResourceManager.GetString("UploadedCustomerCodes", resourceCulture);
            }
        }
        
        internal static string UploadedFacets {
            get {
                return ResourceManager.GetString("UploadedFacets", resourceCulture);
            }
        }
        
        internal static string UploadedHigherEndItems {
            get {
                return ResourceManager.GetString("UploadedHigherEndItems", resourceCulture);
            }
        }
        
        internal static string UploadedImages {
            get {
                return ResourceManager.GetString("UploadedImages", resourceCulture);
            }
        }
        
        internal static string UploadedLowerEndItems {
            get {
                return ResourceManager.GetString("UploadedLowerEndItems", resourceCulture);
            }
        }
        
        internal static string UploadedOrderProgressState {
            get {
                return ResourceManager.GetString("UploadedOrderProgressState", resourceCulture);
            }
        }
        
        internal static string UploadedOrders {
            get {
                return ResourceManager.GetString("UploadedOrders", resourceCulture);
            }
        }
        
        internal static string UploadedProductAttributes {
            get {
                return ResourceManager.GetString("UploadedProductAttributes", resourceCulture);
            }
        }
        
        internal static string UploadedProductLinkedItem {
            get {
                return ResourceManager.GetString("UploadedProductLinkedItem", resourceCulture);
            }
        }
        
        internal static string UploadedProductPackaging {
            get {
                return ResourceManager.GetString("UploadedProductPackaging", resourceCulture);
            }
        }
        
        internal static string UploadedProducts {
            get {
                return ResourceManager.GetString("UploadedProducts", resourceCulture);
            }
        }
        
        internal static string UploadedProductTaxClasses {
            get {
                return ResourceManager.GetString("UploadedProductTaxClasses", resourceCulture);
            }
        }
        
        internal static string UploadedRemoteURL {
            get {
                return ResourceManager.GetString("UploadedRemoteURL", resourceCulture);
            }
        }
        
        internal static string UploadedSalesRep {
            get {
                return ResourceManager.GetString("UploadedSalesRep", resourceCulture);
            }
        }
        
        internal static string UploadedTaxRates {
            get {
                return ResourceManager.GetString("UploadedTaxRates", resourceCulture);
            }
        }
        
        internal static string UploadedTaxRules {
            get {
                return ResourceManager.GetString("UploadedTaxRules", resourceCulture);
            }
        }
        
        internal static string UploadedUpCrossSellItems {
            get {
                return ResourceManager.GetString("UploadedUpCrossSellItems", resourceCulture);
            }
        }
        
        internal static string UploadedUpSellItems {
            get {
                return ResourceManager.GetString("UploadedUpSellItems", resourceCulture);
            }
        }
        
        internal static string UploadedUserAddresses {
            get {
                return ResourceManager.GetString("UploadedUserAddresses", resourceCulture);
            }
        }
        
        internal static string UploadedUserProductPackagingPrice {
            get {
                return ResourceManager.GetString("UploadedUserProductPackagingPrice", resourceCulture);
            }
        }
        
        internal static string UploadedUsers {
            get {
                return ResourceManager.GetString("UploadedUsers", resourceCulture);
            }
        }
        
        internal static string UploadedUserTaxClasses {
            get {
                return ResourceManager.GetString("UploadedUserTaxClasses", resourceCulture);
            }
        }
        
        internal static string UploadFacets {
            get {
                return ResourceManager.GetString("UploadFacets", resourceCulture);
            }
        }
        
        internal static string UploadingBundles {
            get {
                return ResourceManager.GetString("UploadingBundles", resourceCulture);
            }
        }
        
        internal static string UploadingDiscountRules {
            get {
                return ResourceManager.GetString("UploadingDiscountRules", resourceCulture);
            }
        }
        
        internal static string UploadingFacets {
            get {
                return ResourceManager.GetString("UploadingFacets", resourceCulture);
            }
        }
        
        internal static string UploadingLinkedItems {
            get {
                return ResourceManager.GetString("UploadingLinkedItems", resourceCulture);
            }
        }
        
        internal static string UploadingPackaging {
            get {
                return ResourceManager.GetString("UploadingPackaging", resourceCulture);
            }
        }
        
        internal static string UploadingProductAttributes {
            get {
                return ResourceManager.GetString("UploadingProductAttributes", resourceCulture);
            }
        }
        
        internal static string UploadingRemoteURL {
            get {
                return ResourceManager.GetString("UploadingRemoteURL", resourceCulture);
            }
        }
        
        internal static string UploadingTaxes {
            get {
                return ResourceManager.GetString("UploadingTaxes", resourceCulture);
            }
        }
        
        internal static string UploadingUpCrossSelling {
            get {
                return ResourceManager.GetString("UploadingUpCrossSelling", resourceCulture);
            }
        }
        
        internal static string UploadProducts {
            get {
                return ResourceManager.GetString("UploadProducts", resourceCulture);
            }
        }
        
        internal static string UploadTime {
            get {
                return ResourceManager.GetString("UploadTime", resourceCulture);
            }
        }
        
        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        internal static string UserDataError {
            get {
                return ResourceManager.GetString("UserDataError", resourceCulture);
            }
        }
        
        internal static string UserNotUploaded {
            get {
                return ResourceManager.GetString("UserNotUploaded", resourceCulture);
            }
        }
        
        internal static string UserPackagingtemDecimalQtyUnauthorized {
            get {
                return ResourceManager.GetString("UserPackagingtemDecimalQtyUnauthorized", resourceCulture);
            }
        }
        
        internal static string UserTaxClassToDisplay {
            get {
                return ResourceManager.GetString("UserTaxClassToDisplay", resourceCulture);
            }
        }
        
        internal static string UserTaxClassUndefined {
            get {
                return ResourceManager.GetString("UserTaxClassUndefined", resourceCulture);
            }
        }
        
        internal static string Veepee {
            get {
                return ResourceManager.GetString("Veepee", resourceCulture);
            }
        }
        
        internal static string VidaXL {
            get {
                return ResourceManager.GetString("VidaXL", resourceCulture);
            }
        }
        
        internal static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        internal static string WrapBatchTransformationModes_SuffixLarge {
            get {
                return ResourceManager.GetString("WrapBatchTransformationModes_SuffixLarge", resourceCulture);
            }
        }
        
        internal static string WrapBatchTransformationModes_SuffixMain {
            get {
                return ResourceManager.GetString("WrapBatchTransformationModes_SuffixMain", resourceCulture);
            }
        }
        
        internal static string WrapBatchTransformationModes_SuffixThumbnail {
            get {
                return ResourceManager.GetString("WrapBatchTransformationModes_SuffixThumbnail", resourceCulture);
            }
        }
        
        internal static string WrapGlobal_Category {
            get {
                return ResourceManager.GetString("WrapGlobal_Category", resourceCulture);
            }
        }
        
        internal static string WrapGlobal_Image {
            get {
                return ResourceManager.GetString("WrapGlobal_Image", resourceCulture);
            }
        }
        
        internal static string WrapGlobal_ImageDescription {
            get {
                return ResourceManager.GetString("WrapGlobal_ImageDescription", resourceCulture);
            }
        }
        
        internal static string WrapWatermarkerList_Category {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_Category", resourceCulture);
            }
        }
        
        internal static string WrapWatermarkerList_Image {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_Image", resourceCulture);
            }
        }
        
        internal static string WrapWatermarkerList_ImageDescription {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_ImageDescription", resourceCulture);
            }
        }
        
        internal static string WrapWatermarkerList_WaterMarkers {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_WaterMarkers", resourceCulture);
            }
        }
        
        internal static string WrapWatermarkerList_WaterMarkersDescription {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_WaterMarkersDescription", resourceCulture);
            }
        }
        
        internal static string Zalando {
            get {
                return ResourceManager.GetString("Zalando", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
