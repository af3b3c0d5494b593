/*
 * Builds a registry of remote web methods, keyed by method name, and sends calls to them as HTTP
 * form posts. During static initialization, Init runs a chain of Init helpers. Each helper creates
 * WebPropertyInfos objects, pairs each one with a URL from ContextUrl.Url, and stores the
 * resulting WebMethodInfo under its name. Callers look entries up through GetWebMethodInfo, GetURL
 * or CallWebMethodService. The static CallMethodService posts the app id, token, method name and
 * XML data, and Deserialize turns the reply into the requested ResultService type. Each call also
 * feeds a shared TimeCounter, whose average sets the sleep delay that later calls pay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Network.HTTPTransport.Utils;
using Ox.Sys.OxSecurity;
using Ox.ProxyApplicationServices.Resources;
using System.Threading;

namespace Ox.ProxyApplicationServices.Configuration
{
    /// <summary>
    /// All members are static, so the method table, the property info fields and the throttling
    /// counters exist once per application domain and are shared by every caller in it. The type
    /// initializer runs once, before first use. If any helper or ContextUrl.Url call throws during
    /// that run, every later access to the class fails with a type initialization error.
    /// </summary>
    internal static class InnerURLServices
    {
        #region static hashtable
        /// <summary>
        /// Static field initializers run in textual order. Init() therefore runs before _Counter,
        /// _Delay and _CountEvaluation at the bottom of the class are set, and it fills the _P_
        /// fields declared below. Those _P_ fields must keep having no initializers, or the
        /// initializer would run after Init() and overwrite the value it set. Any exception thrown
        /// inside Init(), such as a duplicate key, makes the whole class unusable through a type
        /// initialization failure.
        /// </summary>
        private static System.Collections.Hashtable _WebMethods = System.Collections.Hashtable.Synchronized(Init());
        #endregion

        #region static init
        /// <summary>
        /// The restricted-mode property info is an int with default 0. It is shared by most admin
        /// entries, and the two stock-ID entries and the task queue entry reuse fields set by
        /// InitDiscountRulePropertiesService.
        /// </summary>
        private static void InitAdminServices(Hashtable methods)
        {
            //we can use a same entity on differents
            //webmethods only for datas which are the same type and with "same" signification
            //for exemple ModuleInfo must be of course have another entity
            _P_AdminRestrictedMode = new WebPropertyInfos<int>(0, ServicePropertyOptions.None, ModeSendValue.Form);

            // All thirteen entries in this method post to the URL_AdminServices address.
            // ContextUrl.Url is called here while the type initializer runs, so whatever it reads
            // must be ready before the first use of this class. An exception from it stops the
            // whole table from being built, not just this entry.
            WebMethodInfo methodInfo = new WebMethodInfo("ActivateRestrictedAdmin",
                                          ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            // The entry is keyed by methodInfo.NameMethod. A caller's lookup string must match
            // that value exactly, because a Hashtable with string keys and no custom comparer
            // compares them case-sensitively. For example, "activaterestrictedadmin" finds
            // nothing.
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("DeactivateRestrictedAdmin",
                                           ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("GetRestrictedAdminStatus",
                                           ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("SetDataPlugInfos",
                                           ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("GetDataPlugInfos",
                                           ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("AddToEmailQueue",
                                           ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("IsDecimalQtyEnabled",
                                           ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // _P_DiscountRuleEnableStockID is assigned in InitDiscountRulePropertiesService, which
            // Init() calls before this method.
            methodInfo = new WebMethodInfo("DiscountRuleEnableStockID",
                                           ContextUrl.Url("URL_AdminServices"), _P_DiscountRuleEnableStockID, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // Enable and disable send the same int info instance. The call made through either key
            // differs only in the method name posted, not in the property info.
            methodInfo = new WebMethodInfo("DiscountRuleDisableStockID",
                                           ContextUrl.Url("URL_AdminServices"), _P_DiscountRuleEnableStockID, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("SetDataPlugOnlineInfos",
                                           ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("GetDataPlugOnlineInfos",
                                            ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("IsDynamicImagesEnabled",
                                            ContextUrl.Url("URL_AdminServices"), _P_AdminRestrictedMode, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // _P_TaskQueueEntity is also assigned in InitDiscountRulePropertiesService, not here.
            methodInfo = new WebMethodInfo("GetTaskQueueInfos",
                ContextUrl.Url("URL_AdminServices"), _P_TaskQueueEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Registers two category entries at URL_CategoryServices, and both share one
        /// CategoryEntity info. This info is built with the parameterless WebPropertyInfos
        /// constructor. The admin, discount rule, bundle, characteristics and tax groups instead
        /// pass an explicit first argument, ServicePropertyOptions.None and ModeSendValue.Form.
        /// </summary>
        private static void InitCategoryServices(Hashtable methods)
        {
            _P_CategoryEntity = new WebPropertyInfos<CategoryEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("ProductCategoryGet",
                                          ContextUrl.Url("URL_CategoryServices"), _P_CategoryEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);


            methodInfo = new WebMethodInfo("ProductCategoryGetTreeCollection",
                                          ContextUrl.Url("URL_CategoryServices"), _P_CategoryEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Assigns eight property infos but registers only six entries at URL_DiscountRuleServices,
        /// each with its own info. The other two, _P_DiscountRuleEnableStockID and
        /// _P_TaskQueueEntity, are read by InitAdminServices. Moving this call below
        /// InitAdminServices in Init, or moving those two assignments elsewhere, would leave three
        /// admin entries built with null.
        /// </summary>
        private static void InitDiscountRulePropertiesService(Hashtable methods)
        {

            // Every info in this group is built with null as the first argument, no options and
            // form sending. The only exception is the int stock ID info, which takes 0. Each entry
            // below also passes ModeSendValue.Form to WebMethodInfo, so the send mode is given
            // both to the info and to the entry.
            _P_DiscountRuleProductPropertiesService = new WebPropertyInfos<DiscountRuleLinkToProductPriceEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            _P_DiscountRuleCustomPropertiesPriceService = new WebPropertyInfos<DiscountRuleCustomPriceEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_DiscountRuleProductFamilyCustomPricePropertiesService = new WebPropertyInfos<DiscountRuleProductFamilyCustomPriceEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_DiscountRuleIdPropertiesService = new WebPropertyInfos<DiscountRuleIdEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_DiscountRuleComputeModeEntity = new WebPropertyInfos<DiscountRuleComputeModeEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            // An int info with first argument 0, the same shape as _P_AdminRestrictedMode but a
            // separate instance. Changing one does not affect the entries that use the other.
            _P_DiscountRuleEnableStockID = new WebPropertyInfos<int>(0, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_DiscountRuleBytesEntity = new WebPropertyInfos<DiscountRuleBytesEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaskQueueEntity = new WebPropertyInfos<TaskQueueEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            WebMethodInfo methodInfo = new WebMethodInfo("DiscountRuleLinkToProductPriceUpdate",
                                          ContextUrl.Url("URL_DiscountRuleServices"), _P_DiscountRuleProductPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("DiscountRuleCustomPriceUpdate",
                                           ContextUrl.Url("URL_DiscountRuleServices"), _P_DiscountRuleCustomPropertiesPriceService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("DiscountRuleProductFamilyUserUpdate",
                ContextUrl.Url("URL_DiscountRuleServices"), _P_DiscountRuleProductFamilyCustomPricePropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("DiscountRuleDelete",
                                           ContextUrl.Url("URL_DiscountRuleServices"), _P_DiscountRuleIdPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("DiscountRuleUpdateComputeMode",
                                           ContextUrl.Url("URL_DiscountRuleServices"), _P_DiscountRuleComputeModeEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("DiscountRuleImportFromStrBytes",
                                               ContextUrl.Url("URL_DiscountRuleServices"), _P_DiscountRuleBytesEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// A single entry, OptionValuesGet, at URL_OptionValuesServices. Its info comes from the
        /// parameterless constructor.
        /// </summary>
        private static void InitOptionValuesServices(Hashtable methods)
        {
            _P_OptionValuesEntityService = new WebPropertyInfos<OptionValuesEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("OptionValuesGet",
                                          ContextUrl.Url("URL_OptionValuesServices"), _P_OptionValuesEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Registers five entries at URL_OrderV2Services. Their underscore names, such as
        /// Order_Get, are separate keys from OrderGet and its siblings, so both sets sit in the
        /// table at once without Hashtable.Add throwing. The three read entries (Order_Get,
        /// Order_GetDetails, Order_GetMoreDetails) share the id info. Order_Add sends the OrderV2BO
        /// info and Order_GetBySourceID sends the source info.
        /// </summary>
        private static void InitOrderV2Services(Hashtable methods)
        {
            _P_OrderIdEntityService = new WebPropertyInfos<OrderIdEntity>();
            _P_OrderV2BO = new WebPropertyInfos<OrderV2BO>();
            _P_OrderSourceEntity = new WebPropertyInfos<OrderSourceEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("Order_Get",
                                          ContextUrl.Url("URL_OrderV2Services"), _P_OrderIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Order_GetDetails",
                                           ContextUrl.Url("URL_OrderV2Services"), _P_OrderIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Order_Add",
                                           ContextUrl.Url("URL_OrderV2Services"), _P_OrderV2BO, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

	        methodInfo = new WebMethodInfo("Order_GetMoreDetails",
                                           ContextUrl.Url("URL_OrderV2Services"), _P_OrderIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Order_GetBySourceID",
                                           ContextUrl.Url("URL_OrderV2Services"), _P_OrderSourceEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Both bundle V2 entries share one BundleV2Entity info and the URL_ProductBundleV2Services
        /// address. Their keys differ from ProductUpdateBundledItems and ProductGetBundledItems,
        /// registered by InitProductBundlesPropertiesService, only by the underscore. That is
        /// enough for the Hashtable to hold them as distinct entries.
        /// </summary>
        private static void InitProductBundlesV2PropertiesService(Hashtable methods)
        {

            _P_BundlesV2PropertiesService = new WebPropertyInfos<BundleV2Entity>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            WebMethodInfo methodInfo = new WebMethodInfo("Product_UpdateBundledItems",
                                          ContextUrl.Url("URL_ProductBundleV2Services"), _P_BundlesV2PropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("Product_GetBundledItems",
                                           ContextUrl.Url("URL_ProductBundleV2Services"), _P_BundlesV2PropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Two V2 packaging entries at URL_ProductPackagingV2Services, each with its own info.
        /// Their keys are the underscore forms of ProductUpdatePackaging and
        /// ProductUpdateUserPricePerPackaging, which InitProductPackagingServices registers against
        /// URL_ProductPackagingServices. A lookup by name therefore reaches a different address
        /// depending on the underscore.
        /// </summary>
        private static void InitProductPackagingV2Services(Hashtable methods)
        {
            _P_ProductPackagingV2Entity = new WebPropertyInfos<ProductPackagingV2Entity>();
            _P_ProductUserPricePerPackagingV2Entity = new WebPropertyInfos<ProductUserPricePerPackagingV2Entity>();

            WebMethodInfo methodInfo = new WebMethodInfo("Product_UpdatePackaging",
                                          ContextUrl.Url("URL_ProductPackagingV2Services"), _P_ProductPackagingV2Entity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Product_UpdateUserPricePerPackaging",
                                          ContextUrl.Url("URL_ProductPackagingV2Services"), _P_ProductUserPricePerPackagingV2Entity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Registers eight entries at URL_ProductV2Services. Product_Add, Product_Import,
        /// Product_Update, Product_Duplicate and Product_AddWithSharedStock share the
        /// ProductV2Entity info. Product_AddLinkedItem and Product_BatchImport each have their own.
        /// The older product group keeps ProductAdd, ProductV2Add and similar keys at
        /// URL_ProductServices, so a caller picks the address by the exact name it passes.
        /// </summary>
        private static void InitProductV2Services(Hashtable methods)
        {
            _P_ProductV2EntityService = new WebPropertyInfos<ProductV2Entity>();
            _P_LinkedProductV2EntityService = new WebPropertyInfos<LinkedProductV2Entity>();
            _P_ProductBatchEntityService = new WebPropertyInfos<ProductBatchEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("Product_Add",
                                          ContextUrl.Url("URL_ProductV2Services"), _P_ProductV2EntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Product_Import",
                                           ContextUrl.Url("URL_ProductV2Services"), _P_ProductV2EntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Product_Update",
                                           ContextUrl.Url("URL_ProductV2Services"), _P_ProductV2EntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Product_Duplicate",
                                           ContextUrl.Url("URL_ProductV2Services"), _P_ProductV2EntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // _P_ProductIdEntityService comes from InitProductServices, which must run first.
            methodInfo = new WebMethodInfo("Product_Get",
                                           ContextUrl.Url("URL_ProductV2Services"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Product_AddLinkedItem",
                                          ContextUrl.Url("URL_ProductV2Services"), _P_LinkedProductV2EntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // Product_AddWithSharedStock sends the same ProductV2Entity info as Product_Add. It
            // differs from Product_Add only in the method name posted.
            methodInfo = new WebMethodInfo("Product_AddWithSharedStock",
                ContextUrl.Url("URL_ProductV2Services"), _P_ProductV2EntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Product_BatchImport",
                ContextUrl.Url("URL_ProductV2Services"), _P_ProductBatchEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Both entries share one BundleEntity info at URL_ProductBundleServices. The V2 bundle
        /// group uses underscore names for the same two operations at its own address.
        /// </summary>
        private static void InitProductBundlesPropertiesService(Hashtable methods)
        {

            _P_BundlesPropertiesService = new WebPropertyInfos<BundleEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            WebMethodInfo methodInfo = new WebMethodInfo("ProductUpdateBundledItems",
                                          ContextUrl.Url("URL_ProductBundleServices"), _P_BundlesPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ProductGetBundledItems",
                                           ContextUrl.Url("URL_ProductBundleServices"), _P_BundlesPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// A single entry, ProductRemoteURLUpdate, at URL_ProductRemoteURLServices, with an info
        /// from the parameterless constructor.
        /// </summary>
        private static void InitProductRemoteURLServices(Hashtable methods)
        {
            _P_ProductRemoteURLEntityService = new WebPropertyInfos<ProductRemoteURLEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("ProductRemoteURLUpdate",
                                          ContextUrl.Url("URL_ProductRemoteURLServices"), _P_ProductRemoteURLEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Three entries at URL_ProductCharacteristicServices, one info each.
        /// _P_ProductIdEntityPropertiesService is a second ProductIdEntity info, separate from
        /// _P_ProductIdEntityService in the product group. The two groups never share that
        /// instance, so changing either field affects only its own entries.
        /// </summary>
        private static void InitProductCharacteristicsServices(Hashtable methods)
        {
            _P_CharacteristicsPropertiesService = new WebPropertyInfos<CharacteristicsEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_CharacteristicsBatchPropertiesService = new WebPropertyInfos<CharacteristicsBatchEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form); ;

            _P_ProductIdEntityPropertiesService = new WebPropertyInfos<ProductIdEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            WebMethodInfo methodInfo = new WebMethodInfo("ProductCharacteristicsUpdate",
                                          ContextUrl.Url("URL_ProductCharacteristicServices"), _P_CharacteristicsPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ProductCharacteristicsBatchUpdate",
                                          ContextUrl.Url("URL_ProductCharacteristicServices"), _P_CharacteristicsBatchPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteAllCharacteristics",
                                          ContextUrl.Url("URL_ProductCharacteristicServices"), _P_ProductIdEntityPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        private static void InitModuleInfoPropertiesService(Hashtable methods)
        {
            _P_ModuleInfoPropertiesService = new WebPropertyInfos<OxAccountModules>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            //ModuleInfoService methods
            WebMethodInfo methodInfo = new WebMethodInfo("ModulesGet",
                                          ContextUrl.Url("URL_ModuleInfoServices"), _P_CharacteristicsPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// A single entry, AccountPropertiesGet, at URL_AccountIdentityServices. Its info wraps
        /// OxAccountIdentityProperties and is built with a null first argument, no options and form
        /// sending.
        /// </summary>
        private static void InitAccountIdentityServices(Hashtable methods)
        {
            _P_AccountIdentityPropertiesService = new WebPropertyInfos<OxAccountIdentityProperties>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            WebMethodInfo methodInfo = new WebMethodInfo("AccountPropertiesGet",
                                          ContextUrl.Url("URL_AccountIdentityServices"), _P_AccountIdentityPropertiesService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Five entries at URL_ProductPackagingServices, each with its own info.
        /// ProductDeletePackaging sends the per-price info rather than the packaging info that
        /// ProductUpdatePackaging sends. ProductDeleteUserPackagingPrices sends only the
        /// product-user id info.
        /// </summary>
        private static void InitProductPackagingServices(Hashtable methods)
        {
            _P_ProductPackagingEntity = new WebPropertyInfos<ProductPackagingEntity>();
            _P_ProductPackagingPerPriceEntity = new WebPropertyInfos<ProductPackagingPerPriceEntity>();
            _P_ProductUserPricePerPackagingEntity = new WebPropertyInfos<ProductUserPricePerPackagingEntity>();
            _P_ProductUserIdEntity = new WebPropertyInfos<ProductUserIdEntity>();
            _P_ProductPackagingOptionsEntity = new WebPropertyInfos<ProductPackagingOptionsEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("ProductUpdatePackaging",
                                          ContextUrl.Url("URL_ProductPackagingServices"), _P_ProductPackagingEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateUserPricePerPackaging",
                                          ContextUrl.Url("URL_ProductPackagingServices"), _P_ProductUserPricePerPackagingEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeletePackaging",
                                          ContextUrl.Url("URL_ProductPackagingServices"), _P_ProductPackagingPerPriceEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteUserPackagingPrices",
                                          ContextUrl.Url("URL_ProductPackagingServices"), _P_ProductUserIdEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ProductUpdatePackagingOptions",
                                          ContextUrl.Url("URL_ProductPackagingServices"), _P_ProductPackagingOptionsEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Get and GetList use separate single and list infos at URL_CatalogAccessRightServices.
        /// Both are built with the parameterless constructor.
        /// </summary>
        private static void InitCatalogAccessRightServices(Hashtable methods)
        {
            _P_CatalogAccessTypeEntity = new WebPropertyInfos<CatalogAccessTypeEntity>();
            _P_CatalogAccessTypeListEntity = new WebPropertyInfos<CatalogAccessTypeListEntity>();

            //Catalog Access Right Service methods
            WebMethodInfo methodInfo = new WebMethodInfo("CatalogAccessTypeGet",
                                          ContextUrl.Url("URL_CatalogAccessRightServices"), _P_CatalogAccessTypeEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("CatalogAccessTypeGetList",
                                           ContextUrl.Url("URL_CatalogAccessRightServices"), _P_CatalogAccessTypeListEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        private static void InitQuotationV2Services(Hashtable methods)
        {

            // This method assigns no property infos of its own. All three entries depend on
            // InitQuotationServices having set _P_QuotationIdEntityService first.
            WebMethodInfo methodInfo = new WebMethodInfo("Quotation_Get",
                                           ContextUrl.Url("URL_QuotationV2Services"), _P_QuotationIdEntityService, ModeSendValue.Form);
            // The V2 quotation keys use underscores, so they sit beside QuotationGet,
            // QuotationGetDetails and QuotationGetMoreDetails without a duplicate-key failure,
            // even though all of them send the same id info instance.
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Quotation_GetDetails",
                                           ContextUrl.Url("URL_QuotationV2Services"), _P_QuotationIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("Quotation_GetMoreDetails",
                ContextUrl.Url("URL_QuotationV2Services"), _P_QuotationIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Registers seven entries at URL_QuotationServices. QuotationGet, QuotationDelete,
        /// QuotationGetDetails and QuotationGetMoreDetails share the id info. QuotationGetList
        /// sends the list info and QuotationGetSummaryList the summary list info. Each info here is
        /// built with the parameterless constructor.
        /// </summary>
        private static void InitQuotationServices(Hashtable methods)
        {
            _P_QuotationEntityService = new WebPropertyInfos<QuotationEntity>();
            _P_QuotationIdEntityService = new WebPropertyInfos<QuotationIdEntity>();
            _P_QuotationListService = new WebPropertyInfos<QuotationListEntity>();
            _P_QuotationSummaryListService = new WebPropertyInfos<QuotationSummaryListEntity>();

            //Quotation Service methods

            WebMethodInfo methodInfo = new WebMethodInfo("QuotationGet",
                                           ContextUrl.Url("URL_QuotationServices"), _P_QuotationIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("QuotationDelete",
                                           ContextUrl.Url("URL_QuotationServices"), _P_QuotationIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("QuotationGetDetails",
                                           ContextUrl.Url("URL_QuotationServices"), _P_QuotationIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("QuotationGetList",
                                           ContextUrl.Url("URL_QuotationServices"), _P_QuotationListService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("QuotationGetSummaryList",
                                           ContextUrl.Url("URL_QuotationServices"), _P_QuotationSummaryListService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);


            // The count entry shares the list property info with QuotationGetList.
            methodInfo = new WebMethodInfo("QuotationCount",
                                           ContextUrl.Url("URL_QuotationServices"), _P_QuotationListService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("QuotationGetMoreDetails",
                ContextUrl.Url("URL_QuotationServices"), _P_QuotationIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Registers seventeen entries at URL_AdvancedTaxServices, covering product and user tax
        /// classes, tax rates, tax rules and the engine mode. The eight TaxClassProduct_ and
        /// TaxClassUser_ entries share two infos: the single-class info for Get, Update and Delete,
        /// and the class-list info for GetList. TaxRate_GetList and TaxRule_GetList send that same
        /// class-list info, so all four _GetList keys post one instance.
        /// </summary>
        private static void InitAdvancedTaxServices(Hashtable methods)
        {
            _P_AdvancedTaxListEntityService = new WebPropertyInfos<AdvancedTaxRateListEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaxClassEntityService = new WebPropertyInfos<TaxClassEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaxClassListEntityService = new WebPropertyInfos<TaxClassListEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaxRateIdEntityService = new WebPropertyInfos<TaxRateIdEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_AdvancedTaxRateEntityService = new WebPropertyInfos<AdvancedTaxRateEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaxRuleIdEntityService = new WebPropertyInfos<TaxRuleIdEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaxRuleEntityService = new WebPropertyInfos<TaxRuleEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaxRuleListEntityService = new WebPropertyInfos<TaxRuleListEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_TaxEngineModeEntityService = new WebPropertyInfos<TaxEngineModeEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);


            WebMethodInfo methodInfo = new WebMethodInfo("TaxClassProduct_Get",
                                          ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxClassProduct_GetList",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxClassProduct_Update",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxClassProduct_Delete",
                                              ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxClassUser_Get",
                                              ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxClassUser_GetList",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxClassUser_Update",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxClassUser_Delete",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // TaxRate_Get and TaxRate_Delete share the rate-id info, while TaxRate_Update sends
            // the full AdvancedTaxRateEntity info.
            methodInfo = new WebMethodInfo("TaxRate_Get",
                                              ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxRateIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxRate_GetList",
                                              ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxRate_Update",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_AdvancedTaxRateEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);


            methodInfo = new WebMethodInfo("TaxRate_Delete",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxRateIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // TaxRule_Get and TaxRule_Delete likewise share the rule-id info, and TaxRule_Update
            // sends the TaxRuleEntity info.
            methodInfo = new WebMethodInfo("TaxRule_Get",
                                              ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxRuleIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxRule_GetList",
                                              ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxClassListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("TaxRule_Update",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxRuleEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);


            methodInfo = new WebMethodInfo("TaxRule_Delete",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxRuleIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // TaxEngineMode_Update is the only entry sending the engine mode info.
            methodInfo = new WebMethodInfo("TaxEngineMode_Update",
                                               ContextUrl.Url("URL_AdvancedTaxServices"), _P_TaxEngineModeEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// Registers TaxRateGetList at URL_TaxRateServices. The key has no underscore, so it is
        /// distinct from TaxRate_GetList, which InitAdvancedTaxServices registers at
        /// URL_AdvancedTaxServices. The two names lead to different addresses and different infos.
        /// </summary>
        private static void InitTaxeRateServices(Hashtable methods)
        {

            _P_TaxRateListEntityService = new WebPropertyInfos<TaxRateListEntity>(null, ServicePropertyOptions.None, ModeSendValue.Form);

            WebMethodInfo methodInfo = new WebMethodInfo("TaxRateGetList",
                                          ContextUrl.Url("URL_TaxRateServices"), _P_TaxRateListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        /// <summary>
        /// A single entry, ProductWebBlockUpdate, at URL_ProductWebBlockServices, with an info from
        /// the parameterless constructor.
        /// </summary>
        private static void InitProductWebBlockServices(Hashtable methods)
        {
            _P_ProductWebBlockEntityService = new WebPropertyInfos<ProductWebBlockEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("ProductWebBlockUpdate",
                                          ContextUrl.Url("URL_ProductWebBlockServices"), _P_ProductWebBlockEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);


        }
        /// <summary>
        /// The field used here is _ProductAttributesEntityService, which lacks the _P_ prefix that
        /// the other infos carry. The URL key is URL_ProductAttributeService. Both must be
        /// referenced exactly as written, and a search for "_P_" fields will not find this one.
        /// </summary>
        private static void InitProductAttributeServices(Hashtable methods)
        {
            _ProductAttributesEntityService = new WebPropertyInfos<ProductAttributesEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("ProductAttributesUpdate",
                                          ContextUrl.Url("URL_ProductAttributeService"), _ProductAttributesEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Registers ImageImportFromUrl and ImageDelete at URL_ImagesListServices.
        /// InitImageGalleryServices adds two keys with the same names. Running both helpers against
        /// one table therefore makes Hashtable.Add throw a duplicate-key ArgumentException on the
        /// second, which fails the type initializer.
        /// </summary>
        private static void InitImageListsServices(Hashtable methods)
        {
            _P_ImagesListService = new WebPropertyInfos<ImagesListEntity>();
            _P_ImagesListIdService = new WebPropertyInfos<ImagesListIdEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("ImageImportFromUrl",
                                          ContextUrl.Url("URL_ImagesListServices"), _P_ImagesListService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);



            methodInfo = new WebMethodInfo("ImageDelete",
                                            ContextUrl.Url("URL_ImagesListServices"), _P_ImagesListIdService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Get and GetList entries with separate single and list infos. The URL key string is
        /// passed to ContextUrl.Url exactly as written.
        /// </summary>
        private static void InitProgressStateServices(Hashtable methods)
        {
            _P_ProgressStateEntityService = new WebPropertyInfos<ProgressStateEntity>();
            _P_ProgressStateListEntityService = new WebPropertyInfos<ProgressStateListEntity>();

            //Progress State
            WebMethodInfo methodInfo = new WebMethodInfo("ProgressStateGet",
                               ContextUrl.Url("URL_ProgressStateSServices"), _P_ProgressStateEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProgressStateGetList",
                                           ContextUrl.Url("URL_ProgressStateSServices"), _P_ProgressStateListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Registers six entries at URL_ShippingTypeServices. Only ShippingTypeGetList uses the
        /// list info. ShippingTypeGet, ShippingTypeAdd, ShippingTypeUpdate, ShippingTypeImport and
        /// ShippingTypeDelete all send the single shipping-type info, so even the get and delete
        /// calls carry the full entity info.
        /// </summary>
        private static void InitShippingTypeServices(Hashtable methods)
        {


            _P_ShippingTypeEntityService = new WebPropertyInfos<ShippingTypeEntity>();
            _P_ShippingTypeListEntityService = new WebPropertyInfos<ShippingTypeListEntity>();


            //Shipping Type Service methods

            WebMethodInfo methodInfo = new WebMethodInfo("ShippingTypeGet",
                                          ContextUrl.Url("URL_ShippingTypeServices"), _P_ShippingTypeEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ShippingTypeGetList",
                                           ContextUrl.Url("URL_ShippingTypeServices"), _P_ShippingTypeListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ShippingTypeAdd",
                                           ContextUrl.Url("URL_ShippingTypeServices"), _P_ShippingTypeEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ShippingTypeUpdate",
                                           ContextUrl.Url("URL_ShippingTypeServices"), _P_ShippingTypeEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ShippingTypeImport",
                                           ContextUrl.Url("URL_ShippingTypeServices"), _P_ShippingTypeEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ShippingTypeDelete",
                                           ContextUrl.Url("URL_ShippingTypeServices"), _P_ShippingTypeEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Registers six entries at URL_SalesRepServices. Add, import and update send the full
        /// sales rep info, get and delete send the id info, and SalesRepGetList sends the list
        /// info.
        /// </summary>
        private static void InitSalesRepServices(Hashtable methods)
        {


            _P_SalesRepEntityService = new WebPropertyInfos<SalesRepEntity>();
            _P_SalesRepIdEntityService = new WebPropertyInfos<SalesRepIdEntity>();
            _P_SalesRepListEntityService = new WebPropertyInfos<SalesRepListEntity>();


            //Sales Rep methods
            WebMethodInfo methodInfo = new WebMethodInfo("SalesRepAdd",
                                          ContextUrl.Url("URL_SalesRepServices"), _P_SalesRepEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("SalesRepImport",
                                          ContextUrl.Url("URL_SalesRepServices"), _P_SalesRepEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);


            methodInfo = new WebMethodInfo("SalesRepUpdate",
                                          ContextUrl.Url("URL_SalesRepServices"), _P_SalesRepEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("SalesRepGet",
                                          ContextUrl.Url("URL_SalesRepServices"), _P_SalesRepIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("SalesRepDelete",
                                          ContextUrl.Url("URL_SalesRepServices"), _P_SalesRepIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("SalesRepGetList",
                                          ContextUrl.Url("URL_SalesRepServices"), _P_SalesRepListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

        }
        /// <summary>
        /// Init a global hashtable with all web methods
        /// </summary>
        /// <returns></returns>
        private static Hashtable Init()
        {
            // Hashtable.Add throws on a duplicate key, so every method name must be unique across
            // all the Init methods called below. A repeated name breaks type initialization rather
            // than replacing the earlier entry.
            System.Collections.Hashtable methods = new System.Collections.Hashtable();

            // The order of these calls matters. Several Init methods register entries that reuse a
            // _P_ field assigned by an earlier one. InitProductV2Services needs
            // _P_ProductIdEntityService from InitProductServices, and InitQuotationV2Services
            // needs _P_QuotationIdEntityService from InitQuotationServices.
            // InitModuleInfoPropertiesService needs _P_CharacteristicsPropertiesService from
            // InitProductCharacteristicsServices. InitAdminServices needs
            // _P_DiscountRuleEnableStockID and _P_TaskQueueEntity from
            // InitDiscountRulePropertiesService. Moving a consumer above its producer passes null
            // into the WebMethodInfo.
            InitImageGalleryServices(methods);
            InitProductServices(methods);
            InitProductV2Services(methods);
            InitUserServices(methods);
            InitOrderServices(methods);
            // InitOrderV2Services assigns _P_OrderIdEntityService and _P_OrderSourceEntity again
            // after InitOrderServices. The entries already built by InitOrderServices keep the
            // instances they were given, and only the V2 entries get the new ones.
            InitOrderV2Services(methods);
            InitQuotationServices(methods);
            InitQuotationV2Services(methods);
            InitSalesRepServices(methods);
            InitShippingTypeServices(methods);
            InitProductAttributeServices(methods);
            InitProductWebBlockServices(methods);
            InitTaxeRateServices(methods);
            InitAccountIdentityServices(methods);
            InitProductCharacteristicsServices(methods);
            InitModuleInfoPropertiesService(methods);
            InitProductRemoteURLServices(methods);
            InitProductBundlesPropertiesService(methods);
            InitProductBundlesV2PropertiesService(methods);
            InitDiscountRulePropertiesService(methods);
            InitProgressStateServices(methods);
            InitProductPackagingServices(methods);
            InitProductPackagingV2Services(methods);
            InitAdminServices(methods);
            InitCatalogAccessRightServices(methods);
            InitOptionValuesServices(methods);
            // InitAdvancedTaxServices registers TaxRate_GetList after InitTaxeRateServices
            // registered TaxRateGetList. The underscore keeps the keys apart, so the two calls can
            // stay in either order.
            InitAdvancedTaxServices(methods);
            // InitCategoryServices is the last helper. A new helper with no dependencies can go
            // after it, provided all of its names are new keys, since any repeat throws from
            // Hashtable.Add.
            InitCategoryServices(methods);

            // The token entry is registered without any property infos, so it carries null where
            // every other entry has one.
            WebMethodInfo methodInfo = new WebMethodInfo("TokenServices",
                   ContextUrl.Url("URL_TokenService"), null, ModeSendValue.Form);
            // Added after every helper, so no helper may ever use "TokenServices" as a key. If one
            // did, this Add would throw and the class would fail to initialize.
            methods.Add(methodInfo.NameMethod, methodInfo);

            // The unwrapped table is filled here and only then wrapped by Hashtable.Synchronized
            // in the _WebMethods initializer. No other thread can see it before the type
            // initializer finishes, so filling it without a lock does not expose a partly built
            // table.
            return methods;
        }

        #endregion


        #region static properties
        /// <summary>
        /// Within this class, the _P_ fields are read only by the Init helpers while the table is
        /// built. This one is assigned at the top of InitAdminServices and shared by ten of its
        /// thirteen entries.
        /// </summary>
        private static WebPropertyInfos<int> _P_AdminRestrictedMode;
        private static WebPropertyInfos<CategoryEntity> _P_CategoryEntity;
        private static WebPropertyInfos<DiscountRuleLinkToProductPriceEntity> _P_DiscountRuleProductPropertiesService;
        private static WebPropertyInfos<DiscountRuleCustomPriceEntity> _P_DiscountRuleCustomPropertiesPriceService;
        private static WebPropertyInfos<DiscountRuleProductFamilyCustomPriceEntity> _P_DiscountRuleProductFamilyCustomPricePropertiesService;
        private static WebPropertyInfos<DiscountRuleIdEntity> _P_DiscountRuleIdPropertiesService;
        private static WebPropertyInfos<DiscountRuleComputeModeEntity> _P_DiscountRuleComputeModeEntity;
        private static WebPropertyInfos<DiscountRuleBytesEntity> _P_DiscountRuleBytesEntity;
        /// <summary>
        /// Created in InitDiscountRulePropertiesService but registered only by GetTaskQueueInfos in
        /// InitAdminServices.
        /// </summary>
        private static WebPropertyInfos<TaskQueueEntity> _P_TaskQueueEntity;
        /// <summary>
        /// One int info shared by DiscountRuleEnableStockID and DiscountRuleDisableStockID, both in
        /// the admin group.
        /// </summary>
        private static WebPropertyInfos<int> _P_DiscountRuleEnableStockID;
        private static WebPropertyInfos<OptionValuesEntity> _P_OptionValuesEntityService;
        private static WebPropertyInfos<OrderV2BO> _P_OrderV2BO;
        private static WebPropertyInfos<BundleV2Entity> _P_BundlesV2PropertiesService;
        private static WebPropertyInfos<ProductPackagingV2Entity> _P_ProductPackagingV2Entity;
        private static WebPropertyInfos<ProductUserPricePerPackagingV2Entity> _P_ProductUserPricePerPackagingV2Entity;
        private static WebPropertyInfos<ProductV2Entity> _P_ProductV2EntityService;
        private static WebPropertyInfos<LinkedProductV2Entity> _P_LinkedProductV2EntityService;
        private static WebPropertyInfos<ProductBatchEntity> _P_ProductBatchEntityService;
        private static WebPropertyInfos<BundleEntity> _P_BundlesPropertiesService;
        private static WebPropertyInfos<ProductRemoteURLEntity> _P_ProductRemoteURLEntityService;
        /// <summary>
        /// Same type as _P_ProductIdEntityService but a distinct instance. Only
        /// ProductDeleteAllCharacteristics uses it.
        /// </summary>
        private static WebPropertyInfos<ProductIdEntity> _P_ProductIdEntityPropertiesService;
        private static WebPropertyInfos<CharacteristicsEntity> _P_CharacteristicsPropertiesService;
        private static WebPropertyInfos<CharacteristicsBatchEntity> _P_CharacteristicsBatchPropertiesService;
        private static WebPropertyInfos<OxAccountModules> _P_ModuleInfoPropertiesService;
        private static WebPropertyInfos<OxAccountIdentityProperties> _P_AccountIdentityPropertiesService;
        private static WebPropertyInfos<ProductPackagingEntity> _P_ProductPackagingEntity;
        private static WebPropertyInfos<ProductPackagingPerPriceEntity> _P_ProductPackagingPerPriceEntity;
        private static WebPropertyInfos<ProductUserPricePerPackagingEntity> _P_ProductUserPricePerPackagingEntity;
        private static WebPropertyInfos<ProductUserIdEntity> _P_ProductUserIdEntity;
        private static WebPropertyInfos<ProductPackagingOptionsEntity> _P_ProductPackagingOptionsEntity;
        private static WebPropertyInfos<CatalogAccessTypeEntity> _P_CatalogAccessTypeEntity;
        private static WebPropertyInfos<CatalogAccessTypeListEntity> _P_CatalogAccessTypeListEntity;
        private static WebPropertyInfos<QuotationEntity> _P_QuotationEntityService;
        /// <summary>
        /// Read by seven entries across two helpers: four in InitQuotationServices and three in
        /// InitQuotationV2Services.
        /// </summary>
        private static WebPropertyInfos<QuotationIdEntity> _P_QuotationIdEntityService;
        private static WebPropertyInfos<QuotationListEntity> _P_QuotationListService;
        private static WebPropertyInfos<QuotationSummaryListEntity> _P_QuotationSummaryListService;
        private static WebPropertyInfos<AdvancedTaxRateListEntity> _P_AdvancedTaxListEntityService;
        private static WebPropertyInfos<TaxClassEntity> _P_TaxClassEntityService;
        private static WebPropertyInfos<TaxClassListEntity> _P_TaxClassListEntityService;
        private static WebPropertyInfos<TaxRateIdEntity> _P_TaxRateIdEntityService;
        private static WebPropertyInfos<AdvancedTaxRateEntity> _P_AdvancedTaxRateEntityService;
        private static WebPropertyInfos<TaxRuleIdEntity> _P_TaxRuleIdEntityService;
        private static WebPropertyInfos<TaxRuleEntity> _P_TaxRuleEntityService;
        private static WebPropertyInfos<TaxRuleListEntity> _P_TaxRuleListEntityService;
        private static WebPropertyInfos<TaxEngineModeEntity> _P_TaxEngineModeEntityService;
        private static WebPropertyInfos<TaxRateListEntity> _P_TaxRateListEntityService;
        private static WebPropertyInfos<ProductWebBlockEntity> _P_ProductWebBlockEntityService;
        private static WebPropertyInfos<ProductAttributesEntity> _ProductAttributesEntityService;
        private static WebPropertyInfos<ImagesListEntity> _P_ImagesListService;
        private static WebPropertyInfos<ImagesListIdEntity> _P_ImagesListIdService;
        private static WebPropertyInfos<ProgressStateEntity> _P_ProgressStateEntityService;
        private static WebPropertyInfos<ProgressStateListEntity> _P_ProgressStateListEntityService;
        private static WebPropertyInfos<ShippingTypeEntity> _P_ShippingTypeEntityService;
        private static WebPropertyInfos<ShippingTypeListEntity> _P_ShippingTypeListEntityService;
        private static WebPropertyInfos<SalesRepEntity> _P_SalesRepEntityService;
        private static WebPropertyInfos<SalesRepIdEntity> _P_SalesRepIdEntityService;
        private static WebPropertyInfos<SalesRepListEntity> _P_SalesRepListEntityService;
        private static WebPropertyInfos<ImageGalleryEntity> _P_ImageGalleryService;
        private static WebPropertyInfos<ImageGalleryUrlEntity> _P_ImageGalleryUrlService;
        private static WebPropertyInfos<ImageGalleryIdEntity> _P_ImageIdGalleryService;
        private static WebPropertyInfos<OrderEntity> _P_OrderEntityService;
        private static WebPropertyInfos<OrderIdEntity> _P_OrderIdEntityService;
        private static WebPropertyInfos<OrderListEntity> _P_OrderListService;
        private static WebPropertyInfos<OrderSummaryListEntity> _P_OrderSummaryListService;
        private static WebPropertyInfos<OrderLogisticsServiceProviderEntity> _P_OrderLogisticsServiceProviderEntity;
        private static WebPropertyInfos<OrderProgressStateLogEntity> _P_OrderProgressStateLogEntity;
        private static WebPropertyInfos<OrderPeriodEntity> _P_OrderPeriodEntity;
        private static WebPropertyInfos<OrderSourceEntity> _P_OrderSourceEntity;
        private static WebPropertyInfos<OrderBO> _P_OrderBO;
        private static WebPropertyInfos<ProductEntity> _P_ProductEntityService;
        private static WebPropertyInfos<ProductIdEntity> _P_ProductIdEntityService;
        private static WebPropertyInfos<ProductListEntity> _P_ProductListEntityService;
        private static WebPropertyInfos<UpdateItemStockListEntity> _P_QuantityProductListEntityService;
        private static WebPropertyInfos<RelatedProductEntity> _P_RelatedProductEntityService;
        private static WebPropertyInfos<LinkedProductEntity> _P_LinkedProductEntityService;
        private static WebPropertyInfos<int> _P_ProductCount;
        private static WebPropertyInfos<bool> _P_ProductIsItemSKUDuplicated;
        private static WebPropertyInfos<UserEntity> _P_UserEntityService;
        private static WebPropertyInfos<UserIdEntity> _P_UserIdEntityService;
        private static WebPropertyInfos<UserListEntity> _P_UserListEntityService;
        private static WebPropertyInfos<UserShippingAddressEntity> _P_UserAddressEntityService;
        private static WebPropertyInfos<UserAddressIdEntity> _P_UserAddressIdEntityService;
        #endregion

        #region static static methods

        /// <summary>
        /// Return the default encoding used by HTTPTransport.
        /// </summary>
        public static Encoding DefaultEncoding
        {
            get
            {
                // Read on each access. Both encodings set in CallMethodService therefore take
                // whatever the transport setting returns at the time of that call.
                return HTTPTransportUtils.DefautWriteEncoding; 
            }
        }

        /// <summary>
        /// Get and return html Url.
        /// </summary>
        /// <param name="nameService"></param>
        /// <returns></returns>
        public static string GetURL(string nameService)
        {
            // The cast itself accepts a null entry. The .Url access is what fails for an unknown
            // name.
            return ((WebMethodInfo)_WebMethods[nameService]).Url;

        }
        /// <summary>
        /// identity must not be null, because its Token is read directly.
        /// </summary>
        public static KeyValuePair<string, string> NewToken(IWSIdentity identity)
        {
            // A null Token still yields a pair with a null value, which is then passed to
            // NewFormValue unchanged.
            return NewToken(identity.Token);
        }
        public static KeyValuePair<string, string> NewToken(string token)
        {
            // "Token" is one of three fixed field names posted by CallMethodService, beside
            // "Method" and "Data". Changing this string changes the posted field name for every
            // registered method at once.
            return new KeyValuePair<string, string>("Token", token);
        }
        internal static KeyValuePair<string, string> NewValue(object value, WebMethodInfo httpMethodInfo)
        {
            // value must not be null, because its runtime type drives the XML serialization. A
            // derived type is serialized as itself, not as the declared type.
            return new KeyValuePair<string, string>("Data", SerializationUtils.SaveXMLToStr(value.GetType(), value));
        }
        public static KeyValuePair<string, string> NewValueNameMethod(string nameMethod)
        {
            // The name is posted as given, so the remote side receives the registry key itself,
            // for example "ProductGet" or "Order_Get".
            return new KeyValuePair<string, string>("Method", nameMethod);
        }


        /// <summary>
        /// Performs one round trip. It builds a form post to the URL registered under nameMethod,
        /// adds the optional app id, the token, the method name and each serialized value, runs the
        /// transfer, and converts the reply or the transport error into TResult. Exceptions raised
        /// before or during the transfer, such as an unknown nameMethod, a null identity or a null
        /// value, reach the caller only after the finally block has counted the call and slept.
        /// </summary>
        internal static TResult CallMethodService<TResult>(BaseProxyApplicationService owner, string nameMethod, IWSIdentity identity, object[] formValues, object[] queryValues, WebMethodInfo httpMethodInfo) where TResult : ResultService
        {
            try
            {
                // GetURL throws a NullReferenceException when nameMethod is not registered,
                // because the Hashtable indexer returns null for a missing key.
                HttpFormPost objHttp = new HttpFormPost(GetURL(nameMethod));
                // Handler errors raised by the transport are routed back to the owning service.
                objHttp.OnError += new HttpFormPostErrorHandler(owner.HttpFormPostErrorHandler);
                // The same encoding is used to write the request and to read the reply.
                objHttp.ReadEncoding = DefaultEncoding;
                objHttp.WriteEncoding = DefaultEncoding;

                // The application id is optional and is posted only when the owner supplies one.
                // When present, it is the first form field.
                KeyValuePair<string, string>? kvPairAppid = owner.GetAppid();
                // A null result from GetAppid skips the field entirely instead of posting an empty
                // app id, so the token then becomes the first form field.
                if (kvPairAppid != null)
                {
                    // Value on an empty nullable would throw InvalidOperationException, which the
                    // check above rules out.
                    objHttp.NewFormValue(kvPairAppid.Value); 
                }

                // Field order on the wire: optional application id, then "Token", then "Method",
                // then one "Data" field per value. identity must not be null, because its Token is
                // read.
                objHttp.NewFormValue(NewToken(identity));
                objHttp.NewFormValue(NewValueNameMethod(nameMethod));

                // Each value is serialized to XML separately under the same "Data" key, so several
                // values produce repeated "Data" fields in their given order.
                if (CollectionUtils.IsElementArray(formValues))
                {
                    // A null element in formValues reaches NewValue and throws a
                    // NullReferenceException from value.GetType(). The exception is not caught
                    // here.
                    foreach (object value in formValues)
                    {
                        objHttp.NewFormValue(NewValue(value, httpMethodInfo));
                    }
                }
                // Query values use the same "Data" key and serialization as form values, but go
                // into the query instead of the form body.
                if (CollectionUtils.IsElementArray(queryValues))
                {
                    // Example: formValues {a, b} and queryValues {c} produce the form fields
                    // Token, Method, Data(a) and Data(b), plus a query Data(c). The same "Data"
                    // key appears in both the body and the query.
                    foreach (object value in queryValues)
                    {
                        objHttp.NewQueryValue(NewValue(value, httpMethodInfo));
                    }
                }
                // The transfer result is disposed when this using block exits. That happens after
                // Deserialize or CastAndCopyResult has produced the value being returned, so
                // nothing returned here depends on idr afterwards.
                using (IDataResult<string> idr = HttpHelper.Transfert_FormPost(objHttp))
                {

                    // A successful transfer is turned into TResult through Deserialize, which
                    // never throws (see its catch).
                    if (!idr.IsError)
                    {
                        // idr.Data is the reply text. An exception while parsing or converting it
                        // is absorbed by Deserialize and comes back as a status 500 result, not as
                        // an exception from here.
                        return Deserialize<TResult>(idr.Data);
                    }
                    // On a transport error, the status code and error details are wrapped into a
                    // base ResultService, which is then copied into a TResult so the caller always
                    // gets its requested type.
                    using (ResultService r = new ResultService(idr.StatusCode, idr.ErrorDetails, null))
                    {
                        // The ResultService built here carries the transport's status code and
                        // error details, with null as the third argument. Deserialize fills that
                        // same argument with the caught exception.
                        return (TResult)ServiceHelper.CastAndCopyResult(r, typeof(TResult));
                    }
                }
            }
            finally
            {
                // This bookkeeping is in the finally block, so it runs for every call, including
                // ones that fail or throw. The sleep also runs before the result reaches the
                // caller, so every call pays the current delay.
                _Counter.Inc(); 
                //call evaluatetimecounter

                const int cst_MinEvaluation = 20;
                // Both branches below use the same formula, delay = round(5 / avg * 100)
                // milliseconds, and apply it only when avg is above 5. The delay therefore stays
                // within 0 to 100. An avg just above 5 gives 100, avg 6 gives 83, avg 20 gives 25,
                // avg 200 gives round(2.5) = 2, and avg 1000 gives round(0.5) = 0 under
                // Math.Round's round-half-to-even rule.
                const int cst_MaxCallWebService = 5;
                // cst_Step counts calls, not milliseconds. It spaces re-evaluations at least 100
                // calls apart, measured from the count recorded at the previous evaluation.
                const int cst_Step = 100;

                // The first evaluation happens exactly when the counter reaches 20. After that,
                // evaluations happen every 100 calls past the last one, at 120, 220 and so on.
                if (_Counter.Count == cst_MinEvaluation )//first evaluation
                {
                    // Until this runs, _CountEvaluation keeps its default 0. If Count were ever
                    // read past 20 without equalling it here, the else branch would make the first
                    // evaluation at Count 100 instead.
                    _CountEvaluation = _Counter.Count;
                    // EvaluateTimeCounter.Second selects how the counter averages. The result is
                    // compared with 5 and put into the delay formula without further scaling.
                    double avg = _Counter.Average(EvaluateTimeCounter.Second);
                    // _Delay changes only when the average from _Counter is above 5. Otherwise the
                    // previous delay stays in force, and _Delay starts at 0.
                    if (avg > cst_MaxCallWebService)
                    {
                        // 5 is an int and avg is a double, so the division is done in floating
                        // point. With avg = 8, 5 / 8 * 100 = 62.5, which Math.Round (rounding to
                        // even) turns into 62 ms. With avg = 10 the result is 50 ms. A higher
                        // average gives a smaller delay.
                        avg = Math.Round(cst_MaxCallWebService / avg * 100);
                        // The double is already rounded to a whole number between 0 and 100, so
                        // the conversion to int does not change its value.
                        _Delay = Convert.ToInt32(avg);
                    }
                }
                else
                {
                    // Measuring against _CountEvaluation, instead of using a modulo, keeps the
                    // spacing at 100 calls from the last evaluation.
                    if ((_Counter.Count - _CountEvaluation) >= cst_Step)
                    {
                        // The count is recorded before the average is taken. An evaluation that
                        // leaves _Delay unchanged still restarts the 100-call window.
                        _CountEvaluation = _Counter.Count;
                        double avg = _Counter.Average(EvaluateTimeCounter.Second);
                        // The same threshold as the first evaluation. An average at or below 5
                        // leaves _Delay as the previous evaluation set it, so a delay once raised
                        // stays until a later average above 5 replaces it. Only a very high
                        // average can bring it back down to 0.
                        if (avg > cst_MaxCallWebService)
                        {
                            avg = Math.Round(cst_MaxCallWebService / avg * 100);
                            _Delay = Convert.ToInt32(avg);
                        }
                    }
                    
                }
                // _Delay is in milliseconds. A value of 0 only yields the rest of the thread's
                // time slice.
                Thread.Sleep(_Delay);
            }
        }

        /// <summary>
        /// Turns a reply into TResult. The XML may hold either a TResult or a plain ResultService,
        /// which is why both types are offered to the deserializer.
        /// </summary>
        internal static TResult Deserialize<TResult>( string xml) where TResult : ResultService
        {
            ResultService r = null;
            try
            {
                // The cast works for either root type because TResult derives from ResultService.
                // A returned object of any other type makes the cast throw, and execution
                // continues in the catch below.
                r = (ResultService)
                    SerializationUtils.LoadStrObjectXML(xml,
                    new Type[] { typeof(TResult), typeof(ResultService) });

                // An exact TResult is returned as is. A subclass of TResult or a base
                // ResultService falls through and gets wrapped.
                if (r != null && r.GetType() == typeof(TResult))
                {
                    // With TResult = ResultService, every non-null reply deserialized as a plain
                    // ResultService returns here without the wrapping step.
                    return (TResult)(object)r;
                }
                // TResult must have a public parameterless constructor for this to work. When r is
                // null, SetResult receives null.
                TResult result = (TResult)Activator.CreateInstance(typeof(TResult));
                // Example: TResult is a subclass and the XML held a plain ResultService, such as
                // an error status from the remote side. A fresh TResult is created and handed that
                // object through SetResult, so the caller still gets its requested type.
                result.SetResult(r);
               
                return result;
            }
            catch (Exception err)
            {
                // Any failure, whether in parsing, casting, construction or SetResult, becomes a
                // status 500 result instead of an exception, with the error kept in the result.
                r = new ResultService(500, SR.Deserialize_ValnetiaWebServicesInternalError, err);
                // The same conversion that CallMethodService uses for transport errors. Both
                // failure paths therefore hand back a TResult built from a base ResultService.
                return (TResult) ServiceHelper.CastAndCopyResult(r, typeof(TResult));
            }
        }

        /// <summary>
        /// Looks up the registered entry and lets it perform the call with no entity. An unknown
        /// nameMethod leaves info null and throws on the call.
        /// </summary>
        internal static TResult CallWebMethodService<TResult,TEntity>(BaseProxyApplicationService owner, string nameMethod, IWSIdentity identity)
            where TResult : ResultService
        {
            WebMethodInfo info = (WebMethodInfo)_WebMethods[nameMethod];
            return info.CallMethodService<TResult>(owner, nameMethod, identity, null);
        }
        /// <summary>
        /// Same lookup as the overload above, passing the entity on to the entry. An unknown
        /// nameMethod throws a NullReferenceException here too.
        /// </summary>
        internal static TResult CallWebMethodService<TResult, TEntity>(BaseProxyApplicationService owner, string nameMethod, IWSIdentity identity, TEntity value)
            where TResult : ResultService
            where TEntity : IEntity
        {
            WebMethodInfo info = (WebMethodInfo)_WebMethods[nameMethod];
            return info.CallMethodService<TResult>(owner, nameMethod, identity, value);
        }
        /// <summary>
        /// Returns null for a name that was never registered. Callers must check for that.
        /// </summary>
        internal static WebMethodInfo GetWebMethodInfo(string nameMethod)
        {
            // Read through the synchronized wrapper. Within this class the table is never written
            // after Init, so lookups need no further locking.
            return (WebMethodInfo)_WebMethods[nameMethod];
        }

        #endregion
       
        #region Image static methods
        /// <summary>
        /// Runs first in Init and owns the keys ImageImportFromStrBytes, ImageImportFromUrl and
        /// ImageDelete at URL_ImageGalleryServices, each with its own info. Any later helper that
        /// adds one of these names makes Hashtable.Add throw and stops initialization.
        /// </summary>
        private static void InitImageGalleryServices(Hashtable methods)
        {
            _P_ImageGalleryService = new WebPropertyInfos<ImageGalleryEntity>();
            _P_ImageGalleryUrlService = new WebPropertyInfos<ImageGalleryUrlEntity>();
            _P_ImageIdGalleryService = new WebPropertyInfos<ImageGalleryIdEntity>();

            WebMethodInfo methodInfo = new WebMethodInfo("ImageImportFromStrBytes",
                                          ContextUrl.Url("URL_ImageGalleryServices"), _P_ImageGalleryService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo );

            methodInfo = new WebMethodInfo("ImageImportFromUrl",
                                          ContextUrl.Url("URL_ImageGalleryServices"), _P_ImageGalleryUrlService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ImageDelete",
                                            ContextUrl.Url("URL_ImageGalleryServices"), _P_ImageIdGalleryService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        #endregion
        #region "Order"
        /// <summary>
        /// Creates nine order infos and registers thirteen entries at URL_OrderServices. OrderGet,
        /// OrderDelete, OrderGetDetails and OrderGetMoreDetails share the id info. The list,
        /// summary, tracking, logistics, add, period, source and transport entries each send their
        /// own info. Its id and source infos are later replaced in the fields by
        /// InitOrderV2Services.
        /// </summary>
        private static void InitOrderServices(Hashtable methods)
        {
            _P_OrderEntityService = new WebPropertyInfos<OrderEntity>();
            _P_OrderIdEntityService = new WebPropertyInfos<OrderIdEntity>();
            _P_OrderListService = new WebPropertyInfos<OrderListEntity>();
            _P_OrderSummaryListService = new WebPropertyInfos<OrderSummaryListEntity>();
            _P_OrderLogisticsServiceProviderEntity = new WebPropertyInfos<OrderLogisticsServiceProviderEntity>();
            _P_OrderBO = new WebPropertyInfos<OrderBO>();
            _P_OrderProgressStateLogEntity = new WebPropertyInfos<OrderProgressStateLogEntity>();
            _P_OrderPeriodEntity = new WebPropertyInfos<OrderPeriodEntity>();
            _P_OrderSourceEntity = new WebPropertyInfos<OrderSourceEntity>();


            WebMethodInfo methodInfo = new WebMethodInfo("OrderGet",
                                          ContextUrl.Url("URL_OrderServices"), _P_OrderIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // OrderUpdateTracking sends the progress-state log info, not the order info, even
            // though it is an update.
            methodInfo = new WebMethodInfo("OrderUpdateTracking",
                                          ContextUrl.Url("URL_OrderServices"), _P_OrderProgressStateLogEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("OrderDelete",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("OrderGetDetails",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("OrderGetList",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderListService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("OrderGetSummaryList",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderSummaryListService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);


            // The count entry shares the list property info with OrderGetList.
            methodInfo = new WebMethodInfo("OrderCount",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderListService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("OrderUpdateLogisticsServiceProvider",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderLogisticsServiceProviderEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("OrderAdd",
                                          ContextUrl.Url("URL_OrderServices"), _P_OrderBO, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
			
			methodInfo = new WebMethodInfo("OrderGetMoreDetails",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // OrderGetManuallyConfirmed is the only entry that sends the period info.
            methodInfo = new WebMethodInfo("OrderGetManuallyConfirmed",
                                                ContextUrl.Url("URL_OrderServices"),_P_OrderPeriodEntity, ModeSendValue.Form);

            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("OrderGetBySourceID",
                                           ContextUrl.Url("URL_OrderServices"), _P_OrderSourceEntity, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // OrderUpdateTransportInfo is the only user of _P_OrderEntityService in this group.
            methodInfo = new WebMethodInfo("OrderUpdateTransportInfo",
                ContextUrl.Url("URL_OrderServices"), _P_OrderEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            
        }
        #endregion
        #region "product"
        /// <summary>
        /// Builds the largest group, all at URL_ProductServices. ProductGet and the ProductGet
        /// field getters take _P_ProductIdEntityService, and the add, import, duplicate, reset and
        /// ProductUpdate setters take _P_ProductEntityService. ProductGetList,
        /// ProductUpdateItemQtyList, ProductCount and ProductIsItemSKUDuplicated each send a
        /// dedicated info. Cross-sell, up-sell and linked-item entries use the related and linked
        /// infos shown further down.
        /// </summary>
        private static void InitProductServices(Hashtable methods)
        {
            _P_ProductEntityService = new WebPropertyInfos<ProductEntity>();
            _P_ProductIdEntityService = new WebPropertyInfos<ProductIdEntity>();
            _P_ProductListEntityService = new WebPropertyInfos<ProductListEntity>();
            _P_QuantityProductListEntityService = new WebPropertyInfos<UpdateItemStockListEntity>();
            _P_RelatedProductEntityService = new WebPropertyInfos<RelatedProductEntity>();
            _P_LinkedProductEntityService = new WebPropertyInfos<LinkedProductEntity>();
            // The product count and SKU-duplicate entries use scalar property infos, with defaults
            // of 0 and false.
            _P_ProductCount = new WebPropertyInfos<int>(0, ServicePropertyOptions.None, ModeSendValue.Form);
            _P_ProductIsItemSKUDuplicated = new WebPropertyInfos<bool>(false, ServicePropertyOptions.None, ModeSendValue.Form);
            //Product Service methods
            WebMethodInfo methodInfo = new WebMethodInfo("ProductUpdateLongDescription",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductAdd",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // ProductV2Add and ProductV2Import stay on URL_ProductServices with the ProductEntity
            // info. They are separate keys from Product_Add and Product_Import, which
            // InitProductV2Services sends to URL_ProductV2Services.
            methodInfo = new WebMethodInfo("ProductV2Add",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductImport",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductV2Import",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo); 

            methodInfo = new WebMethodInfo("ProductUpdate",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDuplicate",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGet",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDelete",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetCategories",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetAllPrices",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            // ProductResetFields sends the full product info, like the updaters, rather than the
            // id info that the getters send.
            methodInfo = new WebMethodInfo("ProductResetFields",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ProductGetRelatedItems",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetAvailability",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            
            methodInfo = new WebMethodInfo("ProductGetBrand",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetDescriptions",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetHandling",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetImageFilesName",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetItemCode",
                                            ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetPrice",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // ProductGetPrice1 through ProductGetPrice4 are four keys beside ProductGetPrice, each
            // registered on its own. ProductUpdatePrice1 through ProductUpdatePrice4 further down
            // mirror them with the product info.
            methodInfo = new WebMethodInfo("ProductGetPrice1",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetPrice2",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetPrice3",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetPrice4",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetQuantityInStock",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetQuantityReorder",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetSEOProperties",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetShipPrice",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetTaxRate",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetWeightAndDimensions",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetLanguage",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetName",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetItemInStock",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetEcoTaxTI",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetEANCode",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetItemCondition",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetGuarantee",
                                                    ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetUnitsForSale",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetCost",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductGetDiscountGridCode",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateName",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateDescriptions",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateImagesFileName",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateBrand",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateSEOProperties",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateHandling",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateWeightAndDimensions",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateQuantityInStock",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateQuantityReorder",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateTaxRate",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdatePrice",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdatePrice1",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdatePrice2",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdatePrice3",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdatePrice4",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateAllPrices",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateCategories",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateItemInStock",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateAvailability",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateShipPrice",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateLanguage",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateItemCode",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateEcoTaxTI",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateDiscountGridCode",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
            
            // ProductGetList is the only getter in this group that sends the list info instead of
            // the id info.
            methodInfo = new WebMethodInfo("ProductGetList",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateEANCode",
                                           ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateItemCondition",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateGuarantee",
                                                    ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateUnitsForSale",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductUpdateCost",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // ProductUpdateItemQtyList is the only ProductUpdate entry that does not send
            // _P_ProductEntityService. It sends the UpdateItemStockListEntity info.
            methodInfo = new WebMethodInfo("ProductUpdateItemQtyList",
                                          ContextUrl.Url("URL_ProductServices"), _P_QuantityProductListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
 
            // The four cross-sell and up-sell add and delete entries share the related-product
            // info. The two delete-all variants below send only the id info.
            methodInfo = new WebMethodInfo("ProductAddCrossSellItem",
                                          ContextUrl.Url("URL_ProductServices"), _P_RelatedProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductAddUpSellItem",
                                          ContextUrl.Url("URL_ProductServices"), _P_RelatedProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteCrossSellItem",
                                          ContextUrl.Url("URL_ProductServices"), _P_RelatedProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteUpSellItem",
                                          ContextUrl.Url("URL_ProductServices"), _P_RelatedProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteAllCrossSellItems",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteAllUpSellItems",
                                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductAddLinkedItem",
                                          ContextUrl.Url("URL_ProductServices"), _P_LinkedProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteLinkedItem",
                                          ContextUrl.Url("URL_ProductServices"), _P_LinkedProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // ProductDeleteAllLinkedItems sends the linked info. ProductDeleteAllLinkedToItems,
            // further down, sends only the id info.
            methodInfo = new WebMethodInfo("ProductDeleteAllLinkedItems",
                                          ContextUrl.Url("URL_ProductServices"), _P_LinkedProductEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

			methodInfo = new WebMethodInfo("ProductCount",
											ContextUrl.Url("URL_ProductServices"), _P_ProductCount, ModeSendValue.Form);

            methods.Add(methodInfo.NameMethod, methodInfo);
            methodInfo = new WebMethodInfo("ProductIsItemSKUDuplicated",
							ContextUrl.Url("URL_ProductServices"), _P_ProductIsItemSKUDuplicated, ModeSendValue.Form);

            methods.Add(methodInfo.NameMethod, methodInfo);

            // The last three entries take only the id info, the same as the getters.
            methodInfo = new WebMethodInfo("ProductDeleteAllRelatedItemOf",
                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteAllLowerEndItems",
                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("ProductDeleteAllLinkedToItems",
                          ContextUrl.Url("URL_ProductServices"), _P_ProductIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);
        }
        #endregion
        #region "user"
        /// <summary>
        /// Registers the user group at URL_UserServices. UserImport, UserUpdate, UserAdd and the
        /// UserUpdate field setters take _P_UserEntityService, except
        /// UserUpdateAdditionalShippingAddress. UserGet, UserDelete and the UserGet field getters
        /// take _P_UserIdEntityService, except UserGetList, which has the list info.
        /// UserDeleteShippingAddress sends the address id info.
        /// </summary>
        private static void InitUserServices(Hashtable methods)
        {
            _P_UserEntityService= new WebPropertyInfos<UserEntity>();
            _P_UserIdEntityService = new WebPropertyInfos<UserIdEntity>();
            _P_UserListEntityService = new WebPropertyInfos<UserListEntity>();
            _P_UserAddressEntityService = new WebPropertyInfos<UserShippingAddressEntity>();
            _P_UserAddressIdEntityService = new WebPropertyInfos<UserAddressIdEntity>();

            //User Service methods
            WebMethodInfo methodInfo = new WebMethodInfo("UserImport",
                                          ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdate",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserAdd",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGet",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserDelete",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetBillingAddress",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetBillingAddressLines",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetShippingAddress",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetShippingAddressLines",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // The key must be passed exactly as written here, letter order included, because
            // lookup is an exact string match. UserUpdateFisrtName below uses the same spelling.
            methodInfo = new WebMethodInfo("UserGetFisrtName",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetLastName",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetPassword",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetCompanyName",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetCompanyVATNumber",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetCategories",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetLanguage",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetPriceIndex",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetDiscount",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetDiscountGridCode",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetCustomerAccount",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetSubscribeToNewletters",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetSalesCodeRep",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetEmail",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetBirthDate",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetFiscalCode",
                                           ContextUrl.Url("URL_UserServices"), _P_UserIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateBillingAddress",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateBillingAddressLines",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateShippingAddress",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateShippingAddressLines",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateFisrtName",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateLastName",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdatePassword",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateCompanyName",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateCompanyVATNumber",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateCategories",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateLanguage",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdatePriceIndex",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateDiscount",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateDiscountGridCode",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateCustomerAccount",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateSubscribeToNewletters",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateSalesCodeRep",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateEmail",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateFiscalCode",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserUpdateBirthDate",
                                           ContextUrl.Url("URL_UserServices"), _P_UserEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserGetList",
                                           ContextUrl.Url("URL_UserServices"), _P_UserListEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            // Named like the other updaters, but this entry sends the shipping-address info rather
            // than _P_UserEntityService.
            methodInfo = new WebMethodInfo("UserUpdateAdditionalShippingAddress",
                                           ContextUrl.Url("URL_UserServices"), _P_UserAddressEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

            methodInfo = new WebMethodInfo("UserDeleteShippingAddress",
                                            ContextUrl.Url("URL_UserServices"), _P_UserAddressIdEntityService, ModeSendValue.Form);
            methods.Add(methodInfo.NameMethod, methodInfo);

         }
        #endregion


        #region variable for counter and evaluation call
        /// <summary>
        /// The counter is wrapped for synchronized access because every call to CallMethodService,
        /// from any thread, increments it. _Delay and _CountEvaluation are shared by all those
        /// calls as well.
        /// </summary>
        private static TimeCounter _Counter = TimeCounter.Synchronize(new TimeCounter());
        /// <summary>
        /// Milliseconds passed to Thread.Sleep after each call. It starts at 0 and, once an
        /// evaluation sets it, lies between 0 and 100. Its initializer runs after Init(), which
        /// leaves the table unaffected because Init never reads or writes it.
        /// </summary>
        private static int _Delay = 0;
        /// <summary>
        /// _CountEvaluation holds the counter value at the last evaluation. The next evaluation
        /// happens 100 calls after that value.
        /// </summary>
        private static int _CountEvaluation;
        #endregion
    }
}
