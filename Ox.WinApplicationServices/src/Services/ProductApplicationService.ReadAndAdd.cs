/*
 * Reads, checks and creates product records for the application layer by wrapping the product,
 * extension and price CRUD services. Each method gets its CRUD service from InnerServicesHelper or
 * builds one itself. It then filters with equality predicates on fields such as ValnetiaID,
 * LinkedItemID and ProductID, and releases the service through FreeService or a using block. Read
 * paths map a found row onto the plug entity or wrap the first match in a result. Add paths first
 * copy the entity onto a new data object and mark a failed add with Id -1. An error recorded on
 * the identity can replace a failing result's status.
 */
using System.Collections.Generic;
using System.Linq;

using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Contracts;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;

namespace Ox.WinApplicationServices.Services
{
    public partial class ProductApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Reports whether any product tied to productEntity through the link fields was modified
        /// after productEntity.LastUpdateDate, and returns as soon as one newer row is found. With
        /// a LinkedItemID it checks the item it links to, then every product sharing that
        /// LinkedItemID. Without one it checks the products that link to it. Example:
        /// LastUpdateDate 10:00 and a sibling modified at 10:05 gives true.
        /// </summary>
        public bool GetLinkedProductStock(IDataPlugProductEntity productEntity, IWSIdentity identity)
        {
            // The service is freed in the finally block, so the early returns inside the try still
            // release it.
            ProductCRUDService productCRUDService = InnerServicesHelper.ProductCRUDService();

            try
            {
                if (productEntity.LinkedItemID != null)
                {
                    // The product this one is linked to is looked up by its ValnetiaID. Only the
                    // first match is compared, so if several rows share that ValnetiaID the others
                    // are ignored here.
                    using (ITCEqualExpression valnetiaPredicates = new ITCEqualExpression("ValnetiaID", productEntity.LinkedItemID.Value))
                    {
                        IList<IDataProduct> productList = productCRUDService.Select(identity, valnetiaPredicates, null, null);

                        // Count is checked before indexing, so an empty lookup falls through to
                        // the sibling query instead of throwing.
                        if (productList.Count > 0 && productEntity.LastUpdateDate != null && productList[0].Modified > productEntity.LastUpdateDate)
                        {
                            return true;
                        }
                    }

                    // Reached when the linked item is missing or not newer: products sharing the
                    // same LinkedItemID are scanned next.
                    using (ITCEqualExpression predicates = new ITCEqualExpression("LinkedItemID", productEntity.LinkedItemID.Value))
                    {
                        IList<IDataProduct> productList = productCRUDService.Select(identity, predicates, null, null);

                        foreach (IDataProduct product in productList)
                        {
                            if (productEntity.LastUpdateDate != null && product.Modified > productEntity.LastUpdateDate)
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // Without a LinkedItemID, this product is treated as the item others link to,
                    // so its own ValnetiaID becomes the LinkedItemID to search for.
                    using (ITCEqualExpression predicates = new ITCEqualExpression("LinkedItemID", productEntity.ValnetiaID))
                    {
                        IList<IDataProduct> productList = productCRUDService.Select(identity, predicates, null, null);

                        foreach (IDataProduct product in productList)
                        {
                            if (productEntity.LastUpdateDate != null && product.Modified > productEntity.LastUpdateDate)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            finally
            {
                OxAbstractService.FreeService(productCRUDService);
            }

            // Reached when no related row is newer, when no related rows exist, or when
            // LastUpdateDate is null, since every comparison then fails.
            return false;
        }

        /// <summary>
        /// Loads the product whose Id matches productEntity.Id and, on success, fills productEntity
        /// with its fields, its first extension row and that product's price rows. The returned
        /// result covers the product select only. A missing extension row leaves those entity
        /// fields untouched and does not turn the result into an error.
        /// </summary>
        public IDataResult<IDataProduct> View(IDataPlugProductEntity productEntity, IWSIdentity identity)
        {
            ProductCRUDService productCRUDService = InnerServicesHelper.ProductCRUDService();

            try
            {
                // A fresh data object carrying only the Id serves as the key for the single-record
                // Select overload.
                IDataProduct product = productCRUDService.NewDataProduct(identity);

                product.Id = productEntity.Id;

                IDataResult<IDataProduct> result = productCRUDService.Select(product);

                // On error nothing is copied into productEntity, and the error result is returned
                // unchanged.
                if (!result.IsError)
                {
                    CopyDataProductToDataPlugProductEntity(identity, (DataProduct)result.Data, productEntity);

                    using (ProductExtCRUDService extCRUDService = new ProductExtCRUDService())
                    {
                        using (ProductPricesCRUDService pricesCRUDService = new ProductPricesCRUDService())
                        {
                            try
                            {
                                using (IITCCritere extPredicates = new ITCEqualExpression("ProductID", productEntity.Id))
                                {
                                    IList<IDataProductExt> extList = extCRUDService.Select(identity, extPredicates);

                                    // Prices are queried only when an extension row exists, since
                                    // both are copied together in one call.
                                    if (CollectionUtils.IsElementListe(extList))
                                    {
                                        using (IITCCritere pricesPredicates = new ITCEqualExpression("ProductID", productEntity.Id))
                                        {
                                            // Only the first extension row is used, while all
                                            // price rows for the product are passed along with it.
                                            CopyDataProductExtToProductExtEntity((DataProductExt)extList[0], pricesCRUDService.Select(identity, pricesPredicates), productEntity);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                OxAbstractService.FreeService(extCRUDService);
                            }
                        }
                    }
                }

                return result;
            }
            finally
            {
                OxAbstractService.FreeService(productCRUDService);
            }
        }

        /// <summary>
        /// Creates a product from productEntity and returns the add result. On failure its Data.Id
        /// is set to -1, so callers can tell that no record was stored.
        /// </summary>
        public IDataResult<IDataProduct> AddProduct(IWSIdentity identity, IDataPlugProductEntity productEntity)
        {
            ProductCRUDService productCRUDService = InnerServicesHelper.ProductCRUDService();
            DataProduct product = (DataProduct)productCRUDService.NewDataProduct(identity);

            // AddProduct passes true to its copy helper here, while AddProductExt passes false to
            // its own; what the flag changes is decided inside those helpers.
            IResult resultFnc = CopyProductEntityToDataProduct(identity, product, productEntity, true);

            if (resultFnc.IsError)
            {
                // The CRUD service is released before this early return.
                OxAbstractService.FreeService(productCRUDService);
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<IDataProduct>(resultFnc.ErrorDetails);
            }

            IDataResult<IDataProduct> result = productCRUDService.Add(product);

            // An error flagged on the identity counts as failure even when Add itself succeeded,
            // and in either case the result takes the identity's result status.
            if (result.IsError || WinApplicationServices.IsError(identity))
            {
                result.SetResult(WinApplicationServices.Result(identity));
                result.Data.Id = -1;
            }

            // Reached on both the success and failure paths of Add.
            OxAbstractService.FreeService(productCRUDService);

            return result;
        }

        /// <summary>
        /// Writes ten price tiers in order. Tier n takes the Price{n} and StrikethroughPrice{n}
        /// values, plus the UnitsForSale and DiscountRuleId fields whose suffix is n-1, or no
        /// suffix for tier 1. The first failing tier stops the chain, and tiers before it are not
        /// undone here. The returned result is the failing tier's, or tier 10's on success.
        /// Example: if tier 3 fails, tiers 1 and 2 were already sent and tiers 4 to 10 are never
        /// attempted.
        /// </summary>
        public IDataResult<int> UpdateProductPrices(IWSIdentity identity, IDataPlugProductEntity product, int productId)
        {
            IDataResult<int> data = UpdateDataProductPrice(identity, productId, product, 1, product.UnitsForSale, product.DiscountRuleId.Name, product.Price1VATIncluded, product.Price1VATExcluded, product.StrikethroughPrice1VATIncluded, product.StrikethroughPrice1VATExcluded);
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 2, product.UnitsForSale1, product.DiscountRuleId1.Name, product.Price2VATIncluded, product.Price2VATExcluded, product.StrikethroughPrice2VATIncluded, product.StrikethroughPrice2VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 3, product.UnitsForSale2, product.DiscountRuleId2.Name, product.Price3VATIncluded, product.Price3VATExcluded, product.StrikethroughPrice3VATIncluded, product.StrikethroughPrice3VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 4, product.UnitsForSale3, product.DiscountRuleId3.Name, product.Price4VATIncluded, product.Price4VATExcluded, product.StrikethroughPrice4VATIncluded, product.StrikethroughPrice4VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 5, product.UnitsForSale4, product.DiscountRuleId4.Name, product.Price5VATIncluded, product.Price5VATExcluded, product.StrikethroughPrice5VATIncluded, product.StrikethroughPrice5VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 6, product.UnitsForSale5, product.DiscountRuleId5.Name, product.Price6VATIncluded, product.Price6VATExcluded, product.StrikethroughPrice6VATIncluded, product.StrikethroughPrice6VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 7, product.UnitsForSale6, product.DiscountRuleId6.Name, product.Price7VATIncluded, product.Price7VATExcluded, product.StrikethroughPrice7VATIncluded, product.StrikethroughPrice7VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 8, product.UnitsForSale7, product.DiscountRuleId7.Name, product.Price8VATIncluded, product.Price8VATExcluded, product.StrikethroughPrice8VATIncluded, product.StrikethroughPrice8VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 9, product.UnitsForSale8, product.DiscountRuleId8.Name, product.Price9VATIncluded, product.Price9VATExcluded, product.StrikethroughPrice9VATIncluded, product.StrikethroughPrice9VATExcluded);
            }
            if (!data.IsError)
            {
                data = UpdateDataProductPrice(identity, productId, product, 10, product.UnitsForSale9, product.DiscountRuleId9.Name, product.Price10VATIncluded, product.Price10VATExcluded, product.StrikethroughPrice10VATIncluded, product.StrikethroughPrice10VATExcluded);
            }
            // The identity's result replaces the tier's only when the identity also carries an
            // error; otherwise the tier's own error is kept.
            if (data.IsError)
            {
                if (WinApplicationServices.IsError(identity))
                {
                    data.SetResult(WinApplicationServices.Result(identity));
                }
            }
            return data;
        }



        /// <summary>
        /// Creates the extension row for product id, carrying syncData, along the same path as
        /// AddProduct, with two differences. A copy failure returns a plain empty error rather than
        /// the invalid-data one. Only a failing Add, not an identity error on its own, marks the
        /// result with Id -1.
        /// </summary>
        public IDataResult<IDataProductExt> AddProductExt(IWSIdentity identity, DataPlugProductEntity productEntity, int id, bool syncData)
        {
            ProductExtCRUDService productExtCRUDService = InnerServicesHelper.ProductExtCRUDService();
            DataProductExt productExt = (DataProductExt)productExtCRUDService.NewDataProductExt(identity);

            // SyncData and ProductID come from the parameters rather than from productEntity, and
            // are set before the entity fields are copied in.
            productExt.SyncData = syncData;
            productExt.ProductID = id;

            IResult resultFnc = CopyProductExtEntityToDataProductExt(identity, productExt, productEntity, false);

            if (resultFnc.IsError)
            {
                // Like AddProduct, productExtCRUDService is released before this early return.
                OxAbstractService.FreeService(productExtCRUDService);
                return ResultServiceHelper.NewDataResultEmptyError<IDataProductExt>(resultFnc.ErrorDetails);
            }
            IDataResult<IDataProductExt> result = productExtCRUDService.Add(productExt);

            if (result.IsError)
            {
                // Unlike AddProduct, the identity's result is applied only when the identity
                // carries an error; otherwise the Add error is kept.
                if (WinApplicationServices.IsError(identity))
                {
                    result.SetResult(WinApplicationServices.Result(identity));
                }
                result.Data.Id = -1;
            }

            OxAbstractService.FreeService(productExtCRUDService);

            return result;
        }


        /// <summary>
        /// Returns the first product with this ValnetiaID, or a record-not-found error when there
        /// is none. A null ValnetiaID is passed straight into the equality predicate.
        /// </summary>
        public IDataResult<IDataProduct> ReadProductValnetiaID(Ox.Sys.OxSecurity.IWSIdentity identity, int? ValnetiaID)
        {
            // The service is constructed directly and disposed by the using block instead of being
            // released through FreeService.
            using (Ox.WinCRUDServices.Services.ProductCRUDService productCRUDService = new Ox.WinCRUDServices.Services.ProductCRUDService())
            {
                using (ITCEqualExpression predicates = new ITCEqualExpression("ValnetiaID", ValnetiaID))
                {
                    IList<IDataProduct> product = productCRUDService.Select(identity, predicates, null, null);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(product))
                    {
                        return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultOk<IDataProduct>(product[0]);
                    }
                    else
                    {
                        return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<IDataProduct>();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first product that matches the caller's predicates and, when language is
        /// non-null, also has Language equal to it. Example: predicates on ProductID 5 with a null
        /// language select by ProductID alone. With a language, the two conditions are combined in
        /// an AND junction.
        /// </summary>
        public IDataResult<IDataProduct> ReadProductWithLanguage(Ox.Sys.OxSecurity.IWSIdentity identity, IITCCritere predicates, string language)
        {
            using (Ox.WinCRUDServices.Services.ProductCRUDService productCRUDService = new Ox.WinCRUDServices.Services.ProductCRUDService())
            {
                // The Language predicate is built even for a null language so the using block can
                // dispose it; it is added to the junction only when language has a value.
                using (ITCEqualExpression languePredicates = new ITCEqualExpression("Language", language))
                {
                    System.Collections.Generic.List<IITCCritere> list = new System.Collections.Generic.List<IITCCritere>();
                    list.Add(predicates);
                    if (language != null)
                        list.Add(languePredicates);

                    using (IITCCritere criteria = new ITCAndJunction(list.ToArray()))
                    {
                        IList<IDataProduct> product = productCRUDService.Select(identity, criteria, null, null);
                        // An empty or missing list yields a record-not-found error, so callers
                        // never receive a null product inside an ok result.
                        if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(product))
                        {
                            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultOk<IDataProduct>(product[0]);
                        }
                        else
                        {
                            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<IDataProduct>();
                        }
                    }
                }
            }
        }






        /// <summary>
        /// Returns the first extension row for productID, cast to the concrete DataProductExt type,
        /// or a record-not-found error when the product has none.
        /// </summary>
        public IDataResult<DataProductExt> ReadProductExt(Ox.Sys.OxSecurity.IWSIdentity identity, int? productID)
        {
            using (Ox.WinCRUDServices.Services.ProductExtCRUDService productExtCRUDService = new Ox.WinCRUDServices.Services.ProductExtCRUDService())
            {
                using (ITCEqualExpression predicates = new ITCEqualExpression("ProductID", productID))
                {
                    IList<IDataProductExt> extList = productExtCRUDService.Select(identity, predicates);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(extList))
                    {
                        return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultOk<DataProductExt>((DataProductExt)extList[0]);
                    }
                    else
                    {
                        return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<DataProductExt>();
                    }
                }
            }
        }

    }
}
