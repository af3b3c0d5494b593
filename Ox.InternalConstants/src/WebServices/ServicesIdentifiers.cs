/*
 * Gives each web service operation a fixed identifier, in two forms: numeric codes grouped inside
 * IdentifierServices, and plain string names in the top-level static classes that follow it. Each
 * numeric code is a compile-time sum of three parts: a base for the resource area taken from the
 * private CodeBase class, an operation digit (0 read, 1 write, 2 delete), and a step that is zero
 * or a multiple of ten. Every base is a multiple of 100, so the last digit of a finished code
 * always shows which kind of operation it names. Each string constant holds exactly the text of
 * its own member name. Nothing here has run-time state or behaviour; every member is a const that
 * the compiler copies into any code that reads it.
 */
namespace Ox.InternalConstants.WebServices
{
    /// <summary>This class has all constants references for Webservices.</summary>
    /// <remarks>
    /// <para>Loosing identifiers number obviously breaks other applications and as such it is a dangerous operation.</para>
    /// </remarks>
    public static class IdentifierServices
    {
        #region Class Constants

        /// <summary>
        /// Holds the area bases, the three operation digits and the area-plus-digit sums that every
        /// public code below is built from. Because the class is private, only the classes nested
        /// in IdentifierServices can reach these parts; callers outside see only the finished sums.
        /// A base sets where an area's block starts, and the next higher base sets where it must
        /// end. The code's last digit comes from the operation digit only as long as every base and
        /// every step stays a multiple of ten.
        /// </summary>
        private static class CodeBase
        {
            /// <summary>
            /// A read adds nothing, so a read code ends in 0, as in ProductGetPrice = 30000 + 0 +
            /// 70 = 30070.
            /// </summary>
            public const int CodeGet = 0;
            /// <summary>
            /// A write adds one, so a write code ends in 1, as in ProductUpdatePrice = 30000 + 1 +
            /// 70 = 30071, next to the read with the same step.
            /// </summary>
            public const int CodeSet = 1;
            /// <summary>
            /// A delete adds two, so a delete code ends in 2, as in TaxRate_Delete = 57000 + 2 + 50
            /// = 57052.
            /// </summary>
            public const int CodeDelete = 2;

            /// <summary>
            /// The bases are not listed in numeric order; for example ProductCategory at 50000
            /// comes after entries at 60000 and above. The room each area has is the gap up to the
            /// next higher base anywhere in the list, not the next line in the file.
            /// </summary>
            public const int CodeBase_Error = 0;
            public const int CodeBase_Authentication = 10000;
            public const int CodeBase_Image = 20000;
            /// <summary>
            /// Image lists start 1000 above images, so the highest image code, ImageImportFromUrl
            /// at 20031, leaves plenty of room, but any image step must stay below 1000.
            /// </summary>
            public const int CodeBase_ImagesList = 21000;
            public const int CodeBase_Product = 30000;
            public const int CodeBase_CharacteristicsProduct = 31000;
            /// <summary>
            /// Option values and option types are only 100 apart, so a step in the option values
            /// block must stay at 90 or below, or its code would run into 32200 and the option
            /// types block.
            /// </summary>
            public const int CodeBase_OptionValues = 32100;
            public const int CodeBase_OptionTypes = 32200;
            public const int CodeBase_ProductWebBlock = 33000;
            public const int CodeBase_ProductOptProperties = 34000;
            public const int CodeBase_ProductRemoteURL = 35000;
            /// <summary>
            /// Bundles, discount rules and packaging share the 35000 range in blocks of 100,
            /// starting above ProductRemoteURL at 35000, so each of these four areas has steps 0 to
            /// 90 only.
            /// </summary>
            public const int CodeBase_ProductBundle = 35100;
            public const int CodeBase_DiscountRule = 35200;
            public const int CodeBase_ProductPackaging = 35300;
            public const int CodeBase_Users = 40000;
            /// <summary>
            /// Orders own 60000 to 60999 and quotations start at 61000, so order steps have room up
            /// to 990; the highest used is 230, in OrderV2Services.
            /// </summary>
            public const int CodeBase_Order = 60000;
            public const int CodeBase_Quotation = 61000;
            /// <summary>
            /// ProgressStateLog sits at 62300, inside the range above quotations, so quotation
            /// steps must stay below 1300 and its own steps start at 62300.
            /// </summary>
            public const int CodeBase_ProgressStateLog = 62300;
            /// <summary>
            /// Product categories at 50000 lie between users at 40000 and shipping types at 51000,
            /// so category steps must stay below 1000.
            /// </summary>
            public const int CodeBase_ProductCategory = 50000;
            public const int CodeBase_ShippingType = 51000;
            public const int CodeBase_SalesRep = 52000;
            public const int CodeBase_TaxRate = 53000;
            public const int CodeBase_CampaignTracking = 54000;
            public const int CodeBase_ProgressState = 55000;
            public const int CodeBase_PaymentType = 56000;
            public const int CodeBase_AdvancedTax = 57000;
            /// <summary>
            /// Web statistics have a block far above the other areas, so their codes have six
            /// digits, for example 170010 and 170020.
            /// </summary>
            public const int CodeBase_WebStat = 170000;
            /// <summary>
            /// The 200000 series is split into blocks of 100 for account identity, mobile
            /// properties, access rights, modules and admin, so each of these areas can use steps 0
            /// to 90 only.
            /// </summary>
            public const int CodeBase_AccountIdentityServices = 200000;
            public const int CodeBase_MobileProperties = 200100;
            public const int CodeBase_AccessRights = 200200;
            public const int CodeBase_Module = 200300;
            public const int CodeBase_Admin = 200400;

            /// <summary>
            /// These sums add only the operation digit to a base, with no step, so each equals the
            /// code a class gets with step zero: the characteristics set here are 31000, 31001 and
            /// 31002.
            /// </summary>
            public const int CodeBase_GetCharacteristicsProduct = CodeBase_CharacteristicsProduct + CodeGet;
            public const int CodeBase_SetCharacteristicsProduct = CodeBase_CharacteristicsProduct + CodeSet;
            public const int CodeBase_DeleteCharacteristicsProduct = CodeBase_CharacteristicsProduct + CodeDelete;
            public const int CodeBase_GetAuthentication = CodeBase_Authentication + CodeGet;
            public const int CodeBase_SetAuthentication = CodeBase_Authentication + CodeSet;
            /// <summary>
            /// Product read, write and delete sums come to 30000, 30001 and 30002;
            /// ProductServices.ProductDelete uses the same expression and so also equals 30002.
            /// </summary>
            public const int CodeBase_GetProduct = CodeBase_Product + CodeGet;
            public const int CodeBase_SetProduct = CodeBase_Product + CodeSet;
            public const int CodeBase_DeleteProducts = CodeBase_Product + CodeDelete;
            public const int CodeBase_GetUsers = CodeBase_Users + CodeGet;
            public const int CodeBase_SetUsers = CodeBase_Users + CodeSet;
            public const int CodeBase_DeleteUsers = CodeBase_Users + CodeDelete;
            /// <summary>
            /// Image sums are 20001 for write, 20000 for read and 20002 for delete;
            /// ImageGalleryServices.ImageDelete is built the same way and is also 20002.
            /// </summary>
            public const int CodeBase_SetImage = CodeBase_Image + CodeSet;
            public const int CodeBase_GetImage = CodeBase_Image + CodeGet;
            public const int CodeBase_DeleteImage = CodeBase_Image + CodeDelete;
            /// <summary>
            /// Order sums are 60000, 60001 and 60002; OrderServices.OrderDelete uses step zero and
            /// so equals the delete sum here.
            /// </summary>
            public const int CodeBase_GetOrder = CodeBase_Order + CodeGet;
            public const int CodeBase_SetOrder = CodeBase_Order + CodeSet;
            public const int CodeBase_DeleteOrder = CodeBase_Order + CodeDelete;
            public const int CodeBase_GetShippingType = CodeBase_ShippingType + CodeGet;
            public const int CodeBase_SetShippingType = CodeBase_ShippingType + CodeSet;
            public const int CodeBase_DeleteShippingType = CodeBase_ShippingType + CodeDelete;
            public const int CodeBase_GetPaymentType = CodeBase_PaymentType + CodeGet;
            public const int CodeBase_GetAdvancedTax = CodeBase_AdvancedTax + CodeGet;
            public const int CodeBase_SetAdvancedTax = CodeBase_AdvancedTax + CodeSet;
            public const int CodeBase_DeleteAdvancedTax = CodeBase_AdvancedTax + CodeDelete;
            public const int CodeBase_GetSalesRep = CodeBase_SalesRep + CodeGet;
            public const int CodeBase_SetSalesRep = CodeBase_SalesRep + CodeSet;
            public const int CodeBase_DeleteSalesRep = CodeBase_SalesRep + CodeDelete;
            public const int CodeBase_GetProgressState = CodeBase_ProgressState + CodeGet;
            public const int CodeBase_GetTaxRate = CodeBase_TaxRate + CodeGet;
            /// <summary>
            /// Image list sums are 21001 and 21000 and 21002; ImagesListServices uses the write and
            /// delete sums directly, with no step.
            /// </summary>
            public const int CodeBase_SetImagesList = CodeBase_ImagesList + CodeSet;
            public const int CodeBase_GetImagesList = CodeBase_ImagesList + CodeGet;
            public const int CodeBase_DeleteImagesList = CodeBase_ImagesList + CodeDelete;
            public const int CodeBase_GetOptionValues = CodeBase_OptionValues + CodeGet;
            public const int CodeBase_GetOptionTypes = CodeBase_OptionTypes + CodeGet;
            public const int CodeBase_GetProgressStateLog = CodeBase_ProgressStateLog + CodeGet;
            public const int CodeBase_GetCategory = CodeBase_ProductCategory + CodeGet;
            public const int CodeBase_SetCategory = CodeBase_ProductCategory + CodeSet;
            public const int CodeBase_DeleteCategory = CodeBase_ProductCategory + CodeDelete;
            public const int CodeBase_GetAccessRights = CodeBase_AccessRights + CodeGet;
            public const int CodeBase_GetWebStat = CodeBase_WebStat + CodeGet;
            public const int CodeBase_SetProductWebBlock = CodeBase_ProductWebBlock + CodeSet;
            public const int CodeBase_SetProductOptProperties = CodeBase_ProductOptProperties + CodeSet;
            public const int CodeBase_GetCampaignTracking = CodeBase_CampaignTracking + CodeGet;
            /// <summary>
            /// The module read sum is 200300, while ModuleInfoServices.ModuleInfoGet adds step 10
            /// and so is 200310.
            /// </summary>
            public const int CodeBase_GetModuleInfo = CodeBase_Module + CodeGet;
            public const int CodeBase_GetQuotation = CodeBase_Quotation + CodeGet;
            public const int CodeBase_DeleteQuotation = CodeBase_Quotation + CodeDelete;
            public const int CodeBase_SetProductRemoteURL = CodeBase_ProductRemoteURL + CodeSet;
            public const int CodeBase_SetProductBundle = CodeBase_ProductBundle + CodeSet;
            public const int CodeBase_GetProductBundle = CodeBase_ProductBundle + CodeGet;
            public const int CodeBase_SetDiscountRule = CodeBase_DiscountRule + CodeSet;
            public const int CodeBase_GetDiscountRule = CodeBase_DiscountRule + CodeGet;
            public const int CodeBase_DeleteDiscountRule = CodeBase_DiscountRule + CodeDelete;
            public const int CodeBase_SetProductPackaging = CodeBase_ProductPackaging + CodeSet;
            public const int CodeBase_DeleteProductPackaging = CodeBase_ProductPackaging + CodeDelete;
            /// <summary>
            /// Admin sums are 200401 for write and 200400 for read; the named admin operations in
            /// AdminServices all add a step of 10 or more on top.
            /// </summary>
            public const int CodeBase_SetAdmin = CodeBase_Admin + CodeSet;
            public const int CodeBase_GetAdmin = CodeBase_Admin + CodeGet;
        }

        /// <summary>
        /// Account identity reads come to 200010 for settings and 200020 for properties, both
        /// within the 200000 to 200099 block.
        /// </summary>
        public static class AccountIdentityServices
        {
            public const int AccountSettingGet = CodeBase.CodeBase_AccountIdentityServices + CodeBase.CodeGet + 10;
            public const int AccountPropertiesGet = CodeBase.CodeBase_AccountIdentityServices + CodeBase.CodeGet + 20;
        }

        /// <summary>
        /// In the admin block, writes and reads each count their own steps from 10 to 80, so a
        /// write and a read with the same step need not be related. For example, step 30 gives
        /// SetDataPlugInfos at 200431 and IsDecimalQtyEnabled at 200430, while GetDataPlugInfos
        /// uses step 20 and is 200420.
        /// </summary>
        public static class AdminServices
        {
            /// <summary>
            /// Worked value: 200400 + 1 + 10 = 200411. The matching status read,
            /// GetRestrictedAdminStatus, is 200410.
            /// </summary>
            public const int ActivateRestrictedAdmin = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 10;
            public const int DeactivateRestrictedAdmin = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 20;
            public const int SetDataPlugInfos = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 30;
            public const int AddToEmailQueue = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 40;
            /// <summary>
            /// The two stock switches for discount rules sit in the admin block, not the discount
            /// rule block, so they come to 200451 and 200461.
            /// </summary>
            public const int DiscountRuleEnableStockID = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 50;
            public const int DiscountRuleDisableStockID = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 60;
            public const int SetDataPlugOnlineInfos = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 70;
            /// <summary>
            /// The highest admin write is 200481; at most one more step, 90, fits before the block
            /// end at 200499.
            /// </summary>
            public const int FileImportFromStrBytes = CodeBase.CodeBase_Admin + CodeBase.CodeSet + 80;
            
            /// <summary>
            /// Admin reads come to 200410 through 200480, one step of ten apart in the order
            /// listed.
            /// </summary>
            public const int GetRestrictedAdminStatus = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 10;
            public const int GetDataPlugInfos = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 20;
            public const int IsDecimalQtyEnabled = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 30;
            public const int GetServerDate = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 40;
            public const int GetDataPlugOnlineInfos = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 50;
            public const int IsDynamicImagesEnabled = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 60;
            public const int GetTaskQueueInfos = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 70;
            public const int GetAppProperties = CodeBase.CodeBase_Admin + CodeBase.CodeGet + 80;
        }

        /// <summary>
        /// In the advanced tax block, a single read, its update and its delete share one step, so
        /// they differ only in the last digit. For example, TaxClassProduct_Get is 57010,
        /// TaxClassProduct_Update is 57011 and TaxClassProduct_Delete is 57012.
        /// </summary>
        public static class AdvancedTaxServices
        {
            public const int TaxClassProduct_Get = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 10;
            /// <summary>
            /// Each list read takes the step just after its single read, so TaxClassProduct_GetList
            /// is 57020 and has no write or delete at that step.
            /// </summary>
            public const int TaxClassProduct_GetList = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 20;
            public const int TaxClassUser_Get = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 30;
            public const int TaxClassUser_GetList = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 40;
            public const int TaxRate_Get = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 50;
            public const int TaxRate_GetList = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 60;
            public const int TaxRule_Get = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 70;
            public const int TaxRule_GetList = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 80;
            public const int TaxEngineMode_Get = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeGet + 90;

            public const int TaxClassProduct_Update = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeSet + 10;
            public const int TaxClassUser_Update = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeSet + 30;
            public const int TaxRate_Update = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeSet + 50;
            public const int TaxRule_Update = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeSet + 70;
            public const int TaxEngineMode_Update = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeSet + 110;

            /// <summary>
            /// Delete steps match the update steps of the same entity, giving 57012, 57032, 57052
            /// and 57072.
            /// </summary>
            public const int TaxClassProduct_Delete = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeDelete + 10;
            public const int TaxClassUser_Delete = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeDelete + 30;
            public const int TaxRate_Delete = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeDelete + 50;
            public const int TaxRule_Delete = CodeBase.CodeBase_AdvancedTax + CodeBase.CodeDelete + 70;
        }

        /// <summary>
        /// Both authentication codes use step 10 and differ only in the operation digit:
        /// ValnetiaAuthentication is a write at 10011 and WSAuthentication is a read at 10010.
        /// </summary>
        public static class AuthenticationService
        {
            public const int ValnetiaAuthentication = CodeBase.CodeBase_Authentication + CodeBase.CodeSet + 10;
            public const int WSAuthentication = CodeBase.CodeBase_Authentication + CodeBase.CodeGet + 10;
        }

        /// <summary>
        /// Campaign tracking has reads only: 54010 for one item and 54020 for a list.
        /// </summary>
        public static class CampaignTrackingServices
        {
            public const int CampaignTrackingGet = CodeBase.CodeBase_CampaignTracking + CodeBase.CodeGet + 10;
            public const int CampaignTrackingGetList = CodeBase.CodeBase_CampaignTracking + CodeBase.CodeGet + 20;
        }

        /// <summary>
        /// Catalog access types have no base of their own. They are built on the option types base,
        /// with steps 20 and 30, giving 32220 and 32230.
        /// </summary>
        public static class CatalogAccessTypeServices
        {
            public const int CatalogAccessTypeGet = CodeBase.CodeBase_OptionTypes + CodeBase.CodeGet + 20;
            public const int CatalogAccessTypeGetList = CodeBase.CodeBase_OptionTypes + CodeBase.CodeGet + 30;
        }

        /// <summary>
        /// Built on the option values base with step 20, giving 32120, inside the 100-wide option
        /// values block.
        /// </summary>
        public static class CatalogAccessValueServices
        {
            public const int CatalogAccessValueGet = CodeBase.CodeBase_OptionValues + CodeBase.CodeGet + 20;
        }

        /// <summary>
        /// Discount rule writes come to 35211 through 35261 in steps of ten, all inside the 35200
        /// to 35299 block.
        /// </summary>
        public static class DiscountRuleServices
        {
            public const int DiscountRuleLinkToProductPriceUpdate = CodeBase.CodeBase_DiscountRule + CodeBase.CodeSet + 10;
            public const int DiscountRuleCustomPriceUpdate = CodeBase.CodeBase_DiscountRule + CodeBase.CodeSet + 20;
            public const int DiscountRuleProductFamilyCustomPriceUpdate = CodeBase.CodeBase_DiscountRule + CodeBase.CodeSet + 30;
            public const int DiscountRuleUpdateComputeMode = CodeBase.CodeBase_DiscountRule + CodeBase.CodeSet + 40;
            public const int DiscountRuleProductFamilyUserUpdate = CodeBase.CodeBase_DiscountRule + CodeBase.CodeSet + 50;
            /// <summary>
            /// The highest discount rule write is 35261; later writes can use steps 70 to 90 only,
            /// up to 35291.
            /// </summary>
            public const int DiscountRuleImportFromStrBytes = CodeBase.CodeBase_DiscountRule + CodeBase.CodeSet + 60;

            /// <summary>
            /// With step 10 the discount rule delete comes to 35212, one above the first write, not
            /// the bare delete sum 35202.
            /// </summary>
            public const int DiscountRuleDelete = CodeBase.CodeBase_DiscountRule + CodeBase.CodeDelete + 10;
        }

        /// <summary>
        /// Image reads are 20010 and 20020, and the three imports are writes at 20011, 20021 and
        /// 20031.
        /// </summary>
        public static class ImageGalleryServices
        {
            public const int ImageGet = CodeBase.CodeBase_Image + CodeBase.CodeGet + 10;
            public const int ImageGetList = CodeBase.CodeBase_Image + CodeBase.CodeGet + 20;
            public const int ImageImport = CodeBase.CodeBase_Image + CodeBase.CodeSet + 10;
            public const int ImageImportFromStrBytes = CodeBase.CodeBase_Image + CodeBase.CodeSet + 20;
            public const int ImageImportFromUrl = CodeBase.CodeBase_Image + CodeBase.CodeSet + 30;

            /// <summary>
            /// With no step, this equals the bare image delete sum, 20002.
            /// </summary>
            public const int ImageDelete = CodeBase.CodeBase_Image + CodeBase.CodeDelete;
        }

        /// <summary>
        /// Both codes use no step, so they are the bare write and delete sums of the image list
        /// block: 21001 and 21002.
        /// </summary>
        public static class ImagesListServices
        {
            public const int ImagesListAdd = CodeBase.CodeBase_ImagesList + CodeBase.CodeSet;
            public const int ImagesListDelete = CodeBase.CodeBase_ImagesList + CodeBase.CodeDelete;
        }

        /// <summary>
        /// Step 10 on the mobile properties base gives 200110.
        /// </summary>
        public static class MobilePropertiesServices
        {
            public const int MobilePropertiesGetLogoUrl = CodeBase.CodeBase_MobileProperties + CodeBase.CodeGet + 10;
        }

        /// <summary>
        /// Step 10 on the module base gives 200310.
        /// </summary>
        public static class ModuleInfoServices
        {
            public const int ModuleInfoGet = CodeBase.CodeBase_Module + CodeBase.CodeGet + 10;
        }

        /// <summary>
        /// Option type reads are 32210, 32220 and 32230, inside the 100-wide option types block.
        /// </summary>
        public static class OptionTypesServices
        {
            public const int OptionTypesGet = CodeBase.CodeBase_OptionTypes + CodeBase.CodeGet + 10;
            public const int OptionTypesGetDetail = CodeBase.CodeBase_OptionTypes + CodeBase.CodeGet + 20;
            public const int OptionTypesGetList = CodeBase.CodeBase_OptionTypes + CodeBase.CodeGet + 30;
        }

        /// <summary>
        /// Step 10 on the option values base gives 32110.
        /// </summary>
        public static class OptionValuesServices
        {
            public const int OptionValuesGet = CodeBase.CodeBase_OptionValues + CodeBase.CodeGet + 10;
        }

        /// <summary>
        /// Order writes start at step 20, so the first is OrderUpdateTracking at 60021, and run to
        /// OrderUpdateValidation at 60081.
        /// </summary>
        public static class OrderServices
        {
            public const int OrderUpdateTracking = CodeBase.CodeBase_Order + CodeBase.CodeSet + 20;
            public const int OrderUpdateLogisticsServiceProvider = CodeBase.CodeBase_Order + CodeBase.CodeSet + 30;
            public const int OrderUpdatePaymentStatus = CodeBase.CodeBase_Order + CodeBase.CodeSet + 40;
            public const int OrderAdd = CodeBase.CodeBase_Order + CodeBase.CodeSet + 50;
            public const int OrderRequestPayment = CodeBase.CodeBase_Order + CodeBase.CodeSet + 60;
            public const int OrderUpdateTransportInfo = CodeBase.CodeBase_Order + CodeBase.CodeSet + 70;
            public const int OrderUpdateValidation = CodeBase.CodeBase_Order + CodeBase.CodeSet + 80;

            /// <summary>
            /// With no step, the order delete is the bare sum 60002.
            /// </summary>
            public const int OrderDelete = CodeBase.CodeBase_Order + CodeBase.CodeDelete;

            /// <summary>
            /// Order reads run from step 10 to step 180, giving 60010 through 60180 one step apart
            /// as listed.
            /// </summary>
            public const int OrderGet = CodeBase.CodeBase_Order + CodeBase.CodeGet + 10;
            public const int OrderGetDetails = CodeBase.CodeBase_Order + CodeBase.CodeGet + 20;
            public const int OrderGetListFromDate = CodeBase.CodeBase_Order + CodeBase.CodeGet + 30;
            public const int OrderGetListFromPaymentStatusDate = CodeBase.CodeBase_Order + CodeBase.CodeGet + 40;
            public const int OrderGetListFromLogitisticDate = CodeBase.CodeBase_Order + CodeBase.CodeGet + 50;
            public const int OrderCount = CodeBase.CodeBase_Order + CodeBase.CodeGet + 60;
            public const int OrderGetSummaryList = CodeBase.CodeBase_Order + CodeBase.CodeGet + 70;
            /// <summary>
            /// The sales summaries are read codes from 60080 to 60150, each with its own step; no
            /// write shares these steps.
            /// </summary>
            public const int OrderGetMonthlySales = CodeBase.CodeBase_Order + CodeBase.CodeGet + 80;
            public const int OrderGetWeeklySales = CodeBase.CodeBase_Order + CodeBase.CodeGet + 90;
            public const int OrderGetMonthlySalesByCountry = CodeBase.CodeBase_Order + CodeBase.CodeGet + 100;
            public const int OrderGetMonthlySalesByRegion = CodeBase.CodeBase_Order + CodeBase.CodeGet + 110;
            public const int OrderGetMonthlySalesBySource = CodeBase.CodeBase_Order + CodeBase.CodeGet + 120;
            public const int OrderGetMonthlySalesByCampaign = CodeBase.CodeBase_Order + CodeBase.CodeGet + 130;
            public const int OrderGetMonthlySalesByPaymentProcessor = CodeBase.CodeBase_Order + CodeBase.CodeGet + 140;
            public const int OrderGetMonthlySalesByPaymentStatus = CodeBase.CodeBase_Order + CodeBase.CodeGet + 150;
            public const int OrderGetMoreDetails = CodeBase.CodeBase_Order + CodeBase.CodeGet + 160;
            public const int OrderGetManuallyConfirmed = CodeBase.CodeBase_Order + CodeBase.CodeGet + 170;
            public const int OrderGetBySourceID = CodeBase.CodeBase_Order + CodeBase.CodeGet + 180;
        }

        /// <summary>
        /// The second generation of order codes starts above the steps used by OrderServices. Its
        /// write uses step 100 (60101), above the first generation's highest write step of 80. Its
        /// reads use steps 200 to 230 (60200 to 60230), above the highest first-generation read
        /// step of 180, so the two sets do not overlap.
        /// </summary>
        public static class OrderV2Services
        {
            public const int Order_Add = CodeBase.CodeBase_Order + CodeBase.CodeSet + 100;
            public const int Order_Get = CodeBase.CodeBase_Order + CodeBase.CodeGet + 200;
            public const int Order_GetDetails = CodeBase.CodeBase_Order + CodeBase.CodeGet + 210;
            public const int Order_GetMoreDetails = CodeBase.CodeBase_Order + CodeBase.CodeGet + 220;
            public const int Order_GetBySourceID = CodeBase.CodeBase_Order + CodeBase.CodeGet + 230;
        }

        /// <summary>
        /// Payment types have reads only, at 56010 and 56020.
        /// </summary>
        public static class PaymentTypeServices
        {
            public const int PaymentTypeGet = CodeBase.CodeBase_PaymentType + CodeBase.CodeGet + 10;
            public const int PaymentTypeGetList = CodeBase.CodeBase_PaymentType + CodeBase.CodeGet + 20;
        }

        /// <summary>
        /// The second-generation bundle codes use step 20, giving 35120 for the read and 35121 for
        /// the write, above the first generation's step 10.
        /// </summary>
        public static class ProductBundleV2Services
        {
            public const int Product_GetBundledItems = CodeBase.CodeBase_ProductBundle + CodeBase.CodeGet + 20;
            public const int Product_UpdateBundledItems = CodeBase.CodeBase_ProductBundle + CodeBase.CodeSet + 20;
        }

        /// <summary>
        /// The first-generation bundle codes use step 10: the read is 35110 and the update is
        /// 35111.
        /// </summary>
        public static class ProductBundleServices
        {
            public const int ProductGetBundledItems = CodeBase.CodeBase_ProductBundle + CodeBase.CodeGet + 10;
            public const int ProductUpdateBundledItems = CodeBase.CodeBase_ProductBundle + CodeBase.CodeSet + 10;
        }

        /// <summary>
        /// Category reads are 50010 for one category and 50020 for the tree collection.
        /// </summary>
        public static class ProductCategoryServices
        {
            public const int ProductCategoryGet = CodeBase.CodeBase_ProductCategory + CodeBase.CodeGet + 10;
            public const int ProductCategoryGetTreeCollection = CodeBase.CodeBase_ProductCategory + CodeBase.CodeGet + 20;
        }

        /// <summary>
        /// Characteristic codes come to 31011 and 31021 for writes, 31010 for the read and 31012
        /// for deleting all, so each single set, get and delete uses step 10.
        /// </summary>
        public static class ProductCharacteristicsServices
        {
            public const int SetCharacteristicsProduct = CodeBase.CodeBase_CharacteristicsProduct + CodeBase.CodeSet + 10;
            public const int SetCharacteristicsBatch = CodeBase.CodeBase_CharacteristicsProduct + CodeBase.CodeSet + 20;
            public const int GetCharacteristicsProduct = CodeBase.CodeBase_CharacteristicsProduct + CodeBase.CodeGet + 10;
            public const int ProductDeleteAllCharacteristics = CodeBase.CodeBase_CharacteristicsProduct + CodeBase.CodeDelete + 10;
        }

        /// <summary>
        /// Step 10 on the optional properties base gives the one write code, 34011.
        /// </summary>
        public static class ProductOptPropertiesService
        {
            public const int ProductOptionLayoutUpdate = CodeBase.CodeBase_ProductOptProperties + CodeBase.CodeSet + 10;
        }

        /// <summary>
        /// The second-generation packaging writes use steps 40 and 50, giving 35341 and 35351.
        /// </summary>
        public static class ProductPackagingV2Services
        {
            public const int Product_UpdatePackaging = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeSet + 40;
            public const int Product_UpdateUserPricePerPackaging = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeSet + 50;
        }

        /// <summary>
        /// First-generation packaging writes come to 35311, 35321 and 35331, and the deletes to
        /// 35312 and 35322. Each update and its delete use the same step, one apart in the last
        /// digit.
        /// </summary>
        public static class ProductPackagingServices
        {
            public const int ProductUpdatePackaging = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeSet + 10;
            public const int ProductUpdateUserPricePerPackaging = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeSet + 20;

            public const int ProductDeletePackaging = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeDelete + 10;
            public const int ProductDeleteUserPackagingPrices = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeDelete + 20;

            public const int ProductUpdatePackagingOptions = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeSet + 30;
            /// <summary>
            /// These two use the same base, digit and step as the members of
            /// ProductPackagingV2Services, so they also equal 35341 and 35351.
            /// </summary>
            public const int ProductUpdatePackagingV2 = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeSet + 40;
            public const int ProductUpdateUserPricePerPackagingV2 = CodeBase.CodeBase_ProductPackaging + CodeBase.CodeSet + 50;
        }

        /// <summary>
        /// Step 10 on the remote URL base gives 35011.
        /// </summary>
        public static class ProductRemoteURLServices
        {
            public const int ProductRemoteURLUpdate = CodeBase.CodeBase_ProductRemoteURL + CodeBase.CodeSet + 10;
        }

        /// <summary>
        /// For most product fields, the read and the update use the same step and differ only in
        /// the last digit. For example, step 140 gives ProductGetLanguage at 30140 and
        /// ProductUpdateLanguage at 30141. The product block is 1000 wide, so steps can run up to
        /// 990 before they reach the characteristics base at 31000.
        /// </summary>
        public static class ProductServices
        {
            /// <summary>
            /// Add and update take steps 10 and 20, giving 30011 and 30021, while the only read
            /// among them, ProductGet, is 30020.
            /// </summary>
            public const int ProductAdd = CodeBase.CodeBase_Product + CodeBase.CodeSet + 10;
            public const int ProductUpdate = CodeBase.CodeBase_Product + CodeBase.CodeSet + 20;
            public const int ProductGet = CodeBase.CodeBase_Product + CodeBase.CodeGet + 20;
            public const int ProductV2Add = CodeBase.CodeBase_Product + CodeBase.CodeSet + 30;
            public const int ProductImport = CodeBase.CodeBase_Product + CodeBase.CodeSet + 40;
            public const int ProductUpdateBrand = CodeBase.CodeBase_Product + CodeBase.CodeSet + 50;
            public const int ProductGetBrand = CodeBase.CodeBase_Product + CodeBase.CodeGet + 50;
            public const int ProductUpdateTaxRate = CodeBase.CodeBase_Product + CodeBase.CodeSet + 60;
            public const int ProductGetTaxRate = CodeBase.CodeBase_Product + CodeBase.CodeGet + 60;
            public const int ProductGetPrice = CodeBase.CodeBase_Product + CodeBase.CodeGet + 70;
            public const int ProductUpdatePrice = CodeBase.CodeBase_Product + CodeBase.CodeSet + 70;
            /// <summary>
            /// The numbered price codes do not follow their numbers in step order. Price2 uses step
            /// 80, Price4 step 90, Price1 step 100 and Price3 step 110, so for example
            /// ProductUpdatePrice1 is 30101.
            /// </summary>
            public const int ProductUpdatePrice2 = CodeBase.CodeBase_Product + CodeBase.CodeSet + 80;
            public const int ProductGetPrice2 = CodeBase.CodeBase_Product + CodeBase.CodeGet + 80;
            public const int ProductUpdatePrice4 = CodeBase.CodeBase_Product + CodeBase.CodeSet + 90;
            public const int ProductGetPrice4 = CodeBase.CodeBase_Product + CodeBase.CodeGet + 90;
            public const int ProductGetPrice1 = CodeBase.CodeBase_Product + CodeBase.CodeGet + 100;
            public const int ProductUpdatePrice1 = CodeBase.CodeBase_Product + CodeBase.CodeSet + 100;
            public const int ProductGetPrice3 = CodeBase.CodeBase_Product + CodeBase.CodeGet + 110;
            public const int ProductUpdatePrice3 = CodeBase.CodeBase_Product + CodeBase.CodeSet + 110;
            public const int ProductUpdateAllPrices = CodeBase.CodeBase_Product + CodeBase.CodeSet + 130;
            public const int ProductGetAllPrices = CodeBase.CodeBase_Product + CodeBase.CodeGet + 130;
            public const int ProductUpdateLanguage = CodeBase.CodeBase_Product + CodeBase.CodeSet + 140;
            public const int ProductGetLanguage = CodeBase.CodeBase_Product + CodeBase.CodeGet + 140;
            public const int ProductGetName = CodeBase.CodeBase_Product + CodeBase.CodeGet + 150;
            public const int ProductUpdateName = CodeBase.CodeBase_Product + CodeBase.CodeSet + 150;
            public const int ProductGetItemInStock = CodeBase.CodeBase_Product + CodeBase.CodeGet + 160;
            public const int ProductUpdateItemInStock = CodeBase.CodeBase_Product + CodeBase.CodeSet + 160;
            public const int ProductUpdateDescriptions = CodeBase.CodeBase_Product + CodeBase.CodeSet + 170;
            public const int ProductGetDescriptions = CodeBase.CodeBase_Product + CodeBase.CodeGet + 170;
            public const int ProductUpdateImagesFileName = CodeBase.CodeBase_Product + CodeBase.CodeSet + 180;
            public const int ProductGetImageFilesName = CodeBase.CodeBase_Product + CodeBase.CodeGet + 180;
            public const int ProductUpdateEcoTaxTI = CodeBase.CodeBase_Product + CodeBase.CodeSet + 190;
            public const int ProductGetEcoTaxTI = CodeBase.CodeBase_Product + CodeBase.CodeGet + 190;
            public const int ProductUpdateQuantityInStock = CodeBase.CodeBase_Product + CodeBase.CodeSet + 200;
            public const int ProductGetQuantityInStock = CodeBase.CodeBase_Product + CodeBase.CodeGet + 200;
            public const int ProductUpdateHandling = CodeBase.CodeBase_Product + CodeBase.CodeSet + 210;
            public const int ProductGetHandling = CodeBase.CodeBase_Product + CodeBase.CodeGet + 210;
            public const int ProductUpdateAvailability = CodeBase.CodeBase_Product + CodeBase.CodeSet + 220;
            public const int ProductGetAvailability = CodeBase.CodeBase_Product + CodeBase.CodeGet + 220;
            public const int ProductUpdateSEOProperties = CodeBase.CodeBase_Product + CodeBase.CodeSet + 230;
            public const int ProductGetSEOProperties = CodeBase.CodeBase_Product + CodeBase.CodeGet + 230;
            public const int ProductUpdateWeightAndDimensions = CodeBase.CodeBase_Product + CodeBase.CodeSet + 240;
            public const int ProductGetWeightAndDimensions = CodeBase.CodeBase_Product + CodeBase.CodeGet + 240;
            public const int ProductUpdateQuantityReorder = CodeBase.CodeBase_Product + CodeBase.CodeSet + 250;
            public const int ProductGetQuantityReorder = CodeBase.CodeBase_Product + CodeBase.CodeGet + 250;
            public const int ProductUpdateDiscountPrice = CodeBase.CodeBase_Product + CodeBase.CodeSet + 260;
            public const int ProductGetDiscountPrice = CodeBase.CodeBase_Product + CodeBase.CodeGet + 260;
            public const int ProductUpdateDiscountGridCode = CodeBase.CodeBase_Product + CodeBase.CodeSet + 270;
            public const int ProductGetDiscountGridCode = CodeBase.CodeBase_Product + CodeBase.CodeGet + 270;
            public const int ProductUpdateShipPrice = CodeBase.CodeBase_Product + CodeBase.CodeSet + 280;
            public const int ProductGetShipPrice = CodeBase.CodeBase_Product + CodeBase.CodeGet + 280;
            public const int ProductUpdateCategories = CodeBase.CodeBase_Product + CodeBase.CodeSet + 290;
            public const int ProductGetCategories = CodeBase.CodeBase_Product + CodeBase.CodeGet + 290;
            public const int ProductUpdateItemCode = CodeBase.CodeBase_Product + CodeBase.CodeSet + 300;
            public const int ProductGetItemCode = CodeBase.CodeBase_Product + CodeBase.CodeGet + 300;
            /// <summary>
            /// Step 310 gives the list read 30310; no write is built with this step.
            /// </summary>
            public const int ProductGetList = CodeBase.CodeBase_Product + CodeBase.CodeGet + 310;
            public const int ProductUpdateEANCode = CodeBase.CodeBase_Product + CodeBase.CodeSet + 320;
            public const int ProductGetEANCode = CodeBase.CodeBase_Product + CodeBase.CodeGet + 320;
            public const int ProductUpdateItemCondition = CodeBase.CodeBase_Product + CodeBase.CodeSet + 330;
            public const int ProductGetItemCondition = CodeBase.CodeBase_Product + CodeBase.CodeGet + 330;
            public const int ProductUpdateGuarantee = CodeBase.CodeBase_Product + CodeBase.CodeSet + 340;
            public const int ProductGetGuarantee = CodeBase.CodeBase_Product + CodeBase.CodeGet + 340;
            public const int ProductUpdateUnitsForSale = CodeBase.CodeBase_Product + CodeBase.CodeSet + 350;
            public const int ProductGetUnitsForSale = CodeBase.CodeBase_Product + CodeBase.CodeGet + 350;
            public const int ProductUpdateCost = CodeBase.CodeBase_Product + CodeBase.CodeSet + 360;
            public const int ProductGetCost = CodeBase.CodeBase_Product + CodeBase.CodeGet + 360;
            /// <summary>
            /// From step 370 on, reads and writes at the same step name different things. Step 370
            /// gives ProductCount at 30370 but ProductUpdateItemStockList at 30371.
            /// </summary>
            public const int ProductCount = CodeBase.CodeBase_Product + CodeBase.CodeGet + 370;
            public const int ProductGetAdditionalImageList = CodeBase.CodeBase_Product + CodeBase.CodeGet + 380;
            public const int ProductCountPerLanguage = CodeBase.CodeBase_Product + CodeBase.CodeGet + 390;
            public const int ProductIsItemSKUDuplicated = CodeBase.CodeBase_Product + CodeBase.CodeGet + 400;
            public const int ProductGetRelatedItems = CodeBase.CodeBase_Product + CodeBase.CodeGet + 410;
            /// <summary>
            /// Product writes from step 370 to 440 come to 30371 through 30441, each one step after
            /// the last.
            /// </summary>
            public const int ProductUpdateItemStockList = CodeBase.CodeBase_Product + CodeBase.CodeSet + 370;
            public const int ProductUpdateAttributes = CodeBase.CodeBase_Product + CodeBase.CodeSet + 380;
            public const int ProductAddCrossSellItem = CodeBase.CodeBase_Product + CodeBase.CodeSet + 390;
            public const int ProductAddUpSellItem = CodeBase.CodeBase_Product + CodeBase.CodeSet + 400;
            public const int ProductDuplicate = CodeBase.CodeBase_Product + CodeBase.CodeSet + 410;
            public const int ProductV2Import = CodeBase.CodeBase_Product + CodeBase.CodeSet + 420;
            public const int ProductAddLinkedItem = CodeBase.CodeBase_Product + CodeBase.CodeSet + 430;
            public const int ProductResetFields = CodeBase.CodeBase_Product + CodeBase.CodeSet + 440;

            /// <summary>
            /// Product deletes come to 30002 with no step, then 30012 through 30092 in steps of
            /// ten.
            /// </summary>
            public const int ProductDelete = CodeBase.CodeBase_Product + CodeBase.CodeDelete;
            public const int ProductDeleteCrossSellItem = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 10;
            public const int ProductDeleteUpSellItem = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 20;
            public const int ProductDeleteAllCrossSellItems = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 30;
            public const int ProductDeleteAllUpSellItems = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 40;
            public const int ProductDeleteLinkedItem = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 50;
            public const int ProductDeleteAllLinkedItems = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 60;
            public const int ProductDeleteAllRelatedItemOf = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 70;
            public const int ProductDeleteAllLowerEndItems = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 80;
            public const int ProductDeleteAllLinkedToItems = CodeBase.CodeBase_Product + CodeBase.CodeDelete + 90;
        }

        /// <summary>
        /// The second-generation product writes use steps 440 to 500, ending with
        /// Product_BatchImport at 30000 + 1 + 500 = 30501; the read uses step 390, giving 30390.
        /// </summary>
        public static class ProductV2Services
        {
            public const int Product_Add = CodeBase.CodeBase_Product + CodeBase.CodeSet + 440;
            public const int Product_Import = CodeBase.CodeBase_Product + CodeBase.CodeSet + 450;
            public const int Product_Duplicate = CodeBase.CodeBase_Product + CodeBase.CodeSet + 460;
            public const int Product_Update = CodeBase.CodeBase_Product + CodeBase.CodeSet + 470;
            public const int Product_AddLinkedItem = CodeBase.CodeBase_Product + CodeBase.CodeSet + 480;
            public const int Product_AddWithSharedStock = CodeBase.CodeBase_Product + CodeBase.CodeSet + 490;
            public const int Product_BatchImport = CodeBase.CodeBase_Product + CodeBase.CodeSet + 500;
            public const int Product_Get = CodeBase.CodeBase_Product + CodeBase.CodeGet + 390;
        }

        /// <summary>
        /// Step 20 on the web block base gives 33021.
        /// </summary>
        public static class ProductWebBlockServices
        {
            public const int ProductWebBlockUpdate = CodeBase.CodeBase_ProductWebBlock + CodeBase.CodeSet + 20;
        }

        /// <summary>
        /// Progress state log reads are 62310 and 62320.
        /// </summary>
        public static class ProgressStateLogServices
        {
            public const int GetOrderProgressStateLogs = CodeBase.CodeBase_ProgressStateLog + CodeBase.CodeGet + 10;
            public const int GetUpdatedOrderList = CodeBase.CodeBase_ProgressStateLog + CodeBase.CodeGet + 20;
        }

        /// <summary>
        /// Progress state reads are 55010 for one state and 55020 for the list.
        /// </summary>
        public static class ProgressStateServices
        {
            public const int ProgressStateGet = CodeBase.CodeBase_ProgressState + CodeBase.CodeGet + 10;
            public const int ProgressStateGetList = CodeBase.CodeBase_ProgressState + CodeBase.CodeGet + 20;
        }

        /// <summary>
        /// The quotation delete has no step and so is 61002; the reads run from 61010 to 61060.
        /// </summary>
        public static class QuotationServices
        {
            public const int QuotationDelete = CodeBase.CodeBase_Quotation + CodeBase.CodeDelete;
            public const int QuotationGet = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 10;
            public const int QuotationGetDetails = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 20;
            public const int QuotationGetMoreDetails = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 30;
            public const int QuotationGetList = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 40;
            public const int QuotationCount = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 50;
            public const int QuotationGetSummaryList = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 60;
        }

        /// <summary>
        /// The second-generation quotation reads use steps 100 to 120, giving 61100 to 61120, above
        /// the first generation's highest quotation step of 60.
        /// </summary>
        public static class QuotationV2Services
        {
            public const int Quotation_Get = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 100;
            public const int Quotation_GetDetails = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 110;
            public const int Quotation_GetMoreDetails = CodeBase.CodeBase_Quotation + CodeBase.CodeGet + 120;
        }

        /// <summary>
        /// Sales rep codes: the delete is 52002, the reads are 52010 and 52020, and add, import and
        /// update are 52011, 52021 and 52031.
        /// </summary>
        public static class SalesRepServices
        {
            public const int SalesRepDelete = CodeBase.CodeBase_SalesRep + CodeBase.CodeDelete;
            public const int SalesRepGet = CodeBase.CodeBase_SalesRep + CodeBase.CodeGet + 10;
            public const int SalesRepGetList = CodeBase.CodeBase_SalesRep + CodeBase.CodeGet + 20;
            public const int SalesRepAdd = CodeBase.CodeBase_SalesRep + CodeBase.CodeSet + 10;
            public const int SalesRepImport = CodeBase.CodeBase_SalesRep + CodeBase.CodeSet + 20;
            public const int SalesRepUpdate = CodeBase.CodeBase_SalesRep + CodeBase.CodeSet + 30;
        }

        /// <summary>
        /// Shipping type reads are 51010 and 51020, and the writes are 51011, 51021 and 51031.
        /// </summary>
        public static class ShippingTypeServices
        {
            public const int ShippingTypeGet = CodeBase.CodeBase_ShippingType + CodeBase.CodeGet + 10;
            public const int ShippingTypeGetList = CodeBase.CodeBase_ShippingType + CodeBase.CodeGet + 20;
            public const int ShippingTypeAdd = CodeBase.CodeBase_ShippingType + CodeBase.CodeSet + 10;
            public const int ShippingTypeUpdate = CodeBase.CodeBase_ShippingType + CodeBase.CodeSet + 20;
            public const int ShippingTypeImport = CodeBase.CodeBase_ShippingType + CodeBase.CodeSet + 30;

            /// <summary>
            /// Unlike the order and sales rep deletes, this delete adds step 10, so it is 51012,
            /// not 51002.
            /// </summary>
            public const int ShippingTypeDelete = CodeBase.CodeBase_ShippingType + CodeBase.CodeDelete + 10;
        }

        /// <summary>
        /// Step 10 on the tax rate base gives 53010, separate from the advanced tax block at 57000.
        /// </summary>
        public static class TaxRateServices
        {
            public const int TaxRateGetList = CodeBase.CodeBase_TaxRate + CodeBase.CodeGet + 10;
        }

        /// <summary>
        /// Add is a write at step 10 (40011), and the single user read is also at step 10 (40010).
        /// From step 40 on, each field's read and update share a step, such as 40040 and 40041 for
        /// the billing address.
        /// </summary>
        public static class UserServices
        {
            public const int UserAdd = CodeBase.CodeBase_Users + CodeBase.CodeSet + 10;
            public const int UserGet = CodeBase.CodeBase_Users + CodeBase.CodeGet + 10;
            public const int UserUpdate = CodeBase.CodeBase_Users + CodeBase.CodeSet + 20;
            public const int UserImport = CodeBase.CodeBase_Users + CodeBase.CodeSet + 30;
            public const int UserGetBillingAddress = CodeBase.CodeBase_Users + CodeBase.CodeGet + 40;
            public const int UserUpdateBillingAddress = CodeBase.CodeBase_Users + CodeBase.CodeSet + 40;
            public const int UserGetShippingAddress = CodeBase.CodeBase_Users + CodeBase.CodeGet + 50;
            public const int UserUpdateShippingAddress = CodeBase.CodeBase_Users + CodeBase.CodeSet + 50;
            public const int UserGetShippingAddressLines = CodeBase.CodeBase_Users + CodeBase.CodeGet + 60;
            public const int UserUpdateShippingAddressLines = CodeBase.CodeBase_Users + CodeBase.CodeSet + 60;
            public const int UserUpdateFisrtName = CodeBase.CodeBase_Users + CodeBase.CodeSet + 70;
            public const int UserGetFisrtName = CodeBase.CodeBase_Users + CodeBase.CodeGet + 70;
            public const int UserUpdateLastName = CodeBase.CodeBase_Users + CodeBase.CodeSet + 80;
            public const int UserGetLastName = CodeBase.CodeBase_Users + CodeBase.CodeGet + 80;
            public const int UserUpdatePassword = CodeBase.CodeBase_Users + CodeBase.CodeSet + 90;
            public const int UserGetPassword = CodeBase.CodeBase_Users + CodeBase.CodeGet + 90;
            public const int UserUpdateCompanyName = CodeBase.CodeBase_Users + CodeBase.CodeSet + 100;
            public const int UserGetCompanyName = CodeBase.CodeBase_Users + CodeBase.CodeGet + 100;
            public const int UserUpdateCompanyVATNumber = CodeBase.CodeBase_Users + CodeBase.CodeSet + 110;
            public const int UserGetCompanyVATNumber = CodeBase.CodeBase_Users + CodeBase.CodeGet + 110;
            public const int UserUpdateCategories = CodeBase.CodeBase_Users + CodeBase.CodeSet + 120;
            public const int UserGetCategories = CodeBase.CodeBase_Users + CodeBase.CodeGet + 120;
            public const int UserUpdateLanguage = CodeBase.CodeBase_Users + CodeBase.CodeSet + 130;
            public const int UserGetLanguage = CodeBase.CodeBase_Users + CodeBase.CodeGet + 130;
            public const int UserUpdatePriceIndex = CodeBase.CodeBase_Users + CodeBase.CodeSet + 140;
            public const int UserGetPriceIndex = CodeBase.CodeBase_Users + CodeBase.CodeGet + 140;
            public const int UserUpdateCustomerAccount = CodeBase.CodeBase_Users + CodeBase.CodeSet + 150;
            public const int UserGetCustomerAccount = CodeBase.CodeBase_Users + CodeBase.CodeGet + 150;
            public const int UserUpdateSubscribeToNewletters = CodeBase.CodeBase_Users + CodeBase.CodeSet + 160;
            public const int UserGetSubscribeToNewletters = CodeBase.CodeBase_Users + CodeBase.CodeGet + 160;
            public const int UserUpdateEmail = CodeBase.CodeBase_Users + CodeBase.CodeSet + 170;
            public const int UserGetEmail = CodeBase.CodeBase_Users + CodeBase.CodeGet + 170;
            public const int UserUpdateSalesCodeRep = CodeBase.CodeBase_Users + CodeBase.CodeSet + 180;
            public const int UserGetSalesCodeRep = CodeBase.CodeBase_Users + CodeBase.CodeGet + 180;
            public const int UserUpdateBillingAddressLines = CodeBase.CodeBase_Users + CodeBase.CodeSet + 190;
            public const int UserGetBillingAddressLines = CodeBase.CodeBase_Users + CodeBase.CodeGet + 190;
            public const int UserGetDiscount = CodeBase.CodeBase_Users + CodeBase.CodeGet + 200;
            public const int UserUpdateDiscount = CodeBase.CodeBase_Users + CodeBase.CodeSet + 200;
            public const int UserGetDiscountGridCode = CodeBase.CodeBase_Users + CodeBase.CodeGet + 210;
            public const int UserUpdateDiscountGridCode = CodeBase.CodeBase_Users + CodeBase.CodeSet + 210;
            /// <summary>
            /// User deletes are 40012 and 40022, one step apart.
            /// </summary>
            public const int UserDelete = CodeBase.CodeBase_Users + CodeBase.CodeDelete + 10;
            public const int UserDeleteShippingAddress = CodeBase.CodeBase_Users + CodeBase.CodeDelete + 20;
            /// <summary>
            /// Step 220 gives the list read 40220; no write is built at this step.
            /// </summary>
            public const int UserGetList = CodeBase.CodeBase_Users + CodeBase.CodeGet + 220;
            public const int UserUpdateBirthDate = CodeBase.CodeBase_Users + CodeBase.CodeSet + 230;
            public const int UserGetBirthDate = CodeBase.CodeBase_Users + CodeBase.CodeGet + 230;
            public const int UserUpdateFiscalCode = CodeBase.CodeBase_Users + CodeBase.CodeSet + 240;
            public const int UserGetFiscalCode = CodeBase.CodeBase_Users + CodeBase.CodeGet + 240;
            /// <summary>
            /// This write and the read below share step 250, giving 40251 and 40250.
            /// </summary>
            public const int UserUpdateAdditionalShippingAddress = CodeBase.CodeBase_Users + CodeBase.CodeSet + 250;
            public const int UserGetShippingAddresses = CodeBase.CodeBase_Users + CodeBase.CodeGet + 250;
        }

        /// <summary>
        /// Web statistics reads are 170010 for monthly and 170020 for weekly visits.
        /// </summary>
        public static class WebStatServices
        {
            public const int WebStatGetMonthlyVisits = CodeBase.CodeBase_WebStat + CodeBase.CodeGet + 10;
            public const int WebStatGetWeeklyVisits = CodeBase.CodeBase_WebStat + CodeBase.CodeGet + 20; 
        }

        #endregion
    }

    /// <summary>
    /// From here on the classes sit directly in the namespace, outside IdentifierServices, and hold
    /// names instead of numbers. Several share a simple name with a nested class above, such as
    /// OrderServices. Inside IdentifierServices that simple name means the nested numeric class;
    /// elsewhere in this namespace it means the string class here. Code that needs the numbers from
    /// outside must write, for example, IdentifierServices.OrderServices.
    /// </summary>
    public static class ImageServices
    {
        /// <summary>
        /// The image names live in ImageServices, while the matching numeric codes live in
        /// IdentifierServices.ImageGalleryServices, so the two are not found under the same class
        /// name.
        /// </summary>
        public const string ImageImport = "ImageImport";
        public const string ImageImportFromStrBytes = "ImageImportFromStrBytes";
        public const string ImageImportFromUrl = "ImageImportFromUrl";
        public const string ImageDelete = "ImageDelete";
        public const string ImageGet = "ImageGet";
        public const string ImageGetList = "ImageGetList";
    }

    /// <summary>
    /// The add operation is named ImagesListImport here, while the numeric class names its write
    /// code ImagesListAdd. Matching by member name alone does not pair these two.
    /// </summary>
    public static class ImagesListServices
    {
        public const string ImagesListImport = "ImagesListImport";
        public const string ImagesListDelete = "ImagesListDelete";
    }

    public static class MobilePropertiesServices
    {
        public const string MobilePropertiesGetLogoUrl = "MobilePropertiesGetLogoUrl";
    }

    /// <summary>
    /// The string member is ModulesGet, while the numeric member in
    /// IdentifierServices.ModuleInfoServices is ModuleInfoGet.
    /// </summary>
    public static class ModuleInfoServices
    {
        public const string ModulesGet = "ModulesGet";
    }

    /// <summary>
    /// These three names match the member names of the numeric option type codes, but they are
    /// listed in a different order.
    /// </summary>
    public static class OptionTypesServices
    {
        public const string OptionTypesGet = "OptionTypesGet";
        public const string OptionTypesGetList = "OptionTypesGetList";
        public const string OptionTypesGetDetail = "OptionTypesGetDetail";
    }

    public static class OptionValuesServices
    {
        public const string OptionValuesGet = "OptionValuesGet";
    }

    /// <summary>
    /// Nothing shown maps a name here to a numeric code, and the two sets do not line up one to
    /// one. This class has one OrderGetList name, while the numeric OrderServices has three list
    /// reads, by date, by payment status date and by logistic date.
    /// </summary>
    public static class OrderServices
    {
        public const string OrderUpdateLogisticsServiceProvider = "OrderUpdateLogisticsServiceProvider";
        public const string OrderUpdateTracking = "OrderUpdateTracking";
        public const string OrderGet = "OrderGet";
        public const string OrderDelete = "OrderDelete";
        public const string OrderGetDetails = "OrderGetDetails";
        public const string OrderGetMoreDetails = "OrderGetMoreDetails";
        public const string OrderGetBySourceID = "OrderGetBySourceID";
        public const string OrderGetList = "OrderGetList";
        public const string OrderGetSummaryList = "OrderGetSummaryList";
        public const string OrderCount = "OrderCount";
        public const string OrderGetMonthlySales = "OrderGetMonthlySales";
        public const string OrderGetWeeklySales = "OrderGetWeeklySales";
        public const string OrderAdd = "OrderAdd";
        public const string OrderGetMonthlySalesByCountry = "OrderGetMonthlySalesByCountry";
        public const string OrderGetMonthlySalesByRegion = "OrderGetMonthlySalesByRegion";
        public const string OrderGetMonthlySalesBySource = "OrderGetMonthlySalesBySource";
        public const string OrderGetMonthlySalesByCampaign = "OrderGetMonthlySalesByCampaign";
        public const string OrderGetMonthlySalesByPaymentProcessor = "OrderGetMonthlySalesByPaymentProcessor";
        public const string OrderGetMonthlySalesByPaymentStatus = "OrderGetMonthlySalesByPaymentStatus";
        public const string OrderRequestPayment = "OrderRequestPayment";
        public const string OrderGetManuallyConfirmed = "OrderGetManuallyConfirmed";
        public const string OrderUpdateTransportInfo = "OrderUpdateTransportInfo";
        public const string OrderUpdateValidation = "OrderUpdateValidation";
    }

    /// <summary>
    /// Second-generation names put an underscore after the resource word, as Order_Get, in the same
    /// way as the numeric OrderV2Services members.
    /// </summary>
    public static class OrderV2Services
    {
        public const string Order_Get = "Order_Get";
        public const string Order_GetDetails = "Order_GetDetails";
        public const string Order_GetMoreDetails = "Order_GetMoreDetails";
        public const string Order_GetBySourceID = "Order_GetBySourceID";
        public const string Order_Add = "Order_Add";
        public const string Order_GetManuallyConfirmed = "Order_GetManuallyConfirmed";
    }

    public static class PaymentTypeServices
    {
        public const string PaymentTypeGet = "PaymentTypeGet";
        public const string PaymentTypeGetList = "PaymentTypeGetList";
    }

    /// <summary>
    /// First-generation bundle names, without the underscore used by ProductBundleV2Services below.
    /// </summary>
    public static class ProductBundleServices
    {
        public const string ProductGetBundledItems = "ProductGetBundledItems";
        public const string ProductUpdateBundledItems = "ProductUpdateBundledItems";
    }

    public static class ProductBundleV2Services
    {
        public const string Product_GetBundledItems = "Product_GetBundledItems";
        public const string Product_UpdateBundledItems = "Product_UpdateBundledItems";
    }

    public static class ProductCategoryServices
    {
        public const string ProductCategoryGet = "ProductCategoryGet";
        public const string ProductCategoryGetTreeCollection = "ProductCategoryGetTreeCollection";
    }

    /// <summary>
    /// These names use Update, BatchUpdate and Get, while the numeric characteristics class names
    /// its codes SetCharacteristicsProduct, SetCharacteristicsBatch and GetCharacteristicsProduct.
    /// </summary>
    public static class ProductCharacteristicsServices
    {
        public const string ProductCharacteristicsUpdate = "ProductCharacteristicsUpdate";
        public const string ProductCharacteristicsBatchUpdate = "ProductCharacteristicsBatchUpdate";
        public const string ProductCharacteristicsGet = "ProductCharacteristicsGet";
        public const string ProductDeleteAllCharacteristics = "ProductDeleteAllCharacteristics";
    }

    public static class ProductOptPropertiesService
    {
        public const string ProductOptionLayoutUpdate = "ProductOptionLayoutUpdate";
    }

    /// <summary>
    /// Five first-generation packaging names; the second-generation update names are kept in
    /// ProductPackagingV2Services, not here.
    /// </summary>
    public static class ProductPackagingServices
    {
        public const string ProductUpdatePackaging = "ProductUpdatePackaging";
        public const string ProductUpdateUserPricePerPackaging = "ProductUpdateUserPricePerPackaging";
        public const string ProductDeletePackaging = "ProductDeletePackaging";
        public const string ProductDeleteUserPackagingPrices = "ProductDeleteUserPackagingPrices";
        public const string ProductUpdatePackagingOptions = "ProductUpdatePackagingOptions";
    }

    public static class ProductPackagingV2Services
    {
        public const string Product_UpdatePackaging = "Product_UpdatePackaging";
        public const string Product_UpdateUserPricePerPackaging = "Product_UpdateUserPricePerPackaging";
    }

    /// <summary>
    /// The one remote URL name has the same text as the numeric member
    /// IdentifierServices.ProductRemoteURLServices.ProductRemoteURLUpdate.
    /// </summary>
    public static class ProductRemoteURLServices
    {
        public const string ProductRemoteURLUpdate = "ProductRemoteURLUpdate";
    }

}
