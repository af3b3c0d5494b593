/*
 * Declares the product web-service contract. Every operation takes an IWSIdentity first and then
 * one entity argument, and all but one return an IDataResult wrapper. Reads address a product
 * through IProductIdEntity and give back a whole IProductEntity. Most field getters have a
 * matching updater that accepts an IProductEntity and returns an int result. Each method carries
 * an OxWSMethodInfos attribute with a numeric code, a second small number and an exposed name. The
 * interface itself carries the service name used by its SOAP and REST URL attributes. As an
 * interface it holds no state and sets no call order.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    using Ox.InternalConstants.Resources;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Contracts.Rules;
    using Ox.Sys.OxServices.Entity.Services;

    /// <summary>
    /// Interface for Product application service
    /// </summary>
    [OxWSInfos(15, Name = "ProductServices")]
    [WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "ProductServices")]
    [WSRESTURL(typeof(_OxStaticProxySRProvider), null, "ProductServices")]
    public interface IProductApplicationService : IApplicationService
    {
        #region Add/Import/Update/Delete

        /// <summary>
        /// Across this interface the second OxWSMethodInfos argument follows one grouping: 0 on
        /// every Get, Count and Is method, 1 on each update and on the reset, 2 on each add,
        /// duplicate and import, and 3 on each delete. The last digit of the first number splits
        /// the same way: 0 for reads, 1 for adds, imports, duplicate, updates and reset, and 2 for
        /// deletes. No two methods share a first number.
        /// </summary>
        [OxWSMethodInfos(30011, 2, Name = "ProductAdd")]
        IDataResult<int> ProductAdd(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// Takes the same IProductEntity input as ProductAdd, but its result is typed as
        /// IProductIdEntity instead of a bare int.
        /// </summary>
        [OxWSMethodInfos(30031, 2, Name = "ProductV2Add")]
        IDataResult<IProductIdEntity> ProductV2Add(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// Duplication takes a full IProductEntity rather than just an id. It returns the same int
        /// result shape as ProductAdd and sits in the add group, with second argument 2.
        /// </summary>
        [OxWSMethodInfos(30411, 2, Name = "ProductDuplicate")]
        IDataResult<int> ProductDuplicate(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// Only the two import methods set MultiOxId and carry OxIdWSMethodInfos(1); no other add
        /// or update has either attribute.
        /// </summary>
        [OxWSMethodInfos(30041, 2, Name = "ProductImport", MultiOxId = true)]
        [OxIdWSMethodInfos(1)]
        IDataResult<int> ProductImport(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// Relates to ProductImport the way ProductV2Add relates to ProductAdd: the input is the
        /// same, the result is IProductIdEntity, and it carries the same two import-only attribute
        /// settings.
        /// </summary>
        [OxWSMethodInfos(30421, 2, Name = "ProductV2Import", MultiOxId = true)]
        [OxIdWSMethodInfos(1)]
        IDataResult<IProductIdEntity> ProductV2Import(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// Takes the whole IProductEntity. Its code 30021 pairs with ProductGet's 30020, in the
        /// same way each field updater below pairs with one getter, for example ProductGetBrand
        /// 30050 and ProductUpdateBrand 30051.
        /// </summary>
        [OxWSMethodInfos(30021, 1, Name = "ProductUpdate")]
        IDataResult<int> ProductUpdate(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// Deletion needs only an IProductIdEntity, unlike the add and update methods, which take a
        /// full IProductEntity.
        /// </summary>
        [OxWSMethodInfos(30002, 3, Name = "ProductDelete")]
        IDataResult<int> ProductDelete(IWSIdentity identity, IProductIdEntity product);

        #endregion

        #region Get/Count


        /// <summary>
        /// ProductCount takes nothing beyond the identity. ProductCountPerLanguage narrows the
        /// count by an ILanguageEntity, and both return an int inside IDataResult.
        /// </summary>
        [OxWSMethodInfos(30370, 0, Name = "ProductCount")]
        IDataResult<int> ProductCount(IWSIdentity identity);

        [OxWSMethodInfos(30390, 0, Name = "ProductCountPerLanguage")]
        IDataResult<int> ProductCountPerLanguage(IWSIdentity identity, ILanguageEntity languageEntity);

        /// <summary>
        /// ProductGet and each narrow getter in this region take the same IProductIdEntity and
        /// return the same IProductEntity type, so the result type alone does not show which getter
        /// produced it.
        /// </summary>
        [OxWSMethodInfos(30020, 0, Name = "ProductGet")]
        IDataResult<IProductEntity> ProductGet(IWSIdentity identity, IProductIdEntity product);

        /// <summary>
        /// Categories read under code 30290 and are written by ProductUpdateCategories under 30291,
        /// following the getter-to-updater pairing.
        /// </summary>
        [OxWSMethodInfos(30290, 0, Name = "ProductGetCategories")]
        IDataResult<IProductEntity> ProductGetCategories(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30130, 0, Name = "ProductGetAllPrices")]
        IDataResult<IProductEntity> ProductGetAllPrices(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30220, 0, Name = "ProductGetAvailability")]
        IDataResult<IProductEntity> ProductGetAvailability(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30050, 0, Name = "ProductGetBrand")]
        IDataResult<IProductEntity> ProductGetBrand(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30170, 0, Name = "ProductGetDescriptions")]
        IDataResult<IProductEntity> ProductGetDescriptions(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30210, 0, Name = "ProductGetHandling")]
        IDataResult<IProductEntity> ProductGetHandling(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30180, 0, Name = "ProductGetImageFilesName")]
        IDataResult<IProductEntity> ProductGetImageFilesName(IWSIdentity identity, IProductIdEntity product);

        /// <summary>
        /// The only getter that takes an IProductKeyEntity rather than an IProductIdEntity. It is
        /// also the only one that returns an IProductImageListEntity, and it has no paired updater.
        /// </summary>
        [OxWSMethodInfos(30380, 0, Name = "ProductGetAdditionalImageList")]
        IDataResult<IProductImageListEntity> ProductGetAdditionalImageList(IWSIdentity identity, IProductKeyEntity productKey);

        [OxWSMethodInfos(30300, 0, Name = "ProductGetItemCode")]
        IDataResult<IProductEntity> ProductGetItemCode(IWSIdentity identity, IProductIdEntity product);

        /// <summary>
        /// The five price codes do not follow name order. Price is 30070, Price2 is 30080, Price4
        /// is 30090, Price1 is 30100 and Price3 is 30110. Each updater adds one, for example
        /// ProductUpdatePrice3 is 30111.
        /// </summary>
        [OxWSMethodInfos(30070, 0, Name = "ProductGetPrice")]
        IDataResult<IProductEntity> ProductGetPrice(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30100, 0, Name = "ProductGetPrice1")]
        IDataResult<IProductEntity> ProductGetPrice1(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30080, 0, Name = "ProductGetPrice2")]
        IDataResult<IProductEntity> ProductGetPrice2(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30110, 0, Name = "ProductGetPrice3")]
        IDataResult<IProductEntity> ProductGetPrice3(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30090, 0, Name = "ProductGetPrice4")]
        IDataResult<IProductEntity> ProductGetPrice4(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30200, 0, Name = "ProductGetQuantityInStock")]
        IDataResult<IProductEntity> ProductGetQuantityInStock(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30250, 0, Name = "ProductGetQuantityReorder")]
        IDataResult<IProductEntity> ProductGetQuantityReorder(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30230, 0, Name = "ProductGetSEOProperties")]
        IDataResult<IProductEntity> ProductGetSEOProperties(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30280, 0, Name = "ProductGetShipPrice")]
        IDataResult<IProductEntity> ProductGetShipPrice(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30060, 0, Name = "ProductGetTaxRate")]
        IDataResult<IProductEntity> ProductGetTaxRate(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30240, 0, Name = "ProductGetWeightAndDimensions")]
        IDataResult<IProductEntity> ProductGetWeightAndDimensions(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30140, 0, Name = "ProductGetLanguage")]
        IDataResult<IProductEntity> ProductGetLanguage(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30150, 0, Name = "ProductGetName")]
        IDataResult<IProductEntity> ProductGetName(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30160, 0, Name = "ProductGetItemInStock")]
        IDataResult<IProductEntity> ProductGetItemInStock(IWSIdentity identity, IProductIdEntity product);

        /// <summary>
        /// The exposed Name spells EcoTax with a capital T, while the C# method is
        /// ProductGetEcotaxTI. The attribute string and the method name therefore differ in casing
        /// here and on the matching updater.
        /// </summary>
        [OxWSMethodInfos(30190, 0, Name = "ProductGetEcoTaxTI")]
        IDataResult<IProductEntity> ProductGetEcotaxTI(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30270, 0, Name = "ProductGetDiscountGridCode")]
        IDataResult<IProductEntity> ProductGetDiscountGridCode(IWSIdentity identity, IProductIdEntity product);

        /// <summary>
        /// The only getter whose input and output are the same type, IProductListEntity, rather
        /// than an id going in and an IProductEntity coming out.
        /// </summary>
        [OxWSMethodInfos(30310, 0, Name = "ProductGetList")]
        IDataResult<IProductListEntity> ProductGetList(IWSIdentity identity, IProductListEntity product);

        [OxWSMethodInfos(30320, 0, Name = "ProductGetEANCode")]
        IDataResult<IProductEntity> ProductGetEANCode(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30330, 0, Name = "ProductGetItemCondition")]
        IDataResult<IProductEntity> ProductGetItemCondition(IWSIdentity identity, IProductIdEntity product);
        
        [OxWSMethodInfos(30340, 0, Name = "ProductGetGuarantee")]
        IDataResult<IProductEntity> ProductGetGuarantee(IWSIdentity identity, IProductIdEntity product);

        [OxWSMethodInfos(30350, 0, Name = "ProductGetUnitsForSale")]
        IDataResult<IProductEntity> ProductGetUnitsForSale(IWSIdentity identity, IProductIdEntity product);

        /// <summary>
        /// The cost getter, 30360, pairs with ProductUpdateCost, 30361, and closes the run of
        /// getters that have a matching updater.
        /// </summary>
        [OxWSMethodInfos(30360, 0, Name = "ProductGetCost")]
        IDataResult<IProductEntity> ProductGetCost(IWSIdentity identity, IProductIdEntity product);



        #endregion

        #region Update

        /// <summary>
        /// Each updater in this region takes a full IProductEntity and returns an int result. Its
        /// code is its getter's code plus one, so the pairings stay traceable by number.
        /// </summary>
        [OxWSMethodInfos(30291, 1, Name = "ProductUpdateCategories")]
        IDataResult<int> ProductUpdateCategories(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30131, 1, Name = "ProductUpdateAllPrices")]
        IDataResult<int> ProductUpdateAllPrices(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30221, 1, Name = "ProductUpdateAvailability")]
        IDataResult<int> ProductUpdateAvailability(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30051, 1, Name = "ProductUpdateBrand")]
        IDataResult<int> ProductUpdateBrand(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30171, 1, Name = "ProductUpdateDescriptions")]
        IDataResult<int> ProductUpdateDescriptions(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30211, 1, Name = "ProductUpdateHandling")]
        IDataResult<int> ProductUpdateHandling(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30181, 1, Name = "ProductUpdateImagesFileName")]
        IDataResult<int> ProductUpdateImagesFileName(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30161, 1, Name = "ProductUpdateItemInStock")]
        IDataResult<int> ProductUpdateItemInStock(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30071, 1, Name = "ProductUpdatePrice")]
        IDataResult<int> ProductUpdatePrice(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30101, 1, Name = "ProductUpdatePrice1")]
        IDataResult<int> ProductUpdatePrice1(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30081, 1, Name = "ProductUpdatePrice2")]
        IDataResult<int> ProductUpdatePrice2(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30111, 1, Name = "ProductUpdatePrice3")]
        IDataResult<int> ProductUpdatePrice3(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30091, 1, Name = "ProductUpdatePrice4")]
        IDataResult<int> ProductUpdatePrice4(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30201, 1, Name = "ProductUpdateQuantityInStock")]
        IDataResult<int> ProductUpdateQuantityInStock(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30251, 1, Name = "ProductUpdateQuantityReorder")]
        IDataResult<int> ProductUpdateQuantityReorder(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30231, 1, Name = "ProductUpdateSEOProperties")]
        IDataResult<int> ProductUpdateSEOProperties(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30281, 1, Name = "ProductUpdateShipPrice")]
        IDataResult<int> ProductUpdateShipPrice(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30061, 1, Name = "ProductUpdateTaxRate")]
        IDataResult<int> ProductUpdateTaxRate(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30241, 1, Name = "ProductUpdateWeightAndDimensions")]
        IDataResult<int> ProductUpdateWeightAndDimensions(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30141, 1, Name = "ProductUpdateLanguage")]
        IDataResult<int> ProductUpdateLanguage(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30151, 1, Name = "ProductUpdateName")]
        IDataResult<int> ProductUpdateName(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30301, 1, Name = "ProductUpdateItemCode")]
        IDataResult<int> ProductUpdateItemCode(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// As with the getter, the exposed Name reads ProductUpdateEcoTaxTI while the method name
        /// is ProductUpdateEcotaxTI.
        /// </summary>
        [OxWSMethodInfos(30191, 1, Name = "ProductUpdateEcoTaxTI")]
        IDataResult<int> ProductUpdateEcotaxTI(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30271, 1, Name = "ProductUpdateDiscountGridCode")]
        IDataResult<int> ProductUpdateDiscountGridCode(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30321, 1, Name = "ProductUpdateEANCode")]
        IDataResult<int> ProductUpdateEANCode(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30331, 1, Name = "ProductUpdateItemCondition")]
        IDataResult<int> ProductUpdateItemCondition(IWSIdentity identity, IProductEntity product);
        
        [OxWSMethodInfos(30341, 1, Name = "ProductUpdateGuarantee")]
        IDataResult<int> ProductUpdateGuarantee(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30351, 1, Name = "ProductUpdateUnitsForSale")]
        IDataResult<int> ProductUpdateUnitsForSale(IWSIdentity identity, IProductEntity product);

        [OxWSMethodInfos(30361, 1, Name = "ProductUpdateCost")]
        IDataResult<int> ProductUpdateCost(IWSIdentity identity, IProductEntity product);

        /// <summary>
        /// The only method whose result is not a bare IDataResult: int results come back inside an
        /// ISummaryListResultService. Its code 30371 sits next to ProductCount's 30370 even though
        /// the two do unrelated work, so a shared base does not always mean a getter-updater pair.
        /// </summary>
        [OxWSMethodInfos(30371, 1, Name = "ProductUpdateItemQtyList")]
        ISummaryListResultService<IDataResult<int>> ProductUpdateItemQtyList(IWSIdentity identity, IUpdateItemStockListEntity quantityProductList);

        #endregion

        #region Cross and Up Sell management by products

        /// <summary>
        /// Cross-sell and up-sell additions take an IRelatedProductEntity. Their codes 30391 and
        /// 30401 share bases with ProductCountPerLanguage, 30390, and ProductIsItemSKUDuplicated,
        /// 30400, another case where neighbouring codes are not a pair.
        /// </summary>
        [OxWSMethodInfos(30391, 2, Name = "ProductAddCrossSellItem")]
        IDataResult<int> ProductAddCrossSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity);

        [OxWSMethodInfos(30401, 2, Name = "ProductAddUpSellItem")]
        IDataResult<int> ProductAddUpSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity);

        /// <summary>
        /// Deleting one cross-sell or up-sell item takes the same IRelatedProductEntity as adding
        /// it. The delete-all variants that follow need only the product's IProductIdEntity.
        /// </summary>
        [OxWSMethodInfos(30012, 3, Name = "ProductDeleteCrossSellItem")]
        IDataResult<int> ProductDeleteCrossSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity);

        [OxWSMethodInfos(30022, 3, Name = "ProductDeleteUpSellItem")]
        IDataResult<int> ProductDeleteUpSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity);

        [OxWSMethodInfos(30032, 3, Name = "ProductDeleteAllCrossSellItems")]
        IDataResult<int> ProductDeleteAllCrossSellItems(IWSIdentity identity, IProductIdEntity productIdEntity);

        [OxWSMethodInfos(30042, 3, Name = "ProductDeleteAllUpSellItems")]
        IDataResult<int> ProductDeleteAllUpSellItems(IWSIdentity identity, IProductIdEntity productIdEntity);

        #endregion

        #region Linked Items, Lower End and "linked to" items management by products

        /// <summary>
        /// Adding and removing one linked item both use an ILinkedProductEntity, while removing all
        /// of them takes only an IProductIdEntity.
        /// </summary>
        [OxWSMethodInfos(30431, 2, Name = "ProductAddLinkedItem")]
        IDataResult<int> ProductAddLinkedItem(IWSIdentity identity, ILinkedProductEntity linkedProductEntity);

        [OxWSMethodInfos(30052, 3, Name = "ProductDeleteLinkedItem")]
        IDataResult<int> ProductDeleteLinkedItem(IWSIdentity identity, ILinkedProductEntity linkedProductEntity);

        [OxWSMethodInfos(30062, 3, Name = "ProductDeleteAllLinkedItems")]
        IDataResult<int> ProductDeleteAllLinkedItems(IWSIdentity identity, IProductIdEntity productIdEntity);

        #endregion

        #region Reset Fields

        /// <summary>
        /// The reset is grouped with the updates, with second argument 1. It takes its own
        /// IProductResetFieldsEntity instead of an IProductEntity.
        /// </summary>
        [OxWSMethodInfos(30441, 1, Name = "ProductResetFields")]
        IDataResult<int> ProductResetFields(IWSIdentity identity, IProductResetFieldsEntity productResetFields);

        #endregion

        #region Related Items

        /// <summary>
        /// The only method returning a bool. It checks an item SKU with a language through an
        /// IProductItemSKULanguageEntity and is marked as a read, with second argument 0.
        /// </summary>
        [OxWSMethodInfos(30400, 0, Name = "ProductIsItemSKUDuplicated")]
        IDataResult<bool> ProductIsItemSKUDuplicated(IWSIdentity identity, IProductItemSKULanguageEntity productItemSKULanguageEntity);

        /// <summary>
        /// Takes an IProductItemSKULanguageIdEntity and returns an IProductRelatedItemsEntity. Its
        /// code 30410 shares a base with ProductDuplicate's 30411.
        /// </summary>
        [OxWSMethodInfos(30410, 0, Name = "ProductGetRelatedItems")]
        IDataResult<IProductRelatedItemsEntity> ProductGetRelatedItems(IWSIdentity identity, IProductItemSKULanguageIdEntity productItemSKULanguageIdEntity);

        /// <summary>
        /// These three delete-all codes, 30072, 30082 and 30092, complete the bases of the Price,
        /// Price2 and Price4 getter-updater pairs.
        /// </summary>
        [OxWSMethodInfos(30072, 3, Name = "ProductDeleteAllRelatedItemOf")]
        IDataResult<int> ProductDeleteAllRelatedItemOf(IWSIdentity identity, IProductIdEntity productIdEntity);

        /// <summary>
        /// The lower-end and linked-to delete-all methods are declared in this region, not in the
        /// region whose title names them.
        /// </summary>
        [OxWSMethodInfos(30082, 3, Name = "ProductDeleteAllLowerEndItems")]
        IDataResult<int> ProductDeleteAllLowerEndItems(IWSIdentity identity, IProductIdEntity productIdEntity);

        [OxWSMethodInfos(30092, 3, Name = "ProductDeleteAllLinkedToItems")]
        IDataResult<int> ProductDeleteAllLinkedToItems(IWSIdentity identity, IProductIdEntity productIdEntity);

        #endregion
    }
}
