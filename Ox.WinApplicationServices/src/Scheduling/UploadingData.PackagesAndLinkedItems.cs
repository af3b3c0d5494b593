/*
 * Sends locally stored product packagings and linked-product relations to a remote product
 * service, then records the outcome in the local database. UploadPackages and UploadLinkedItems
 * each select rows that were never uploaded or are flagged for deletion, resolve the owning
 * product, build a remote entity and call a proxy service. After a successful call they stamp the
 * row's Uploaded time and store the returned remote id. DeleteProductPackaging runs both the
 * remote and the local deletion for a flagged packaging list. All three methods share the class's
 * counters, _uploadTime, _dataToDisplay and progressCount, and end early with false after
 * appending the failing result to out_ResultService.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using Ox.CommonCRUDServices.Contracts;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.InternalConstants;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Scheduling;
using System.Windows.Forms;
using Ox.Sys.OxSecurity;
using OxPrincipal = Ox.Sys.OxSecurity.OxPrincipal;

#endregion


namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// Class to upload packages.
    /// </summary>
    public sealed partial class UploadingData : OxObject
    {
        #region Packages

        /// <summary>
        /// Uploads the packages.
        /// </summary>
        /// <param name="backgroundWorker">The background worker.</param>
        /// <param name="out_ResultService">The out_ result service.</param>
        /// <param name="filterPredicate">The filter predicate.</param>
        /// <param name="continueOnError">if set to <c>true</c> [continue on error].</param>
        /// <returns></returns>
        public bool UploadPackages(IOxBackgroundWorker backgroundWorker,
                                                        IList<IResult> out_ResultService,
                                                        IITCCritere filterPredicate,
                                                        bool continueOnError)
        {
            // Both counters are cleared before the try, so the summary added in the finally counts
            // only this run, deletions made through DeleteProductPackaging included.
            _deleteProductPackagingCount = _uploadedProductPackagingCount = 0;

            // The finally below appends the scheduler summary on every exit: normal completion,
            // each early return false and an exception.
            try
            {
                // The three services live for the whole loop and are disposed together when the
                // method leaves, whichever way it leaves.
                using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
                {
                    using (ProductCRUDService productCRUDService = new ProductCRUDService())
                    {
                        using (ProductPricesCRUDService productPricesCRUDService = new ProductPricesCRUDService())
                        {
                            // A row qualifies when it has a non-zero price id and a product id,
                            // and either has no Uploaded stamp yet or is flagged ToDelete. Stamped
                            // rows drop out of later runs unless they are flagged for deletion
                            // again.
                            ITCAndJunction filterPackagingToUploadens = new ITCAndJunction(
                                                                        new ITCDiffExpression("ProductPriceID", 0),
                                                                        new ITCNotNullExpression("ProductID"),
                                                                        new ITCOrJunction(new ITCNullExpression("Uploaded"), new ITCEqualExpression("ToDelete", true))
                                                                    );

                            // A caller filter can only narrow the built-in one, because the two
                            // are joined with AND. The using disposes whichever criterion was
                            // chosen.
                            using (IITCCritere filterpredicate = filterPredicate == null ? filterPackagingToUploadens : new ITCAndExpression(filterPackagingToUploadens, filterPredicate))
                            {

                                // This string is passed as it is to SelectPackagingList together
                                // with the filter.
                                string cols = "ProductID_ProductPriceID_ToDelete";
                                IList<IDataProductPackagingList> dataProductsPackagingsList = null;

                                // The session brackets only the select. Each later local update or
                                // delete opens and closes its own session.
                                productPackagingCRUDService.StartSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                dataProductsPackagingsList = productPackagingCRUDService.SelectPackagingList(OxPrincipal.OxSecurityPrincipal.Principal.Identity, filterpredicate, cols);
                                productPackagingCRUDService.EndSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);

                                // This generic label shows until the first list with items is
                                // about to be sent, when it is replaced by a per-list message.
                                _dataToDisplay = SR.ItemsPackagings;
                                // When the select returns nothing that
                                // CollectionUtils.IsElementListe accepts, the method skips the
                                // loop and still returns true, with the scheduler summary added in
                                // the finally.
                                if (CollectionUtils.IsElementListe(dataProductsPackagingsList))
                                {
                                    // The fixed -1 is reported once before the loop, and only in
                                    // an interactive run that has a worker.
                                    if (!_scheduler && backgroundWorker != null)
                                        backgroundWorker.ReportProgress(-1);

                                    // Each list carries a ProductId, a ProductPriceIndexId, a
                                    // list-level ToDelete flag and its ProductsPackagings. It
                                    // becomes one remote entity for that product and price index.
                                    foreach (DataProductPackagingList dataProductPackagingList in dataProductsPackagingsList)
                                    {
                                        IProductPackagingV2Entity productPackagingV2Entity = null;

                                        // The try/finally disposes the per-list entity on every
                                        // path out of the iteration, including the continue and
                                        // each return.
                                        try
                                        {
                                            // A new entity is built for each list, so items from
                                            // one list never carry over to the next.
                                            productPackagingV2Entity = EntityFactories.ProductPackagingFactory.NewProductPackagingV2Entity();

                                            // The product is loaded by id to get its remote id,
                                            // SKU and app id. A select error ends the whole run,
                                            // not just this list.
                                            DataProduct dataProduct = (DataProduct)productCRUDService.NewDataProduct(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                            dataProduct.Id = dataProductPackagingList.ProductId;

                                            IDataResult<IDataProduct> productResult = productCRUDService.Select(dataProduct);
                                            if (productResult.IsError)
                                            {
                                                out_ResultService.Add(productResult);
                                                return false;
                                            }
                                            dataProduct = productResult.ExtractData<DataProduct>();
                                            // When the product is not found, the list is skipped
                                            // and left for a later run.
                                            if (dataProduct == null)
                                                continue;
                                            // The entity's OxId is always the product's
                                            // ValnetiaId. DeleteProductPackaging later reads it
                                            // through .Value.
                                            if (dataProduct != null)
                                                productPackagingV2Entity.OxId = dataProduct.ValnetiaId;

                                            // The price row is looked up by the list's
                                            // ProductPriceIndexId. Only the first row returned is
                                            // used.
                                            IList<IDataProductPrices> prices = productPricesCRUDService.Select(OxPrincipal.OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("ID", dataProductPackagingList.ProductPriceIndexId));

                                            // A missing price row stops the whole run. Lists
                                            // handled earlier stay uploaded and stamped.
                                            if (prices == null || prices.Count == 0)
                                            {
                                                out_ResultService.Add(new ResultService(500, 1001, SR.NoProductPricesPackaging));
                                                return false;
                                            }

                                            // The price index comes from the price row, not from
                                            // the list, and is narrowed to short for the entity.
                                            productPackagingV2Entity.PriceIndex = (short)prices[0].PriceIndex;

                                            //Cas of Delete : if asked suppression of de packaging
                                            if (dataProductPackagingList.ToDelete == true)
                                            {
                                                // A list flagged ToDelete is first deleted remotely
                                                // and locally for this price index. The code then
                                                // carries on to the loop below, so its remaining
                                                // packagings are sent again as a fresh set. If the
                                                // deletion reports failure, the run stops.
                                                bool result = DeleteProductPackaging(dataProductPackagingList,
                                                                                     productPackagingV2Entity.PriceIndex,
                                                                                     productPackagingV2Entity.OxId.Value,
                                                                                     dataProduct.ItemSKU,
                                                                                     out_ResultService);
                                                if (result == false)
                                                    return false;
                                            }

                                            // Only packagings whose ToDelete is exactly false are
                                            // added. With a nullable flag, null == false is false,
                                            // so a packaging whose flag is null is left out just
                                            // like one marked for deletion.
                                            foreach (DataProductPackaging dataProductPackaging in dataProductPackagingList.ProductsPackagings)
                                            {
                                                if (dataProductPackaging.ToDelete == false)
                                                {
                                                    // The quantity check names the packaging by its SKU,
                                                    // or by its Name when the SKU is blank, and prefixes
                                                    // the error text with the product's SKU. One bad
                                                    // quantity stops the whole run.
                                                    IResult result = InnerServicesHelper.CheckQtyDecimals(OxPrincipal.OxSecurityPrincipal.Principal.Identity, !STRUtils.IsNullOrEmptyOrWhiteSpace(dataProductPackaging.ItemSKU) ? dataProductPackaging.ItemSKU : dataProductPackaging.Name, dataProductPackaging.Quantity,
                                                                                                STRUtils.Format(SR.Item, dataProduct.ItemSKU) + SR.PackagingItemDecimalQtyUnauthorized);
                                                    if (result.IsError)
                                                    {
                                                        out_ResultService.Add(result);
                                                        return false;
                                                    }
                                                    productPackagingV2Entity.Add(EntityFactories.ProductPackagingFactory.NewProductPackagingItemV2Entity(dataProductPackaging.ItemSKU, dataProductPackaging.Quantity, dataProductPackaging.Name, dataProductPackaging.Price, dataProductPackaging.Optional));
                                                }
                                            }
                                            // The default packaging name is copied even when no
                                            // items were added, though in that case nothing is
                                            // sent.
                                            productPackagingV2Entity.DefaultPackagingName = dataProductPackagingList.DefaultPackagingName;

                                            // When every packaging was filtered out, for example
                                            // all flagged for deletion, nothing is sent, the list
                                            // gets no Uploaded stamp, and the cancellation check
                                            // below is skipped for this list.
                                            if (productPackagingV2Entity.ProductPackagingItems.Length != 0)
                                            {
                                                //Validate entity 
                                                IResult validator = ServiceValidatorHelper.ValidateEntity(productPackagingV2Entity);
                                                if (validator.IsError)
                                                {
                                                    out_ResultService.Add(validator);
                                                    return false;
                                                }

                                                // A proxy is created per list so that its AppId can
                                                // follow the product being uploaded.
                                                using (ProxyProductPackagingV2Service proxyProductPackagingV2Service = new ProxyProductPackagingV2Service())
                                                {

                                                    proxyProductPackagingV2Service.AppId = this.GetProductAppId(dataProduct);
                                                    _dataToDisplay = string.Format(SR.UploadingPackaging, productPackagingV2Entity.PriceIndex, dataProduct.ItemSKU);
                                                    // Without continueOnError, progress advances through
                                                    // the shared progressCount. With continueOnError,
                                                    // the fixed value 109 is reported and progressCount
                                                    // is left unchanged.
                                                    if (backgroundWorker != null && !continueOnError)
                                                        backgroundWorker.ReportProgress(progressCount++);
                                                    else if (backgroundWorker != null && continueOnError)
                                                        backgroundWorker.ReportProgress(109);

                                                    // Only the time spent in the remote call is added to
                                                    // _uploadTime. The shared startDateTime and
                                                    // endDateTime fields are overwritten on each call.
                                                    startDateTime = DateTime.Now;
                                                    IDataResult<int> result = proxyProductPackagingV2Service.Product_UpdatePackaging(OxPrincipal.OxSecurityPrincipal.Principal.Identity, productPackagingV2Entity);
                                                    endDateTime = DateTime.Now;

                                                    _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                                    // A failed or maintenance-mode answer is recorded
                                                    // and handed to ProductErrorContinuation. The method
                                                    // does not return here, so the list stays unstamped
                                                    // and the loop moves on to the cancellation check.
                                                    if (result.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                                                    {
                                                        out_ResultService.Add(result);
                                                        ProductErrorContinuation(continueOnError, productCRUDService, dataProduct.Id, out_ResultService);
                                                    }
                                                    else
                                                    {
                                                        // On success the local list gets the current time as
                                                        // its Uploaded stamp and the id returned by the
                                                        // service. This is what removes it from the next
                                                        // run's filter, unless it is flagged again.
                                                        productPackagingCRUDService.StartSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                                        dataProductPackagingList.Uploaded = DateTime.Now;
                                                        dataProductPackagingList.ValnetiaId = result.Data;
                                                        int resultUpdateCount = 0;
                                                        // Update reports how many rows it changed through
                                                        // resultUpdateCount and returns one result per
                                                        // write. A null return is treated as having no
                                                        // errors.
                                                        List<IDataResult<int>> listResultUpdate = productPackagingCRUDService.Update(dataProductPackagingList, ref resultUpdateCount);
                                                        if (listResultUpdate != null)
                                                        {
                                                            // All error results are gathered so that each can be
                                                            // reported, not only the first.
                                                            List<IDataResult<int>> errorResults = listResultUpdate.FindAll(delegate(IDataResult<int> result1)
                                                            {
                                                                return result1.IsError;
                                                            });

                                                            // Any single write error aborts the session and ends
                                                            // the run. resultUpdateCount is not added to the
                                                            // counter in that case.
                                                            if (errorResults.Count > 0)
                                                            {
                                                                foreach (var errorResult in errorResults)
                                                                {
                                                                    out_ResultService.Add(errorResult);
                                                                }
                                                                productPackagingCRUDService.AbortSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                                                return false;
                                                            }
                                                        }

                                                        // The uploaded counter grows by the number of rows
                                                        // written, not by one per list. For example, a list
                                                        // whose update touched 3 rows adds 3.
                                                        _uploadedProductPackagingCount += resultUpdateCount;
                                                        productPackagingCRUDService.EndSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                                    }
                                                }

                                                // Cancellation is checked only after a list that had
                                                // items to send. A pending cancel records a cancel
                                                // result and returns false, leaving the remaining
                                                // lists for a later run.
                                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                                {
                                                    ResultService resultCancel = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                                    out_ResultService.Add(resultCancel);
                                                    return false;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            // The entity is still null here when the factory call
                                            // itself threw.
                                            if (productPackagingV2Entity != null)
                                                productPackagingV2Entity.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Only a scheduler run gets a summary result. It is appended after any error
                // results already in the list.
                if (this._scheduler)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedProductPackaging()));
            }
            // True is reached only when every list was processed or skipped without an early
            // return. Remote failures routed through ProductErrorContinuation do not change it.
            return true;
        }

        /// <summary>
        /// Deletes the product packaging.
        /// </summary>
        /// <param name="dataProductPackagingList">The data product packaging list.</param>
        /// <param name="priceIndex">Index of the price.</param>
        /// <param name="valnetiaId">The valnetia id.</param>
        /// <param name="itemSKU">The item SKU.</param>
        /// <param name="out_ResultService">The out_ result service.</param>
        /// <returns></returns>
        public bool DeleteProductPackaging(DataProductPackagingList dataProductPackagingList, short priceIndex, int valnetiaId, string itemSKU, IList<IResult> out_ResultService)
        {
            // Each call creates its own services and entity, so it can also be called outside
            // UploadPackages. It shares only the counters and timing fields.
            using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
            {
                using (ProxyProductPackagingService proxyProductPackagingService = new ProxyProductPackagingService())
                {
                    using (IProductPackagingPerPriceEntity productPackagingPerPriceEntity = EntityFactories.ProductPackagingFactory.NewProductPackagingPerPriceEntity())
                    {
                        // The progress label reuses the upload message with the same price index
                        // and SKU that UploadPackages shows.
                        _dataToDisplay = string.Format(SR.UploadingPackaging, priceIndex, itemSKU);
                        // The remote packaging is addressed by the product's remote id together
                        // with the price index, so one call removes that product's packaging for a
                        // single price index.
                        productPackagingPerPriceEntity.OxId = valnetiaId;
                        productPackagingPerPriceEntity.PriceIndex = priceIndex;

                        //Call to the service Product_DeletePackaging
                        bool toDeleteCRUD = true;
                        // With an OxId of 0 the product was never sent, so the remote call is
                        // skipped and only the local rows are deleted.
                        if (productPackagingPerPriceEntity.OxId != 0)
                        {
                            //Validate entity 
                            IResult result = ServiceValidatorHelper.ValidateEntity(productPackagingPerPriceEntity);
                            if (result.IsError)
                            {
                                out_ResultService.Add(result);
                                return false;
                            }
                            // The remote call's time is added to the same _uploadTime total that
                            // the uploads use.
                            startDateTime = DateTime.Now;
                            result = proxyProductPackagingService.ProductDeletePackaging(OxPrincipal.OxSecurityPrincipal.Principal.Identity, productPackagingPerPriceEntity);
                            endDateTime = DateTime.Now;
                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                            // A failed remote delete only blocks the local delete, and the method
                            // still returns true. A result with sub code 1001 is never treated as
                            // a failure here, so the local rows are removed even if the call
                            // reported an error.
                            if (result.StatusSubCode != 1001 && ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                            {
                                out_ResultService.Add(result);
                                toDeleteCRUD = false;
                            }
                        }

                        // Local rows are deleted only after the remote side accepted the delete,
                        // or when no remote call was needed. This keeps the local rows available
                        // for a retry.
                        if (toDeleteCRUD)
                        {
                            productPackagingCRUDService.StartSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                            // The list itself is enumerated here, and only packagings explicitly
                            // flagged true are deleted. Rows whose flag is null or false are kept.
                            foreach (DataProductPackaging dataProductPackaging in dataProductPackagingList)
                            {
                                if (dataProductPackaging.ToDelete != null && (bool)dataProductPackaging.ToDelete == true)
                                {
                                    // One failed delete aborts the whole session and returns
                                    // false, and the caller then stops its run. A null result
                                    // counts as success.
                                    IDataResult<int> result = productPackagingCRUDService.Delete(dataProductPackaging);
                                    if (result != null && result.IsError)
                                    {
                                        out_ResultService.Add(result);
                                        productPackagingCRUDService.AbortSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                        return false;
                                    }
                                    // The delete counter grows once per local row removed. For
                                    // example, a list holding 2 flagged packagings adds 2.
                                    _deleteProductPackagingCount++;
                                }
                            }
                            productPackagingCRUDService.EndSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region LinkedProducts

        /// <summary>
        /// Uploads the linkedItems.
        /// </summary>
        /// <param name="backgroundWorker">The background worker.</param>
        /// <param name="out_ResultService">The out_ result service.</param>
        /// <param name="continueOnError">if set to <c>true</c> [continue on error].</param>
        /// <returns></returns>
        public bool UploadLinkedItems(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {
            // Unlike UploadPackages, the counters are reset inside the try. The finally still
            // reports the scheduler summary on every exit.
            try
            {
                _deleteProductLinkedItemCount = _uploadedProductLinkedItemCount = 0;

                using (ProductCRUDService productCRUDService = new ProductCRUDService())
                {
                    using (ProductLinkedItemCRUDService productLinkedItemCRUDService = new ProductLinkedItemCRUDService())
                    {
                        // A relation qualifies when both product ids are set and it is either not
                        // yet uploaded or flagged ToDelete. No caller filter is combined here.
                        ITCAndJunction filterLinkedItemToUpload = new ITCAndJunction(
                                                                new ITCNotNullExpression("ProductID"),
                                                                new ITCNotNullExpression("LinkedProductID"),
                                                                new ITCOrJunction(new ITCNullExpression("Uploaded"), new ITCEqualExpression("ToDelete", true))
                                                              );
                        // The using disposes the filter once the select and the loop are done.
                        using (IITCCritere filter = filterLinkedItemToUpload)
                        {
                            // This select runs without an explicit session, unlike the packaging
                            // select.
                            IList<IDataProductLinkedItems> linkedItemList = productLinkedItemCRUDService.Select(OxPrincipal.OxSecurityPrincipal.Principal.Identity, filter);
                            if (CollectionUtils.IsElementListe(linkedItemList))
                            {
                                foreach (DataProductLinkedItems linkedItem in linkedItemList)
                                {
                                    //extract data from DataProduct
                                    DataProduct dataProduct = (DataProduct)productCRUDService.NewDataProduct(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                    // The owning product is loaded first. A select error ends the
                                    // whole run.
                                    dataProduct.Id = linkedItem.ProductID;
                                    IDataResult<IDataProduct> productResult = productCRUDService.Select(dataProduct);
                                    if (productResult.IsError)
                                    {
                                        out_ResultService.Add(productResult);
                                        return false;
                                    }
                                    dataProduct = productResult.ExtractData<DataProduct>();

                                    //extract linkedItem from DataProduct
                                    DataProduct linkedDataProduct = (DataProduct)productCRUDService.NewDataProduct(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                    linkedDataProduct.Id = (linkedItem).LinkedProductID;
                                    IDataResult<IDataProduct> linkedItemResult = productCRUDService.Select(linkedDataProduct);
                                    if (linkedItemResult.IsError)
                                    {
                                        out_ResultService.Add(linkedItemResult);
                                        return false;
                                    }
                                    linkedDataProduct = linkedItemResult.ExtractData<DataProduct>();

                                    // A relation whose owning product cannot be loaded is skipped
                                    // silently. It is neither deleted nor uploaded, so it is
                                    // picked up again next run.
                                    if (dataProduct != null)
                                    {
                                        // The deletion path counts one deletion per successful
                                        // call, does not check for cancellation and does not
                                        // report progress.
                                        if (linkedItem.ToDelete)
                                        {
                                            bool result = DeleteProductLinkedItem(dataProduct.ValnetiaId, linkedDataProduct, linkedItem, out_ResultService);
                                            if (result == false)
                                                return result;
                                            _deleteProductLinkedItemCount++;
                                        }
                                        else
                                        {
                                            // The select fills the product it is given, so a linked
                                            // product deleted since is left with neither a shop id
                                            // nor a SKU; that relation is skipped.
                                            if (linkedDataProduct == null || (linkedDataProduct.ValnetiaId == 0 && STRUtils.IsNullOrEmpty(linkedDataProduct.ItemSKU)))
                                                continue;
                                            // The entity pairs the owning product's remote id, SKU
                                            // and language with the linked product's remote id and
                                            // SKU.
                                            using (ILinkedProductV2Entity linkedProductEntity = EntityFactories.LinkedProductsFactory.NewLinkedProductV2Entity())
                                            {
                                                linkedProductEntity.Item.OxId = dataProduct.ValnetiaId;
                                                linkedProductEntity.Item.ItemSKU = dataProduct.ItemSKU;
                                                linkedProductEntity.Item.ProductLanguage = dataProduct.Language;
                                                linkedProductEntity.LinkedItem.OxId = linkedDataProduct.ValnetiaId;
                                                linkedProductEntity.LinkedItem.ItemSKU = linkedDataProduct.ItemSKU;
                                                // The relation row and the partly filled entity go
                                                // to createLinkedProductEntity. An error result
                                                // stops the run before validation.
                                                IResult result = createLinkedProductEntity(linkedItem, linkedProductEntity);
                                                if (result.IsError)
                                                {
                                                    out_ResultService.Add(result);
                                                    return false;
                                                }

                                                //Validate entity 
                                                IResult validator = ServiceValidatorHelper.ValidateEntity(linkedProductEntity);
                                                if (validator.IsError)
                                                {
                                                    out_ResultService.Add(validator);
                                                    this.ProductErrorContinuation(continueOnError, productCRUDService, dataProduct.Id, out_ResultService);
                                                    return false;
                                                }

                                                // Both shared proxy fields get this product's app
                                                // id, so every later call in this iteration targets
                                                // the same application.
                                                _ProxyProductApplicationService.AppId = _ProxyProductV2ApplicationService.AppId = this.GetProductAppId(dataProduct);
                                                // The label names the linked product by its SKU, or
                                                // by its OxId when the SKU is blank. For example, a
                                                // blank SKU with OxId 42 shows "42".
                                                _dataToDisplay = string.Format(SR.UploadingLinkedItems,
                                                    STRUtils.IsNullOrEmptyOrWhiteSpace(linkedProductEntity.LinkedItem.ItemSKU) ? linkedProductEntity.LinkedItem.OxId.ToString() : linkedProductEntity.LinkedItem.ItemSKU,
                                                    dataProduct.ItemSKU);
                                                // Progress always advances here, whatever
                                                // continueOnError says.
                                                if (backgroundWorker != null)
                                                    backgroundWorker.ReportProgress(progressCount++);

                                                startDateTime = DateTime.Now;
                                                IDataResult<int> resultUpdate = _ProxyProductV2ApplicationService.Product_AddLinkedItem(OxPrincipal.OxSecurityPrincipal.Principal.Identity, linkedProductEntity);
                                                endDateTime = System.DateTime.Now;
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                                // Failed and maintenance-mode answers are handled
                                                // together. Only sub code 1001 takes the deletion
                                                // path, and the relation is then counted as deleted
                                                // rather than uploaded.
                                                if (resultUpdate.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(resultUpdate))
                                                {
                                                    if (resultUpdate.StatusSubCode == 1001)//linked item already inserted
                                                    {
                                                        // The relation row is not stamped on this path, so
                                                        // it is still selected on the next run unless the
                                                        // deletion removes it.
                                                        bool deleteResult = DeleteProductLinkedItem(dataProduct.ValnetiaId, linkedDataProduct, linkedItem, out_ResultService);
                                                        if (deleteResult == false)
                                                            return deleteResult;
                                                        _deleteProductLinkedItemCount++;
                                                    }
                                                    else
                                                    {
                                                        // Other failures are recorded and handed to
                                                        // ProductErrorContinuation. The loop itself
                                                        // continues to the cancellation check.
                                                        out_ResultService.Add(resultUpdate);
                                                        this.ProductErrorContinuation(continueOnError, productCRUDService, dataProduct.Id, out_ResultService);
                                                    }
                                                }
                                                else
                                                {
                                                    // The counter is raised before the local stamp is
                                                    // written, so a failing update below still leaves it
                                                    // incremented.
                                                    this._uploadedProductLinkedItemCount++;
                                                    // The running text is shown only when there is no
                                                    // background worker. For example, with 3 relations
                                                    // uploaded and 10 to update it reads the label
                                                    // followed by "3/10".
                                                    if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                        InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductLinkedItems + " " + STRUtils.Format("{0}/{1}", _uploadedProductLinkedItemCount, _uploadProductLinkedItemToUpdateCount));

                                                    // On success, the row gets the current time and the
                                                    // returned remote id inside its own session.
                                                    productLinkedItemCRUDService.StartSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                                    linkedItem.Uploaded = DateTime.Now;
                                                    linkedItem.ValnetiaId = resultUpdate.Data;
                                                    IDataResult<int> resultLinkedItem = productLinkedItemCRUDService.Update(linkedItem);
                                                    // A failed stamp aborts the session and ends the
                                                    // run. The remote relation already exists, so the
                                                    // row is sent again on a later run.
                                                    if (resultLinkedItem != null && resultLinkedItem.IsError)
                                                    {
                                                        out_ResultService.Add(resultLinkedItem);
                                                        productLinkedItemCRUDService.AbortSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                                        return false;
                                                    }
                                                    productLinkedItemCRUDService.EndSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                                                }

                                                // Cancellation is checked after each relation that
                                                // reached the upload step. The deleted and skipped
                                                // relations do not reach it.
                                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                                {
                                                    ResultService resultCancel = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                                    out_ResultService.Add(resultCancel);
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // True means the loop finished without an early return. Failures passed to
                // ProductErrorContinuation still let it reach this point.
                return true;
            }
            finally
            {
                // The summary is added only for scheduler runs and follows any error results
                // already recorded.
                if (this._scheduler)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedProductLinkedItem()));
            }
        }
        #endregion
    }
}
