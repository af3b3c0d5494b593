/*
 * Reads and updates a user's discount rules and product records, and turns product rows into
 * DataPlugProductEntity objects or dictionaries keyed by product ID. Each method opens its own
 * CRUD service in a using block, builds ITC filter expressions on columns such as UserID, Active,
 * Language and ProductID, runs a Select, and then copies, groups, updates or deletes the rows it
 * gets back. The methods share no state, so they can be called in any order. When no language is
 * given, the product queries match rows whose Language is null, and GetProducts also matches rows
 * whose Language is a single space.
 */
using Ox.CommonApplicationServices;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Security;
using Ox.WinApplicationServices.WinEntity;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using System.Collections.Generic;
using System.Linq;
using Ox.CommonCRUDServices.Contracts;

namespace Ox.WinApplicationServices.Services
{
    public partial class ProductApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Selects every discount rule with this UserID. A rule whose Uploaded has no value is
        /// deleted. A rule that has been uploaded and is still active is set inactive and updated.
        /// Uploaded rules that are already inactive are left alone. The first Delete or Update that
        /// reports an error is returned at once, and any rules after it are not processed. For
        /// example, with one rule that was never uploaded, one uploaded active rule and one
        /// uploaded inactive rule, the first is deleted, the second is deactivated, and the result
        /// is 1.
        /// </summary>
        public IDataResult<int> SetAllDiscountRuleCustomToInactive(IWSIdentity identity, int userID)
        {
            // Counts only deactivations; deleted rules are not included in the returned number.
            int nombreRuleDesactive = 0;
            using (ITCEqualExpression expUserID = new ITCEqualExpression("UserID", userID))
            {
                using (DiscountRulesCRUDService discountRules = new DiscountRulesCRUDService())
                {
                    IList<IDataDiscountRules> allDiscountRulesCustom = discountRules.Select(identity, expUserID);
                    // The loop variable is the concrete DataDiscountRules, so each returned
                    // element is cast to it; an element of another type would throw
                    // InvalidCastException.
                    foreach (DataDiscountRules allDiscountRulesCustomItem in allDiscountRulesCustom)
                    {
                        // A missing Uploaded value is the only case that leads to a delete.
                        if (!allDiscountRulesCustomItem.Uploaded.HasValue)
                        {
                            IDataResult<int> res = discountRules.Delete(allDiscountRulesCustomItem);
                            //pas de log sur ça
                            if (res.IsError) return res;
                        }
                        else if (allDiscountRulesCustomItem.Active == true)
                        {
                            // The entity is changed in memory first and only takes effect through
                            // the Update call below.
                            allDiscountRulesCustomItem.Active = false;
                            IDataResult<int> res = discountRules.Update(allDiscountRulesCustomItem);
                            if (res.IsError) return res;
                            ++nombreRuleDesactive;
                        }
                    }
                }
            }

            // On success, the result carries the number of rules switched to inactive.
            return ResultServiceHelper.NewDataResultOk<int>(nombreRuleDesactive);
        }

        /// <summary>
        /// Counts the user's rules that have Active set to false, without deleting or changing
        /// anything. After SetAllDiscountRuleCustomToInactive, this count includes the rules it
        /// just deactivated as well as any that were already inactive.
        /// </summary>
        public int GetUserDiscountRulesToDelete(IWSIdentity identity, int userID)
        {
            using (ITCEqualExpression expUserID = new ITCEqualExpression("UserID", userID))
            {
                using (ITCEqualExpression expActive = new ITCEqualExpression("Active", false))
                {
                    // The junction requires both conditions, so only rows that match the user and
                    // are inactive are counted.
                    using (ITCAndJunction expAndUserIDAndActive = new ITCAndJunction())
                    {
                        expAndUserIDAndActive.Add(expUserID);
                        expAndUserIDAndActive.Add(expActive);

                        using (DiscountRulesCRUDService discountRules = new DiscountRulesCRUDService())
                        {
                            IList<IDataDiscountRules> allDiscountRulesCustom = discountRules.Select(identity, expAndUserIDAndActive);
                            return allDiscountRulesCustom.Count;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects products filtered by language, and by the caller's predicates when they are
        /// given. It then loads the product-ext rows for the same language, indexes them by
        /// ProductID, and builds one entity per product. Ext data is merged into an entity only
        /// when an ext row has the product's Id. Prices are never loaded here: an empty price list
        /// is passed to the ext copy.
        /// </summary>
        public IList<DataPlugProductEntity> GetAllProductsOfUser(IWSIdentity identity, string language, IITCCritere predicates)
        {
            IList<DataPlugProductEntity> returnProducts = new List<DataPlugProductEntity>();
            using (ProductCRUDService productCrudSrv = new ProductCRUDService())
            {
                IList<IDataProduct> products = new List<IDataProduct>();
                IITCCritere expLang = null;
                // A second, separate language criterion is kept because expLang may be wrapped
                // together with the predicates, and the ext query must filter on language alone.
                IITCCritere newExpLang = null;
                if (string.IsNullOrEmpty(language))
                {
                    expLang = new ITCNullExpression("Language");
                    newExpLang = new ITCNullExpression("Language");
                    if (predicates != null)
                    {
                        // With predicates, the product query matches rows that satisfy both the
                        // predicates and the language condition.
                        expLang = new ITCAndExpression(predicates, expLang);
                    }
                    products = productCrudSrv.Select(identity, expLang, null, null);

                }
                else
                {
                    expLang = new ITCEqualExpression("Language", language);
                    newExpLang = new ITCEqualExpression("Language", language);
                    if (predicates != null)
                    {
                        expLang = new ITCAndExpression(predicates, expLang);
                    }
                    products = productCrudSrv.Select(identity, expLang, null, null);

                }
                using (ProductExtCRUDService productExtCrudSrv = new ProductExtCRUDService())
                {
                    // The ext rows are not restricted by the predicates, so the map can hold
                    // entries for products that are not in the list; those entries are simply
                    // never looked up.
                    IList<IDataProductExt> productsExt = productExtCrudSrv.Select(identity, newExpLang);

                    Dictionary<int, IDataProductExt> dicIDataptoductExt = new Dictionary<int, IDataProductExt>();
                    foreach (IDataProductExt DataProductExt in productsExt)
                    {
                        DataProductExt dataProductExtIt = DataProductExt as DataProductExt;
                        // Rows that are not a DataProductExt or have no ProductID are skipped, so
                        // every key in the map is a real product id.
                        if (dataProductExtIt != null && dataProductExtIt.ProductID != null)
                        {
                            // Dictionary.Add throws ArgumentException if two ext rows for this
                            // language share a ProductID.
                            dicIDataptoductExt.Add((int)dataProductExtIt.ProductID, DataProductExt);

                        }
                    }

                    foreach (IDataProduct DataProduct in products)
                    {
                        DataPlugProductEntity CurProduct = new DataPlugProductEntity();
                        DataProductExt DataProductExtIt = null;
                        // The base product fields are copied first; the ext copy below adds to the
                        // same entity.
                        CopyDataProductToProductEntity(identity, DataProduct as DataProduct, CurProduct);
                        if (dicIDataptoductExt.ContainsKey(DataProduct.Id))
                        {
                            DataProductExtIt = dicIDataptoductExt[DataProduct.Id] as DataProductExt;
                        }

                        if (DataProductExtIt != null)
                        {
                            // The empty list means the ext copy receives no price rows.
                            CopyDataProductExtToProductExtEntity(DataProductExtIt, new List<CommonCRUDServices.Contracts.IDataProductPrices>(), CurProduct);
                        }
                        returnProducts.Add(CurProduct);
                    }
                }
            }
            return returnProducts;
        }

        /// <summary>
        /// Returns every product for the language, keyed by Id. A null or empty language selects
        /// rows with a null Language. A duplicate Id makes Add throw ArgumentException. A row that
        /// is not a DataProduct is stored as a null value because of the as cast.
        /// </summary>
        public Dictionary<int, DataProduct> GetAllProductsDataOfUser(IWSIdentity identity, string language)
        {
            Dictionary<int, DataProduct> returnProducts = new Dictionary<int, DataProduct>();
            using (ProductCRUDService productCrudSrv = new ProductCRUDService())
            {
                IList<IDataProduct> products = new List<IDataProduct>();
                IITCCritere expLang = null;
                if (string.IsNullOrEmpty(language))
                {
                    expLang = new ITCNullExpression("Language");
                    products = productCrudSrv.Select(identity, expLang, null, null);

                }
                else
                {
                    expLang = new ITCEqualExpression("Language", language);
                    products = productCrudSrv.Select(identity, expLang, null, null);
                }
                foreach (IDataProduct DataProduct in products)
                {
                    returnProducts.Add(DataProduct.Id, DataProduct as DataProduct);
                }
            }
            return returnProducts;
        }

        /// <summary>
        /// Returns the product-ext rows for the language, keyed by ProductID cast to int. The
        /// language handling is the same as in GetAllProductsDataOfUser, and a duplicate ProductID
        /// makes Add throw ArgumentException.
        /// </summary>
        public Dictionary<int, DataProductExt> GetAllProductsExtDataOfUser(IWSIdentity identity, string language)
        {
            Dictionary<int, DataProductExt> returnProducts = new Dictionary<int, DataProductExt>();
            using (ProductExtCRUDService productExtCrudSrv = new ProductExtCRUDService())
            {
                IList<IDataProductExt> productsExt = new List<IDataProductExt>();
                IITCCritere expLang = null;
                if (string.IsNullOrEmpty(language))
                {
                    expLang = new ITCNullExpression("Language");
                    productsExt = productExtCrudSrv.Select(identity, expLang);
                }
                else
                {
                    expLang = new ITCEqualExpression("Language", language);
                    productsExt = productExtCrudSrv.Select(identity, expLang);
                }

                foreach (IDataProductExt DataProductExt in productsExt)
                {
                    DataProductExt dataProductExt = DataProductExt as DataProductExt;
                    returnProducts.Add((int)dataProductExt.ProductID, dataProductExt);

                }
            }
            return returnProducts;
        }

        /// <summary>
        /// Groups all price rows that have a ProductID into one list per product. For example, the
        /// rows (5, a), (5, b), (7, c) give {5: [a, b], 7: [c]}. If CollectionUtils.IsElementListe
        /// rejects the selected list, an empty dictionary is returned.
        /// </summary>
        public Dictionary<int, IList<IDataProductPrices>> GetAllProductsPricesDataOfUser(IWSIdentity identity)
        {
            Dictionary<int, IList<IDataProductPrices>> returnProducts = new Dictionary<int, IList<IDataProductPrices>>();
            using (ProductPricesCRUDService productPriceSrv = new ProductPricesCRUDService())
            {
                IList<IDataProductPrices> productPrices = productPriceSrv.Select(identity, new ITCNotNullExpression("ProductID"));
                if (CollectionUtils.IsElementListe(productPrices))
                {
                    foreach (IDataProductPrices productPriceIt in productPrices)
                    {
                        // The list for a product is created the first time its id is seen, and
                        // later rows are appended to it in Select order.
                        if (!returnProducts.ContainsKey(productPriceIt.ProductID))
                        {
                            returnProducts.Add(productPriceIt.ProductID, new List<IDataProductPrices>());
                        }
                        returnProducts[productPriceIt.ProductID].Add(productPriceIt);
                    }
                }
            }
            return returnProducts;
        }

        /// <summary>
        /// Finds the product-ext row for the product, narrowed by language when one is given. It
        /// then clears all thirty image file names on that row: ten images, ten thumbnails and ten
        /// zoom images. If no row matches, nothing is updated.
        /// </summary>
        public void DeleteImagesInDB(int productId, string language, IWSIdentity identity)
        {
            List<IITCCritere> expressions = new List<IITCCritere>();
            using (ITCEqualExpression expProductid = new ITCEqualExpression("ProductID", productId))
            {
                expressions.Add(expProductid);

                // Without a language, the filter is ProductID alone, so any language's row can
                // match.
                if (!string.IsNullOrEmpty(language))
                {
                    expressions.Add(new ITCEqualExpression("Language", language));
                }

                // The junction combines one or two criteria, depending on whether a language was
                // added.
                IITCCritere where = new ITCAndJunction(expressions.ToArray());
                using (ProductExtCRUDService productExtServ = new ProductExtCRUDService())
                {
                    IList<IDataProductExt> productExt = productExtServ.Select(identity, where);
                    if (productExt.Count != 0)
                    {
                        // Only the first row returned is cleared; any other matching rows keep
                        // their file names.
                        DataProductExt toUpdate = productExt[0] as DataProductExt;
                        toUpdate.AdditionalImageImgFileName1 = null;
                        toUpdate.AdditionalImageImgFileName2 = null;
                        toUpdate.AdditionalImageImgFileName3 = null;
                        toUpdate.AdditionalImageImgFileName4 = null;
                        toUpdate.AdditionalImageImgFileName5 = null;
                        toUpdate.AdditionalImageImgFileName6 = null;
                        toUpdate.AdditionalImageImgFileName7 = null;
                        toUpdate.AdditionalImageImgFileName8 = null;
                        toUpdate.AdditionalImageImgFileName9 = null;
                        toUpdate.AdditionalImageImgFileName10 = null;

                        //Thumbails
                        toUpdate.AdditionalImageThumbnailImgFileName1 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName2 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName3 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName4 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName5 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName6 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName7 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName8 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName9 = null;
                        toUpdate.AdditionalImageThumbnailImgFileName10 = null;

                        //Zoom
                        toUpdate.AdditionalImageZoomImgFileName1 = null;
                        toUpdate.AdditionalImageZoomImgFileName2 = null;
                        toUpdate.AdditionalImageZoomImgFileName3 = null;
                        toUpdate.AdditionalImageZoomImgFileName4 = null;
                        toUpdate.AdditionalImageZoomImgFileName5 = null;
                        toUpdate.AdditionalImageZoomImgFileName6 = null;
                        toUpdate.AdditionalImageZoomImgFileName7 = null;
                        toUpdate.AdditionalImageZoomImgFileName8 = null;
                        toUpdate.AdditionalImageZoomImgFileName9 = null;
                        toUpdate.AdditionalImageZoomImgFileName10 = null;

                        // SyncData is cleared together with the file names, so both changes are
                        // saved by the single Update below.
                        toUpdate.SyncData = false;
                        IDataResult<IDataProductExt> result = productExtServ.Update(toUpdate);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an entity for each product that matches the predicates and the language. For each
        /// product it queries its first ext row by ProductID. With getOnlyProductId it copies only
        /// the id-level fields plus Language, Id and the image triples; otherwise it copies the
        /// full product and ext data. With getPrice it also copies every price row for the product.
        /// The number of queries grows with the number of products, because each product gets its
        /// own ext query and, when getPrice is set, its own price query.
        /// </summary>
        public IList<DataPlugProductEntity> GetProducts(IWSIdentity identity, string language, IITCCritere predicates, bool getPrice, bool getOnlyProductId = false)
        {
            IList<DataPlugProductEntity> returnProducts = new List<DataPlugProductEntity>();
            using (ProductCRUDService productCrudSrv = new ProductCRUDService())
            {
                IList<IDataProduct> products = new List<IDataProduct>();
                ITCAndExpression expLang = null;
                if (string.IsNullOrEmpty(language))
                {
                    // An empty language matches rows where Language is null or is exactly one
                    // space.
                    ITCOrExpression orLang = new ITCOrExpression(
                        new ITCNullExpression("Language"),
                        new ITCEqualExpression("Language", " ")
                        );

                    expLang = new ITCAndExpression(predicates, orLang);
                }
                else
                {
                    expLang = new ITCAndExpression(predicates, new ITCEqualExpression("Language", language));
                }
                products = productCrudSrv.Select(identity, expLang, null, null);

                using (ProductExtCRUDService productExtCrudSrv = new ProductExtCRUDService())
                {
                    foreach (IDataProduct DataProduct in products)
                    {
                        DataProductExt dataProductExt = null;
                        DataPlugProductEntity currentProduct = new DataPlugProductEntity();

                        // The ext query filters on ProductID only, not on language, so if a
                        // product has ext rows for several languages, the first one returned is
                        // used.
                        using (IITCCritere expProductId = new ITCEqualExpression("ProductID", DataProduct.Id))
                        {
                            IList<IDataProductExt> productsIDataProductExt = productExtCrudSrv.Select(identity, expProductId);
                            if (CollectionUtils.IsElementListe(productsIDataProductExt))
                            {
                                dataProductExt = productsIDataProductExt[0] as DataProductExt;
                            }

                        }
                        if (getOnlyProductId)
                        {
                            CopyDataProductToProductIdEntity(identity, DataProduct as DataProduct, currentProduct);
                            // The as cast is dereferenced directly, so each product row must be a
                            // DataProduct here.
                            currentProduct.ProductLanguage = (DataProduct as DataProduct).Language;
                            currentProduct.Id = DataProduct.Id;

                            // The image list is rebuilt only when the entity already has an
                            // ImagesList and an ext row was found. It is cleared first so that the
                            // ten slots replace any existing entries instead of being appended to
                            // them.
                            if (currentProduct.ImagesList != null && dataProductExt != null)
                            {
                                currentProduct.RemoveAllFromImageListId();
                                // Each call adds one slot's triple of image, thumbnail and zoom
                                // file name, in slot order 1 to 10.
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName1, dataProductExt.AdditionalImageThumbnailImgFileName1, dataProductExt.AdditionalImageZoomImgFileName1);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName2, dataProductExt.AdditionalImageThumbnailImgFileName2, dataProductExt.AdditionalImageZoomImgFileName2);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName3, dataProductExt.AdditionalImageThumbnailImgFileName3, dataProductExt.AdditionalImageZoomImgFileName3);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName4, dataProductExt.AdditionalImageThumbnailImgFileName4, dataProductExt.AdditionalImageZoomImgFileName4);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName5, dataProductExt.AdditionalImageThumbnailImgFileName5, dataProductExt.AdditionalImageZoomImgFileName5);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName6, dataProductExt.AdditionalImageThumbnailImgFileName6, dataProductExt.AdditionalImageZoomImgFileName6);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName7, dataProductExt.AdditionalImageThumbnailImgFileName7, dataProductExt.AdditionalImageZoomImgFileName7);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName8, dataProductExt.AdditionalImageThumbnailImgFileName8, dataProductExt.AdditionalImageZoomImgFileName8);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName9, dataProductExt.AdditionalImageThumbnailImgFileName9, dataProductExt.AdditionalImageZoomImgFileName9);
                                currentProduct.AddToImagesListId(dataProductExt.AdditionalImageImgFileName10, dataProductExt.AdditionalImageThumbnailImgFileName10, dataProductExt.AdditionalImageZoomImgFileName10);
                            }
                        }
                        else
                        {
                            // The full copy is used when more than the id-level fields are
                            // requested.
                            CopyDataProductToProductEntity(identity, DataProduct as DataProduct, currentProduct);
                            if (dataProductExt != null)
                            {
                                // As in GetAllProductsOfUser, an empty price list is passed, so
                                // prices come only from the getPrice block below.
                                CopyDataProductExtToProductExtEntity(dataProductExt, new List<IDataProductPrices>(), currentProduct);
                            }
                        }

                        if (getPrice)
                        {
                            // A new price service is opened and disposed for each product while
                            // the loop runs.
                            using (ProductPricesCRUDService productPriceSrv = new ProductPricesCRUDService())
                            {
                                using (IITCCritere expProductId = new ITCEqualExpression("ProductID", DataProduct.Id))
                                {
                                    IList<IDataProductPrices> productsIDataProductExt = productPriceSrv.Select(identity, expProductId);

                                    if (CollectionUtils.IsElementListe(productsIDataProductExt))
                                    {
                                        foreach (IDataProductPrices productPriceIt in productsIDataProductExt)
                                        {
                                            // Every price row is copied into the same entity, in
                                            // the order the Select returns them.
                                            CopyDataProductPricesToProductEntity(productPriceIt, currentProduct);
                                        }
                                    }
                                }
                            }
                        }
                        // Each product yields exactly one entity, whether or not ext or price data
                        // was found for it.
                        returnProducts.Add(currentProduct);
                    }

                }
            }
            // The list follows the order of the product Select; it is empty when no product
            // matches.
            return returnProducts;
        }
    }
}
