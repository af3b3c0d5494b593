/*
 * Keeps product packaging rows in step with incoming packaging data, either for one price index of
 * a product or for one user, using ProductPricesCRUDService and ProductPackagingCRUDService. Two
 * nullable flags on each row drive the work: Uploaded (null means the row still has to be sent)
 * and ToDelete. The SetAll methods delete never-uploaded rows outright and only flag uploaded ones
 * ToDelete = true. UpdateProductPackaging then adds or refreshes rows and sets ToDelete to null on
 * unchanged uploaded rows, and the UnDelete methods turn a null ToDelete into false, so when
 * called in that order the rows left at true are the ones the new data did not contain. The Get
 * methods count rows pending deletion or upload, and the session methods pass straight to the base
 * class.
 */
using Ox.CommonApplicationServices;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using System.Collections.Generic;
using System.Linq;

namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// Gestion du produitPack. 
    /// </summary>
    public class ProductPackagingApplicationService : WinApplicationServices
    {

        #region End and Abort Session

        /// <summary>
        /// Cancel transactionnal upload
        /// </summary>
        /// <returns></returns>
        public void SessionAbort(IWSIdentity identity)
        {
            // Start, end and abort only forward the caller's identity to the inherited session
            // calls; nothing in this class checks that a session is open before the other methods
            // run.
            AbortSession(identity);
        }

        //on commence une transaction
        public void SessionStart(IWSIdentity identity)
        {
            StartSession(identity);
        }
        //on termine une transaction
        public void SessionEnd(IWSIdentity identity)
        {

            EndSession(identity);
        }
        #endregion

        /// <summary>
        /// Met a jour les packagings supprimés
        /// </summary>
        /// <param name="productID"></param>
        /// <returns></returns>
        public IDataResult<int> SetAllProductPackagingToDelete(IWSIdentity identity, int productID)
        {
            // The UserID = 0 condition limits this pass to rows with a zero UserID; rows that
            // carry a nonzero UserID are left to SetAllUserProductPackagingPricesToDelete.
            using (ITCEqualExpression productExpression = new ITCEqualExpression("ProductID", productID))
            using (ITCEqualExpression userNullExpression = new ITCEqualExpression("UserID", 0))
            using (ITCAndExpression expression = new ITCAndExpression(productExpression, userNullExpression))
            {
                // The CRUD service and the three expressions are all disposed when their using
                // blocks end, including on the early error returns inside the loop.
                using (Ox.WinCRUDServices.Services.ProductPackagingCRUDService productPackagingCRUDService = new Ox.WinCRUDServices.Services.ProductPackagingCRUDService())
                {

                    IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, expression);

                    foreach (DataProductPackaging dataProductPackaging in productPackagings)
                    {
                        // A row with no Uploaded value is removed at once, while an uploaded row
                        // is kept and only flagged ToDelete = true. The loop stops at the first
                        // failing Delete or Update and returns that result, and rows handled
                        // before it are not revisited.
                        if (!dataProductPackaging.Uploaded.HasValue)
                        {
                            IDataResult<int> deleteResult = productPackagingCRUDService.Delete(dataProductPackaging);
                            if (deleteResult.IsError)
                                return deleteResult;
                        }
                        else
                        {
                            dataProductPackaging.ToDelete = true;
                            IDataResult<int> setResult = productPackagingCRUDService.Update(dataProductPackaging);
                            if (setResult.IsError)
                                return setResult;
                        }
                    }

                }
                // Success always carries 0 rather than a count, and this also happens when no row
                // matched.
                return ResultServiceHelper.NewDataResultOk(0);
            }
        }

        public IDataResult<int> SetAllUserProductPackagingPricesToDelete(IWSIdentity identity, int userID)
        {
            // Same split as the product-wide method, but it selects every row of the user whatever
            // its ProductID or ProductPriceID.
            using (ITCEqualExpression userIDExpression = new ITCEqualExpression("UserID", userID))
            using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
            {
                IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, userIDExpression);

                foreach (DataProductPackaging dataProductPackaging in productPackagings)
                {
                    if (!dataProductPackaging.Uploaded.HasValue)
                    {
                        IDataResult<int> deleteResult = productPackagingCRUDService.Delete(dataProductPackaging);
                        if (deleteResult.IsError)
                            return deleteResult;
                    }
                    else
                    {
                        dataProductPackaging.ToDelete = true;
                        IDataResult<int> setResult = productPackagingCRUDService.Update(dataProductPackaging);
                        if (setResult.IsError)
                            return setResult;
                    }
                }
            }
            return ResultServiceHelper.NewDataResultOk(0);
        }

        /// <summary>
        /// Met a jour un produit aprés une édition (change les packagings à need upload)
        /// </summary>
        /// <param name="productID"></param>
        /// <returns></returns>
        public IDataResult<int> UnDeleteProductPackaging(IWSIdentity identity, int productID, bool IsModified, short priceIndex)
        {
            using (ProductPricesCRUDService productPriceCRUDService = new ProductPricesCRUDService())
            using (ITCEqualExpression priceExpression = new ITCEqualExpression("ProductID", productID))
            {
                // When productID and priceIndex do not match exactly one price record, the lookup
                // returns null, nothing is touched and the method still returns Ok(0).
                IDataProductPrices dataProductPrices = DataProductPriceRecordExists(identity, productPriceCRUDService, productID, priceIndex);

                if (dataProductPrices != null)
                {
                    using (ITCEqualExpression productPriceExpression = new ITCEqualExpression("ProductPriceID", dataProductPrices.Id))
                    using (ITCAndJunction expression = new ITCAndJunction())
                    {
                        // priceExpression is created in the outer using block but is only used
                        // here, so both conditions end up in one AND: ProductID and the found
                        // ProductPriceID.
                        expression.Add(priceExpression);
                        expression.Add(productPriceExpression);
                        using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
                        {
                            IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, expression);
                            foreach (DataProductPackaging dataProductPackaging in productPackagings)
                            {
                                // Only rows whose ToDelete is null are changed. Rows still flagged
                                // true stay pending deletion, and rows already false are skipped.
                                // When IsModified is set, Uploaded is also cleared, which makes
                                // the row count again in upload queries that filter on Uploaded IS
                                // NULL.
                                if (!dataProductPackaging.ToDelete.HasValue)
                                {
                                    dataProductPackaging.ToDelete = false;
                                    if(IsModified) dataProductPackaging.Uploaded = null;
                                    IDataResult<int> setResult = productPackagingCRUDService.Update(dataProductPackaging);
                                    if (setResult.IsError)
                                        return setResult;

                                }
                            }
                        }
                    }
                }

            }
            return ResultServiceHelper.NewDataResultOk(0);
        }

        public IDataResult<int> UnDeleteUserProductPackagingPrice(IWSIdentity identity, int userID, bool toUpload)
        {
            using (ProductPricesCRUDService productPriceCRUDService = new ProductPricesCRUDService())
            using (ITCEqualExpression userIDExpression = new ITCEqualExpression("UserID", userID))
            {
                using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
                {
                    // Unlike UnDeleteProductPackaging, there is no price lookup here: every row of
                    // the user is considered, across all products, with the same null-ToDelete
                    // rule and toUpload clearing Uploaded.
                    IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, userIDExpression);
                    foreach (DataProductPackaging dataProductPackaging in productPackagings)
                    {
                        if (!dataProductPackaging.ToDelete.HasValue)
                        {
                            dataProductPackaging.ToDelete = false;
                            if (toUpload) dataProductPackaging.Uploaded = null;
                            IDataResult<int> setResult = productPackagingCRUDService.Update(dataProductPackaging);
                            if (setResult.IsError)
                                return setResult;

                        }
                    }
                }

            }
            return ResultServiceHelper.NewDataResultOk(0);
        }

        /// <summary>
        /// retourne le nombre de produit packaging deja existant pour ce produit
        /// </summary>
        /// <param name="productID"></param>
        /// <returns>le nombre de produit packaging deja existant pour ce produit</returns>
        public int GetProductPackagingToDelete(IWSIdentity identity, int productID, short? priceIndex)
        {
            using (ProductPricesCRUDService productPriceCRUDService = new ProductPricesCRUDService())
            {
                IDataProductPrices dataProductPrices = null;
                // The price record is only looked up when priceIndex is given. A null priceIndex
                // leaves dataProductPrices null and the price filter unused.
                if (priceIndex.HasValue)
                    dataProductPrices = DataProductPriceRecordExists(identity, productPriceCRUDService, productID, priceIndex.Value);

                // With priceIndex given but no single matching price record, the filter falls back
                // to ProductPriceID = 0. For example, productID 7 with priceIndex null counts
                // every ToDelete row of product 7 across all prices and users, while priceIndex 2
                // resolving to price Id 15 counts only rows with ProductPriceID 15.
                using (ITCEqualExpression productPriceExpression = new ITCEqualExpression("ProductPriceID", dataProductPrices != null ? dataProductPrices.Id : 0))
                using (ITCEqualExpression productExpression = new ITCEqualExpression("ProductID", productID))
                using (ITCEqualExpression deleteExpression = new ITCEqualExpression("ToDelete", true))
                using (ITCAndJunction expression = new ITCAndJunction())
                {
                    expression.Add(productExpression);
                    expression.Add(deleteExpression);
                    if (priceIndex.HasValue)
                        expression.Add(productPriceExpression);


                    using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
                    {
                        IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, expression);
                        // The count is taken by loading the matching rows and reading the list's
                        // Count, so the whole result set is fetched for a number.
                        return productPackagings.Count;
                    }


                }
            }
        }


        /// <summary>
        /// Retourne le nombre de produit pour l'utilisateur qui sont à supprimer
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="userID"></param>
        /// <returns>le nombre de produit packaging deja existant pour les prix utilisateur</returns>
        public int GetUserProductPackagingPriceToDelete(IWSIdentity identity, int userID, int productID = 0)
        {
            using (ITCEqualExpression userIDExpression = new ITCEqualExpression("UserID", userID))
            using (ITCEqualExpression productExpression = new ITCEqualExpression("ProductID", productID))
            using (ITCEqualExpression deleteExpression = new ITCEqualExpression("ToDelete", true))
            using (ITCAndJunction expression = new ITCAndJunction())
            {
                expression.Add(userIDExpression);
                // productID 0 is the default and means no product filter. For example, userID 4
                // with productID 0 counts every ToDelete row of user 4, while productID 9 narrows
                // the count to that product.
                if (productID != 0)
                    expression.Add(productExpression);
                expression.Add(deleteExpression);
                using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
                {
                    IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, expression);
                    return productPackagings.Count;
                }
            }
        }

        /// <summary>
        /// Retourne le nombre de produit pour l'utilisateur qui sont à envoyer
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="userID"></param>
        /// <returns>le nombre de produit packaging à envoyer pour les prix utilisateur</returns>
        public int GetUserProductPackagingPriceToUpload(IWSIdentity identity, int userID, int productID = 0)
        {
            using (ITCEqualExpression userIDExpression = new ITCEqualExpression("UserID", userID))
            using (ITCEqualExpression productExpression = new ITCEqualExpression("ProductID", productID))
            using (ITCNullExpression uploadExpression = new ITCNullExpression("Uploaded"))
            using (ITCAndJunction expression = new ITCAndJunction())
            {
                expression.Add(userIDExpression);
                if (productID != 0)
                    expression.Add(productExpression);
                expression.Add(uploadExpression);

                using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
                {
                    IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, expression);
                    return productPackagings.Count;
                }
            }
        }

        public IDataResult<int> UpdateProductPackaging(IWSIdentity identity, IDataPlugProductPackaging dataPlugProductPackagings)
        {
            using (ProductPricesCRUDService productPricesCRUDService = new ProductPricesCRUDService())
            using (ProductPackagingCRUDService productPackagingCRUDService = InnerServicesHelper.ProductPackagingCRUDService())
            {

                // The interface argument must be a DataPlugProductPackagingEntity or the cast
                // throws. A null argument passes the cast and skips all work, so the method
                // returns the untouched result with Data = -1.
                DataPlugProductPackagingEntity dataPlugProductPackaging = (DataPlugProductPackagingEntity)dataPlugProductPackagings;
                // Data starts at -1 so a caller can tell the cases apart: -1 means nothing was
                // added, updated or reconfirmed, 0 means only unchanged uploaded rows were
                // reconfirmed, and a positive value is the number of rows added or updated.
                DataResultService<int> productPackagingResult = new DataResultService<int>(-1);
                int index = 0;
                if (dataPlugProductPackaging != null)
                {
                    int productId = dataPlugProductPackaging.ProductId;

                    short priceIndex = dataPlugProductPackaging.PriceIndex;
                    int userId = dataPlugProductPackaging.UserId;
                    int productPriceId = 0;
                    //pas de gestion de price index, on a des packaging pour le user
                    if (priceIndex != 0)
                    {
                        // A nonzero priceIndex must resolve to exactly one price record. Otherwise
                        // the method returns a 500/1001 error before any item is processed, so no
                        // row is written.
                        IDataProductPrices dataProdcutPrices = DataProductPriceRecordExists(identity, productPricesCRUDService, productId, priceIndex);

                        if (dataProdcutPrices == null)
                        {
                            productPackagingResult.SetResult(new ResultService(500, 1001, Resources.SR.NoProductPricesPackaging));
                            return productPackagingResult;
                        }
                        // productPriceId stays 0 on the user path. It then selects the user lookup
                        // below and is also written into each row by CopyEntityToData.
                        productPriceId = dataProdcutPrices.Id;
                    }
                    foreach (ProductPackagingItemV2Entity dataPlugProductPackagingItem in dataPlugProductPackaging.ProductPackagingItems)
                    {
                        DataProductPackaging dataProductPackaging = null;
                        // Existing rows are found by ProductPriceID on the price path and by
                        // UserID on the user path, matching on SKU or, when the SKU is empty, on
                        // quantity. If two or more rows match, the helper returns null and the
                        // item is treated as new.
                        if (productPriceId != 0)
                            dataProductPackaging = (DataProductPackaging)DataProductPriceIndexRecordExists(identity, productPackagingCRUDService, productId, productPriceId, dataPlugProductPackagingItem.ItemSKU, dataPlugProductPackagingItem.Quantity);
                        else
                            dataProductPackaging = (DataProductPackaging)DataUserProductRecordExists(identity, productPackagingCRUDService, productId, userId, dataPlugProductPackagingItem.ItemSKU, dataPlugProductPackagingItem.Quantity);

                        if (dataProductPackaging == null)
                        {
                            // The new row is built through the CRUD service with the caller's
                            // identity, filled from the item and the header values, and marked as
                            // needing upload with ToDelete false before it is added.
                            dataProductPackaging = (DataProductPackaging)productPackagingCRUDService.NewDataProductPackaging(identity);
                            CopyEntityToData(dataPlugProductPackagingItem, dataProductPackaging, productId, productPriceId, userId, dataPlugProductPackaging.DisableDiscount, dataPlugProductPackaging.DefaultPackagingPrice, dataPlugProductPackaging.DefaultPackagingName);
                            dataProductPackaging.Uploaded = null;
                            dataProductPackaging.ToDelete = false;
                            IDataResult<int> curresult = productPackagingCRUDService.Add(dataProductPackaging);
                            // A failed Add is stored in the result, but the loop goes on with the
                            // next item. A success bumps index, so Data keeps the running count of
                            // rows added or updated.
                            if (curresult.IsError)
                                productPackagingResult.SetResult(curresult);
                            else
                                productPackagingResult.Data = ++index;

                        }
                        else
                        {
                            // A second, unsaved row is filled from the same input only so its
                            // CompareHash can be set against the stored row's. Whether the stored
                            // row is rewritten depends solely on those two hashes.
                            DataProductPackaging dataProductPackagingN = (DataProductPackaging)productPackagingCRUDService.NewDataProductPackaging(identity);
                            CopyEntityToData(dataPlugProductPackagingItem, dataProductPackagingN, productId, productPriceId, userId, dataPlugProductPackaging.DisableDiscount, dataPlugProductPackaging.DefaultPackagingPrice, dataPlugProductPackaging.DefaultPackagingName);


                            //si les infos sont != la mise a jour du record
                            if (dataProductPackaging.CompareHash() != dataProductPackagingN.CompareHash())
                            {
                                // The hashes differ, so the stored row is overwritten with the
                                // input. CopyEntityToData also sets ToDelete to false, and
                                // Uploaded is cleared so the change gets sent again.
                                CopyEntityToData(dataPlugProductPackagingItem, dataProductPackaging, productId, productPriceId, userId, dataPlugProductPackaging.DisableDiscount, dataPlugProductPackaging.DefaultPackagingPrice, dataPlugProductPackaging.DefaultPackagingName);
                                dataProductPackaging.Uploaded = null;
                                IDataResult<int> curresult = productPackagingCRUDService.Update(dataProductPackaging);
                                if (curresult.IsError)
                                    productPackagingResult.SetResult(curresult);
                                else
                                    productPackagingResult.Data = ++index;
                            }
                            else if (dataProductPackaging.Uploaded != null)
                            {
                                // The data is unchanged and the row was already uploaded, so only
                                // ToDelete is set to null. This marks the row as seen in this
                                // batch for the UnDelete methods, and it lifts Data from -1 to 0
                                // without adding to the count. An unchanged row that was never
                                // uploaded is left as is.
                                dataProductPackaging.ToDelete = null;
                                IDataResult<int> curresult = productPackagingCRUDService.Update(dataProductPackaging);
                                if (curresult.IsError)
                                    productPackagingResult.SetResult(curresult);
                                else if (productPackagingResult.Data < 0)
                                    productPackagingResult.Data = 0;
                            }
                        }

                    }

                }
                // For example, three items arriving as an unchanged uploaded row, then a new row,
                // then a changed row give Data -1, then 0, then 1, then 2. If any Add or Update
                // failed, that error has been set on the result.
                return productPackagingResult;
            }
        }


        private static IDataProductPackaging DataProductPriceIndexRecordExists(IWSIdentity identity, ProductPackagingCRUDService productPackagingCRUDService, int productId, int productPriceId, string itemSKU, double qty)
        {
            // Every expression, including the unused SKU or quantity one, is created up front so
            // each is disposed by its using block whichever branch is taken.
            using (ITCEqualExpression productExpression = new ITCEqualExpression("ProductID", productId))
            using (ITCEqualExpression productPriceExpression = new ITCEqualExpression("ProductPriceID", productPriceId))
            using (ITCEqualExpression itemSKUExpression = new ITCEqualExpression("ItemSKU", itemSKU))
            using (ITCEqualExpression qtyExpression = new ITCEqualExpression("Quantity", qty))
            using (ITCAndJunction expression = new ITCAndJunction())
            {
                expression.Add(productExpression);
                expression.Add(productPriceExpression);

                // A non-empty SKU identifies the packaging on its own. Only SKU-less items fall
                // back to matching on the exact double Quantity, so an item with SKU "A" and
                // quantity 6 matches an existing "A" row even if that row holds quantity 12.
                if (!itemSKU.IsNullOrEmpty())
                    expression.Add(itemSKUExpression);
                else
                    expression.Add(qtyExpression);


                IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, expression);
                // Exactly one match is required. Zero or several matches both return null, which
                // the caller handles by adding a new row.
                if (productPackagings.Count == 1)
                {
                    return productPackagings[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Verifie si le produit pacakging sur le produit existe sur l'utilisateur
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="productPackagingCRUDService"></param>
        /// <param name="productId"></param>
        /// <param name="userId"></param>
        /// <param name="itemSKU"></param>
        /// <param name="qty"></param>
        /// <returns></returns>
        private static IDataProductPackaging DataUserProductRecordExists(IWSIdentity identity, ProductPackagingCRUDService productPackagingCRUDService, int productId, int userId, string itemSKU, double qty)
        {
            // Same matching as DataProductPriceIndexRecordExists, but scoped by UserID instead of
            // ProductPriceID. It is used when the incoming data has priceIndex 0.
            using (ITCEqualExpression productExpression = new ITCEqualExpression("ProductID", productId))
            using (ITCEqualExpression userIDExpression = new ITCEqualExpression("UserID", userId))
            using (ITCEqualExpression itemSKUExpression = new ITCEqualExpression("ItemSKU", itemSKU))
            using (ITCEqualExpression qtyExpression = new ITCEqualExpression("Quantity", qty))
            using (ITCAndJunction expression = new ITCAndJunction())
            {
                expression.Add(productExpression);
                expression.Add(userIDExpression);
                // SKU takes precedence, and Quantity is the key only when the SKU is null or
                // empty.
                if (!itemSKU.IsNullOrEmpty())
                    expression.Add(itemSKUExpression);
                else
                    expression.Add(qtyExpression);

                IList<IDataProductPackaging> productPackagings = productPackagingCRUDService.Select(identity, expression);
                // Several rows for the same user, product and key give null, just like no row at
                // all.
                if (productPackagings.Count == 1)
                {
                    return productPackagings[0];
                }
                return null;
            }
        }



        private static IDataProductPrices DataProductPriceRecordExists(IWSIdentity identity, ProductPricesCRUDService productPricesCRUDService, int productId, short priceIndex)
        {
            using (ITCEqualExpression productExpression = new ITCEqualExpression("ProductID", productId))
            using (ITCEqualExpression priceIndexExpression = new ITCEqualExpression("PriceIndex", priceIndex))
            using (ITCAndExpression expression = new ITCAndExpression(productExpression, priceIndexExpression))
            {
                // The price record is keyed by ProductID and PriceIndex. A single hit returns it,
                // and none or several return null, which every caller treats as "no price record".
                IList<IDataProductPrices> productPricess = productPricesCRUDService.Select(identity, expression);
                if (productPricess.Count == 1)
                {
                    return productPricess[0];
                }
                return null;
            }
        }

        private void CopyEntityToData(ProductPackagingItemV2Entity dataPlugProductPackaging, DataProductPackaging dataProductPackaging, int productId, int productPriceId, int userId, bool? disableDiscount, double? defaultPackagingPrice, string defaultPackagingName)
        {
            // Fills the row from two sources: the item supplies Quantity, Price, ItemSKU, Name and
            // Optional, and the header supplies the ids, DisableDiscount and the default packaging
            // price and name. Id and Uploaded are never set here, and ToDelete is always reset to
            // false.
            dataProductPackaging.ProductID = productId;
            dataProductPackaging.ProductPriceID = productPriceId;
            dataProductPackaging.UserID = userId;
            dataProductPackaging.Quantity = dataPlugProductPackaging.Quantity;
            dataProductPackaging.Price = dataPlugProductPackaging.Price;
            dataProductPackaging.ItemSKU = dataPlugProductPackaging.ItemSKU;
            dataProductPackaging.Name = dataPlugProductPackaging.Name;
            dataProductPackaging.ToDelete = false;
            dataProductPackaging.DisableDiscount = disableDiscount;
            dataProductPackaging.DefaultPackagingPrice = defaultPackagingPrice;
            dataProductPackaging.DefaultPackagingName = defaultPackagingName;
            dataProductPackaging.Optional = dataPlugProductPackaging.Optional;
        }
    }
}
