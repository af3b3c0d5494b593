/*
 * Holds the product operation keys as compile-time string constants whose values spell out their
 * own member names, so callers can write ProductServices.ProductGet instead of a bare literal.
 * Because they are const, each value is copied into every assembly that uses it at build time, and
 * a consumer sees a changed value only after it is rebuilt. Most Get keys have an Update twin, and
 * cross-sell, up-sell and linked items each come in Add, Delete and DeleteAll forms.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class ProductServices
    {
        /// <summary>
        /// Being const, any of these values can serve as a switch case label or an attribute
        /// argument, which a static readonly field could not.
        /// </summary>
        public const string ProductAdd = "ProductAdd";
        /// <summary>
        /// ProductAdd and ProductV2Add differ only by the V2 infix and are separate keys, and
        /// neither equals Product_Add in ProductV2Services, which joins its words with an
        /// underscore.
        /// </summary>
        public const string ProductV2Add = "ProductV2Add";
        public const string ProductDuplicate = "ProductDuplicate";
        public const string ProductUpdate = "ProductUpdate";
        public const string ProductImport = "ProductImport";
        public const string ProductV2Import = "ProductV2Import";
        public const string ProductGet = "ProductGet";
        public const string ProductDelete = "ProductDelete";
        /// <summary>
        /// From here to ProductGetCost each key is ProductGet followed by a field name, for example
        /// ProductGet plus Brand gives ProductGetBrand; its Update key swaps Get for Update, giving
        /// ProductUpdateBrand.
        /// </summary>
        public const string ProductGetCategories = "ProductGetCategories";
        public const string ProductGetAllPrices = "ProductGetAllPrices";
        public const string ProductGetAttributes = "ProductGetAttributes";
        public const string ProductGetAvailability = "ProductGetAvailability";
        public const string ProductGetBrand = "ProductGetBrand";
        public const string ProductGetDescriptions = "ProductGetDescriptions";
        public const string ProductGetHandling = "ProductGetHandling";
        /// <summary>
        /// The update key for this field is spelled ProductUpdateImagesFileName, so swapping Get
        /// for Update here yields a string that no constant in this class holds.
        /// </summary>
        public const string ProductGetImageFilesName = "ProductGetImageFilesName";
        public const string ProductGetItemCode = "ProductGetItemCode";
        public const string ProductGetPrice = "ProductGetPrice";
        /// <summary>
        /// The numbered price keys run only from 1 to 4, beside the unnumbered price key and the
        /// AllPrices key, so a key built from an index of 0 or 5 matches no constant here.
        /// </summary>
        public const string ProductGetPrice1 = "ProductGetPrice1";
        public const string ProductGetPrice2 = "ProductGetPrice2";
        public const string ProductGetPrice3 = "ProductGetPrice3";
        public const string ProductGetPrice4 = "ProductGetPrice4";
        public const string ProductGetQuantityInStock = "ProductGetQuantityInStock";
        public const string ProductGetQuantityReorder = "ProductGetQuantityReorder";
        public const string ProductGetSEOProperties = "ProductGetSEOProperties";
        public const string ProductGetShipPrice = "ProductGetShipPrice";
        public const string ProductGetTaxRate = "ProductGetTaxRate";
        public const string ProductGetWeightAndDimensions = "ProductGetWeightAndDimensions";
        public const string ProductGetLanguage = "ProductGetLanguage";
        public const string ProductGetName = "ProductGetName";
        public const string ProductGetItemInStock = "ProductGetItemInStock";
        public const string ProductGetEcoTaxTI = "ProductGetEcoTaxTI";
        public const string ProductGetDiscountGridCode = "ProductGetDiscountGridCode";
        public const string ProductGetList = "ProductGetList";
        public const string ProductGetEANCode = "ProductGetEANCode";
        public const string ProductGetItemCondition = "ProductGetItemCondition";
        public const string ProductGetGuarantee = "ProductGetGuarantee";
        public const string ProductGetUnitsForSale = "ProductGetUnitsForSale";
        public const string ProductGetCost = "ProductGetCost";
        public const string ProductCount = "ProductCount";
        public const string ProductCountPerLanguage = "ProductCountPerLanguage";
        /// <summary>
        /// Update keys mirror the Get list in a different order; ProductUpdateLongDescription and
        /// ProductUpdateItemQtyList have no Get counterpart in this class.
        /// </summary>
        public const string ProductUpdateName = "ProductUpdateName";
        public const string ProductUpdateDescriptions = "ProductUpdateDescriptions";
        public const string ProductUpdateLongDescription = "ProductUpdateLongDescription";
        public const string ProductUpdateImagesFileName = "ProductUpdateImagesFileName";
        public const string ProductUpdateBrand = "ProductUpdateBrand";
        public const string ProductUpdateSEOProperties = "ProductUpdateSEOProperties";
        public const string ProductUpdateHandling = "ProductUpdateHandling";
        public const string ProductUpdateWeightAndDimensions = "ProductUpdateWeightAndDimensions";
        public const string ProductUpdateQuantityInStock = "ProductUpdateQuantityInStock";
        public const string ProductUpdateQuantityReorder = "ProductUpdateQuantityReorder";
        public const string ProductUpdateTaxRate = "ProductUpdateTaxRate";
        public const string ProductUpdatePrice = "ProductUpdatePrice";
        public const string ProductUpdatePrice1 = "ProductUpdatePrice1";
        public const string ProductUpdatePrice2 = "ProductUpdatePrice2";
        public const string ProductUpdatePrice3 = "ProductUpdatePrice3";
        public const string ProductUpdatePrice4 = "ProductUpdatePrice4";
        public const string ProductUpdateAllPrices = "ProductUpdateAllPrices";
        public const string ProductUpdateCategories = "ProductUpdateCategories";
        public const string ProductUpdateItemInStock = "ProductUpdateItemInStock";
        public const string ProductUpdateAvailability = "ProductUpdateAvailability";
        public const string ProductUpdateShipPrice = "ProductUpdateShipPrice";
        public const string ProductUpdateLanguage = "ProductUpdateLanguage";
        public const string ProductUpdateItemCode = "ProductUpdateItemCode";
        public const string ProductUpdateEcoTaxTI = "ProductUpdateEcoTaxTI";
        public const string ProductUpdateDiscountGridCode = "ProductUpdateDiscountGridCode";
        public const string ProductUpdateEANCode = "ProductUpdateEANCode";
        public const string ProductUpdateItemCondition = "ProductUpdateItemCondition";
        public const string ProductUpdateGuarantee = "ProductUpdateGuarantee";
        public const string ProductUpdateUnitsForSale = "ProductUpdateUnitsForSale";
        public const string ProductUpdateCost = "ProductUpdateCost";
        public const string ProductUpdateItemQtyList = "ProductUpdateItemQtyList";
        /// <summary>
        /// The verb comes after the noun here, unlike ProductGetAttributes, so the Get-to-Update
        /// swap does not produce this key.
        /// </summary>
        public const string ProductAttributesUpdate = "ProductAttributesUpdate";
        public const string ProductAddCrossSellItem = "ProductAddCrossSellItem";
        public const string ProductAddUpSellItem = "ProductAddUpSellItem";
        public const string ProductDeleteCrossSellItem = "ProductDeleteCrossSellItem";
        public const string ProductDeleteUpSellItem = "ProductDeleteUpSellItem";
        public const string ProductDeleteAllCrossSellItems = "ProductDeleteAllCrossSellItems";
        public const string ProductDeleteAllUpSellItems = "ProductDeleteAllUpSellItems";
        /// <summary>
        /// Only the bundled items have both a Get and an Update key in this block; the packaging
        /// keys that follow have Update and Delete forms but no Get.
        /// </summary>
        public const string ProductGetBundledItems = "ProductGetBundledItems";
        public const string ProductUpdateBundledItems = "ProductUpdateBundledItems";
        public const string ProductUpdatePackaging = "ProductUpdatePackaging";
        public const string ProductDeletePackaging = "ProductDeletePackaging";
        public const string ProductAddLinkedItem = "ProductAddLinkedItem";
        public const string ProductDeleteLinkedItem = "ProductDeleteLinkedItem";
        public const string ProductDeleteAllLinkedItems = "ProductDeleteAllLinkedItems";
        public const string ProductUpdateUserPricePerPackaging = "ProductUpdateUserPricePerPackaging";
        public const string ProductDeleteUserPackagingPrices = "ProductDeleteUserPackagingPrices";
        public const string ProductUpdatePackagingOptions = "ProductUpdatePackagingOptions";
        public const string ProductGetAdditionalImageList = "ProductGetAdditionalImageList";
        public const string ProductResetFields = "ProductResetFields";
        public const string ProductIsItemSKUDuplicated = "ProductIsItemSKUDuplicated";
        /// <summary>
        /// The DeleteAll suffixes below (RelatedItemOf, LowerEndItems, LinkedToItems) are distinct
        /// strings from ProductDeleteAllLinkedItems above.
        /// </summary>
        public const string ProductGetRelatedItems = "ProductGetRelatedItems";
        public const string ProductDeleteAllRelatedItemOf = "ProductDeleteAllRelatedItemOf";
        public const string ProductDeleteAllLowerEndItems = "ProductDeleteAllLowerEndItems";
        public const string ProductDeleteAllLinkedToItems = "ProductDeleteAllLinkedToItems";
    }
}
