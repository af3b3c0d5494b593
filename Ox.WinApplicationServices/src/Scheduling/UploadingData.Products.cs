/*
 * Uploads pending product changes from a local sync table to the remote shop service, then uploads
 * the data that hangs off products. UploadProducts reads the signed-in account's settings and
 * uploads taxes. It then walks each "Products" sync row, joins its main and annexe XML text,
 * deserializes it into a product entity, and sends it either through the shared-stock add call or
 * the import call. After a successful send, the local product gets the shop id and upload date,
 * and the sync row is deleted, both inside one session on the sync service. DoNotUpdateProduct,
 * ProductErrorContinuation and UpdateProductData serve that loop, while counters, timers and the
 * proxy service are fields shared across the partial class. Unless only stock items are asked for,
 * attributes, related items, facets, bundles, discount rules, packages and linked items follow in
 * a fixed order.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using System;
using System.Text;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using static Ox.CommonApplicationServices.EntityFactories;


namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : OxObject
    {
        /// <summary>
        /// Returns true when every step it ran succeeded. Problems are added to out_ResultService
        /// as results rather than thrown. continueOnError switches progress to a percentage and
        /// lets a product the shop rejects be deleted locally instead of ending the run; a 503
        /// reply still ends the run. In that mode every later step also runs, and result ends up
        /// holding the outcome of the last step that ran.
        /// </summary>
        public bool UploadProducts(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool updateOnlyStockItems = false, bool continueOnError = false)
        {
            // processStart and processEnd (set in the outer finally) bracket the whole run,
            // including early returns and the batch path.
            processStart = DateTime.Now;

            bool result = true;

            // Filled from the account's EnableDiscountRulesFile; when true, the discount-rules
            // step near the end is skipped.
            bool disableDiscountRulesUploading = false;

            // Filled from the account's ResetPackComponentsBeforeUpdate and only passed on to
            // UploadBundles.
            bool resetPackComponents = false;

            try
            {
                // Batch mode: when the helper returns nonzero and errors are not to be skipped,
                // UploadProductBatch does all the work and its result is returned directly. The
                // counters below are not reset in that case, but the outer finally still runs.
                if (!continueOnError && DataApplicationHelper.ProductBatchUpload() != 0)
                {
                    result = UploadProductBatch(backgroundWorker, out_ResultService, updateOnlyStockItems, continueOnError);

                    return result;
                }


                // Per-run counters. Of these three, only _uploadedProductsCount changes in this
                // method; it grows once per product stored after a successful send and feeds the
                // "n/total" progress text.
                _synchronizedProducts = 0;
                _uploadedProductsCount = 0;
                _deletedProductsCount = 0;

                // Counts products handled while continueOnError is set; it is the numerator of the
                // percentage sent to the background worker.
                int countIterations = 0;

                // Checks that the DataPlug online service is active for the signed-in identity. A
                // warning is turned into an error result and the run ends before any data is read.
                IResult resultDataPlug = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(OxSecurityPrincipal.Principal
                    .Identity);

                if (resultDataPlug.IsWarning)
                {
                    out_ResultService.Add(ResultServiceHelper.FormatNewError(resultDataPlug.ErrorDetails));
                    return false;
                }

                // Looks up the signed-in account by its id. If no row comes back, the whole
                // product loop is skipped and control falls through to the later uploads with
                // result still true.
                using (var accountCRUDService = new AccountCRUDService())
                {
                    using (ITCEqualExpression accountCriteria =
                        new ITCEqualExpression("ID", OxSecurityPrincipal.Principal.Identity.AccountId))
                    {
                        var account = accountCRUDService.Select(accountCriteria);

                        if (CollectionUtils.IsElementListe(account))
                        {
                            // Only the first matching account row is used.
                            IDataAccount acount = account[0];

                            General.IsDynamicImages = acount.EnableDynamicImages;
                            disableDiscountRulesUploading = acount.EnableDiscountRulesFile;

                            // Taxes go up before any product. A failure ends the run with false,
                            // and the later uploads do not run.
                            if (!UploadTaxes(acount, backgroundWorker, out_ResultService)) return false;

                            bool removeNonExistentProducts = false;

                            // When set, a product the shop reports with subcode 1001 is removed
                            // through DeleteProduct.
                            removeNonExistentProducts = acount.RemoveNonExistentProducts;
                            resetPackComponents = acount.ResetPackComponentsBeforeUpdate;

                            // The finally of this try adds the scheduler summary even when the
                            // loop ends early with a return.
                            try
                            {
                                using (var synchroService = new SyncTablesCRUDService())
                                {
                                    using (ITCEqualExpression tableToSynchronize = new ITCEqualExpression("TableName", "Products"))
                                    {
                                        // Every sync row whose TableName is "Products". Each row's
                                        // ValnetiaId is matched below against the local product
                                        // ID, not against a shop id.
                                        var tablesToSynchronize = synchroService.SelectList(OxSecurityPrincipal.Principal.Identity, tableToSynchronize);

                                        if (CollectionUtils.IsElementListe(tablesToSynchronize))
                                        {
                                            foreach (IDataSyncTables syncTable in tablesToSynchronize)
                                            {
                                                // A fresh product service is created for each sync
                                                // row and disposed when that row is done.
                                                using (var productCRUDService = new ProductCRUDService())
                                                {
                                                    using (ITCEqualExpression productCriteria = new ITCEqualExpression("ID", syncTable.ValnetiaId))
                                                    {
                                                        // If no local product matches, the sync row is left
                                                        // in place and nothing is sent; only the cancel
                                                        // check below runs for it.
                                                        var products = productCRUDService.Select(OxSecurityPrincipal.Principal.Identity, productCriteria, null, null);

                                                        if (CollectionUtils.IsElementListe(products))
                                                        {
                                                            var product = products[0] as DataProduct;
                                                            // The XML may be split across rows. The main row's
                                                            // text starts the buffer, and each annexe row for
                                                            // the same product is appended in the order
                                                            // returned. For example, a main row of "<P><N>" and
                                                            // an annexe row of "Hat</N></P>" join into one
                                                            // document.
                                                            var sb = new StringBuilder(syncTable.DataToSynchronize);

                                                            using (var syncTablesAnnexeService = new SyncTablesAnnexeCRUDService())
                                                            {
                                                                using (ITCEqualExpression tableCriteria = new ITCEqualExpression("TableName", "Products"))
                                                                {
                                                                    // Annexe rows are keyed by ValnetiaID equal to the
                                                                    // local product.Id, the same key the main row used
                                                                    // to find this product.
                                                                    using (ITCEqualExpression productId = new ITCEqualExpression("ValnetiaID", product.Id))
                                                                    {
                                                                        using (var withoutInsertProducts = new ITCAndExpression(tableCriteria, productId))
                                                                        {
                                                                            var tableRows = syncTablesAnnexeService.Select(product.Identity, withoutInsertProducts);

                                                                            if (CollectionUtils.IsElementListe(tableRows))
                                                                            {
                                                                                foreach (IDataSyncTablesAnnexe syncTablesAnnex in tableRows)
                                                                                {
                                                                                    sb.Append(syncTablesAnnex.DataToSynchronize);
                                                                                }
                                                                            }
                                                                            // Annexe rows are disposed once their text has been
                                                                            // copied into the buffer.
                                                                            CollectionUtils.DisposeAll(tableRows);
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // An empty buffer means there is nothing to send;
                                                            // the else branch only deletes the sync row.
                                                            if (sb.Length > 0)
                                                            {
                                                                DataPlugProductEntity productEntity = null;

                                                                try
                                                                {
                                                                    // If deserialization fails, an error with the raw
                                                                    // XML is added and productEntity stays null. The
                                                                    // send block is then skipped, the sync row stays for
                                                                    // the next run, and the loop goes on.
                                                                    productEntity = SerializationUtils.LoadStrObjectXML<DataPlugProductEntity>(sb.ToString());

                                                                    // A shop id already stored locally is copied into
                                                                    // the entity only when the XML carries none. A local
                                                                    // id of 0 leaves the entity's value as it is.
                                                                    if (product.ValnetiaId != 0 && !productEntity.ValnetiaID.HasValue)
                                                                        productEntity.ValnetiaID = product.ValnetiaId;

                                                                    // Tax amounts on the entity are recomputed before it
                                                                    // is sent.
                                                                    Services.ProductApplicationService.UpdateTaxAmountList(OxSecurityPrincipal.Principal.Identity, productEntity);
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    out_ResultService.Add(OxErrorHelper.GetResultError(STRUtils.Format(SR.SerializeError, sb.ToString()), ex));
                                                                }

                                                                try
                                                                {
                                                                    if (productEntity != null)
                                                                    {
                                                                        // The sync row's AppID is set on the shared proxy
                                                                        // service, so every proxy call for this product
                                                                        // carries it.
                                                                        _ProxyProductV2ApplicationService.AppId = ((Ox.WinCRUDServices.Interfaces.IMiroVanPlugIn)syncTable).AppID;
                                                                        bool DoNotupdateProduct = false;

                                                                        // Applies the account's create/update bans, which
                                                                        // can delete the sync row. An error here ends the
                                                                        // whole run with false, even with continueOnError.
                                                                        var Result_DoNotUpdateProduct = DoNotUpdateProduct(backgroundWorker, productCRUDService, synchroService, syncTable, acount, productEntity, product, out_ResultService);
                                                                        if (Result_DoNotUpdateProduct.IsError) return false;
                                                                        else DoNotupdateProduct = Result_DoNotUpdateProduct.Data;

                                                                        productEntity.DynamicImages = General.IsDynamicImages;

                                                                        // Text for display, e.g. SKU "AB12" and name "Chair"
                                                                        // give "AB12 Chair".
                                                                        _dataToDisplay = product.ItemSKU + " " + productEntity.Name;

                                                                        // Shared-stock branch. It is taken by a new product
                                                                        // (ValnetiaId 0) that is not banned and has a
                                                                        // nonzero LinkedItemID, or by any product with a
                                                                        // LinkedItemSKU; because of the ||, the SKU test
                                                                        // stands alone. Example: ValnetiaId 0, LinkedItemID
                                                                        // 7, no SKU, not banned goes here; ValnetiaId 5,
                                                                        // LinkedItemID 7, no SKU goes to import.
                                                                        if ((DoNotupdateProduct == false && product.ValnetiaId == 0 &&
                                                                            productEntity.LinkedItemID != null && productEntity.LinkedItemID != 0) || !STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.LinkedItemSKU))
                                                                        {
                                                                            // A LinkedItemLanguage, when given, must pass both
                                                                            // the culture-name check and the supported-culture
                                                                            // check. Otherwise an error names the SKU, language
                                                                            // and linked SKU, and the whole run stops.
                                                                            if (STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.LinkedItemLanguage)==false && 
                                                                               (RegexUtils.IsValidCultureInfo(productEntity.LinkedItemLanguage)==false || CultureInfoHelper.IsSupported(productEntity.LinkedItemLanguage)==false))
                                                                            {
                                                                                out_ResultService.Add(ResultServiceHelper.FormatNewError(
                                                                                    STRUtils.Format(SR.LinkedItemLanguageInvalid,
                                                                                    productEntity.ItemSKU, productEntity.LinkedItemLanguage, productEntity.LinkedItemSKU)));

                                                                                result = false;

                                                                                return result;
                                                                            }

                                                                            startDateTime = DateTime.Now;
                                                                            // The shared-stock call returns the shop id as an
                                                                            // int in Data. Its duration is added to _uploadTime.
                                                                            var resultService =
                                                                                _ProxyProductV2ApplicationService.Product_AddWithSharedStock(
                                                                                    OxSecurityPrincipal.Principal.Identity, productEntity);
                                                                            endDateTime = DateTime.Now;
                                                                            // _uploadTime sums the seconds spent in remote calls
                                                                            // over the whole run.
                                                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                                            // Without continueOnError, progressCount is a
                                                                            // running count that goes up by one per product
                                                                            // sent.
                                                                            if (backgroundWorker != null && !continueOnError)
                                                                                backgroundWorker.ReportProgress(progressCount++);

                                                                            // With continueOnError, progress is a percentage of
                                                                            // the planned total, e.g. the 3rd product of 12
                                                                            // gives 3/12*100 = 25.
                                                                            if (backgroundWorker != null && continueOnError)
                                                                            {
                                                                                int progress = 0;
                                                                                countIterations++;

                                                                                // If the total is 0, progress stays 0 instead of
                                                                                // dividing by zero.
                                                                                if (_uploadProductsToUpdateCount > 0)
                                                                                    progress = System.Convert.ToInt32((countIterations / (double)_uploadProductsToUpdateCount) * 100);

                                                                                backgroundWorker.ReportProgress(progress);
                                                                            }

                                                                            // A 503 reply ends the whole run at once, whatever
                                                                            // continueOnError says.
                                                                            if (resultService.StatusCode == 503)
                                                                            {
                                                                                out_ResultService.Add(resultService);
                                                                                result = false;

                                                                                return result;
                                                                            }

                                                                            // The returned id is stored before the error check.
                                                                            // The branches below may replace it with -1, which
                                                                            // acts as a marker for "do not store".
                                                                            product.ValnetiaId = resultService.Data;

                                                                            // Any subcode other than 1001 marks the run as
                                                                            // failed. With continueOnError, the local product is
                                                                            // deleted and marked -1 so the store step is
                                                                            // skipped; otherwise the run stops.
                                                                            if (ResultServiceHelper.IsMaintenanceOrErrorMode(resultService))
                                                                            {
                                                                                out_ResultService.Add(resultService);
                                                                                // case of product already exist with same ItemSKU -> delete doublon
                                                                                if (resultService.StatusSubCode != 1001)
                                                                                {
                                                                                    result = false;

                                                                                    if (ProductErrorContinuation(continueOnError, productCRUDService, product.Id, out_ResultService))
                                                                                    {
                                                                                        product.ValnetiaId = -1;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return false;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // With subcode 1001, the product is deleted through
                                                                                    // DeleteProduct with the shop's returned id only
                                                                                    // when removeNonExistentProducts is set; a
                                                                                    // successful delete marks it -1. Without that flag,
                                                                                    // the product is stored below under the returned id.
                                                                                    if (removeNonExistentProducts)
                                                                                    {
                                                                                        var resultDelete = DeleteProduct(productCRUDService, resultService.Data);
                                                                                        if (resultDelete.IsError)
                                                                                        {
                                                                                            out_ResultService.Add(resultDelete);
                                                                                            result = false;
                                                                                            return result;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            product.ValnetiaId = -1;
                                                                                        }
                                                                                    }

                                                                                }
                                                                            }

                                                                            // Only products not marked -1 are stored. The local
                                                                            // update and the sync-row deletion share one
                                                                            // session, and a failure in either aborts it and
                                                                            // ends the run.
                                                                            if (product.ValnetiaId != -1)
                                                                            {
                                                                                synchroService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                                                                product.Uploaded = DateTime.Now;
                                                                                product.ValnetiaId = resultService.Data;
                                                                                // Both pending fields are cleared in one chained
                                                                                // assignment before the update is written.
                                                                                product.QtyReorderToAppend = product.QtyInStockToAppend = null;
                                                                                var resultOfUpdate = productCRUDService.Update(product);

                                                                                if (resultOfUpdate != null && resultOfUpdate.IsError)
                                                                                {
                                                                                    out_ResultService.Add(resultOfUpdate);

                                                                                    synchroService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                                                                    result = false;
                                                                                    return result;
                                                                                }

                                                                                // Once the sync row is gone, the product is not
                                                                                // picked up again on the next run.
                                                                                var resultOfDelete = synchroService.Delete(syncTable);

                                                                                if (resultOfDelete != null && resultOfDelete.IsError)
                                                                                {
                                                                                    out_ResultService.Add(resultOfDelete);

                                                                                    synchroService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                                                                    result = false;
                                                                                    return result;
                                                                                }

                                                                                synchroService.EndSession(OxSecurityPrincipal.Principal.Identity);

                                                                                _uploadedProductsCount++;

                                                                                // Without a background worker, progress goes to the
                                                                                // view as text, e.g. "4/20", but only when running
                                                                                // tasks are displayed.
                                                                                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(STRUtils.Format("{0}/{1}", _uploadedProductsCount, _uploadProductsToUpdateCount));

                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Import path for every other product. The timer
                                                                            // starts before the ban check, but when the product
                                                                            // is banned nothing is sent and only progress is
                                                                            // reported.
                                                                            startDateTime = DateTime.Now;
                                                                            if (DoNotupdateProduct == false)
                                                                            {
                                                                                // Import returns an id entity in Data; its OxId is
                                                                                // the shop id, unlike the plain int from the
                                                                                // shared-stock call.
                                                                                var resultService = _ProxyProductV2ApplicationService.Product_Import(
                                                                                                    OxSecurityPrincipal.Principal.Identity,
                                                                                                    productEntity);
                                                                                endDateTime = DateTime.Now;
                                                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                                                if (resultService.StatusCode == 503)
                                                                                {
                                                                                    out_ResultService.Add(resultService);
                                                                                    result = false;

                                                                                    return result;
                                                                                }

                                                                                if (ResultServiceHelper.IsMaintenanceOrErrorMode(resultService))
                                                                                {
                                                                                    out_ResultService.Add(resultService);
                                                                                    // case of product already exist with same ItemSKU -> delete doublon
                                                                                    if (resultService.StatusSubCode != 1001)
                                                                                    {
                                                                                        // Same continuation as the shared-stock path: with
                                                                                        // continueOnError the local product is deleted and
                                                                                        // marked -1, otherwise the run stops.
                                                                                        result = false;
                                                                                        if (ProductErrorContinuation(continueOnError, productCRUDService, product.Id, out_ResultService))
                                                                                        {
                                                                                            product.ValnetiaId = -1;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return false;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // With subcode 1001, the product is deleted only
                                                                                        // when removeNonExistentProducts is set. Either way,
                                                                                        // the local record and its sync row are not updated
                                                                                        // on this path.
                                                                                        if (removeNonExistentProducts)
                                                                                        {
                                                                                            var resultDelete = DeleteProduct(productCRUDService, resultService.Data.OxId);
                                                                                            if (resultDelete.IsError)
                                                                                            {
                                                                                                out_ResultService.Add(resultDelete);
                                                                                                result = false;
                                                                                                return result;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // On success, UpdateProductData stores the shop id
                                                                                    // and deletes the sync row in one session. A false
                                                                                    // from it ends the run.
                                                                                    result = UpdateProductData(backgroundWorker, resultService.Data, productCRUDService,
                                                                                    synchroService, syncTable, product, out_ResultService);

                                                                                    if (!result) return result;

                                                                                    _uploadedProductsCount++;

                                                                                    if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                                                        InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(STRUtils.Format("{0}/{1}", _uploadedProductsCount, _uploadProductsToUpdateCount));

                                                                                    // The import result is passed on to the caller
                                                                                    // unless its StatusCode equals cst_RemoteURLength.
                                                                                    if (resultService.StatusCode != cst_RemoteURLength) out_ResultService.Add(resultService);
                                                                                }

                                                                                #region Product Web Block

                                                                                // Web blocks are sent even after an import error,
                                                                                // and then use whatever ValnetiaId the product
                                                                                // holds.
                                                                                if ((STRUtils.IsNullOrEmpty(productEntity.DescriptionWebBlock) == false || STRUtils.IsNullOrEmpty(productEntity.LongDescriptionWebBlock) == false))
                                                                                {
                                                                                    using (ProxyProductWebBlockApplicationService service =
                                                                                        new ProxyProductWebBlockApplicationService())
                                                                                    {
                                                                                        using (IProductWebBlockEntity productWebBlockEntity =
                                                                                            ProductWebBlockFactory.NewProductWebBlockEntity())
                                                                                        {
                                                                                            productWebBlockEntity.OxId = product.ValnetiaId;

                                                                                            // Each text is sent only when it fits within
                                                                                            // cst_WebBlockLength; a longer one is dropped
                                                                                            // without a message.
                                                                                            if (STRUtils.IsNullOrEmpty(productEntity.DescriptionWebBlock) == false && productEntity.DescriptionWebBlock.Length <= cst_WebBlockLength)
                                                                                                productWebBlockEntity.DescriptionWebBlock = productEntity.DescriptionWebBlock;

                                                                                            if (STRUtils.IsNullOrEmpty(productEntity.LongDescriptionWebBlock) == false && productEntity.LongDescriptionWebBlock.Length <= cst_WebBlockLength)
                                                                                                productWebBlockEntity.LongDescriptionWebBlock = productEntity.LongDescriptionWebBlock;

                                                                                            // If both texts were dropped or empty, no remote
                                                                                            // call is made.
                                                                                            if (STRUtils.IsNullOrEmpty(productWebBlockEntity.DescriptionWebBlock) == false ||
                                                                                                STRUtils.IsNullOrEmpty(productWebBlockEntity.LongDescriptionWebBlock) == false)
                                                                                            {
                                                                                                startDateTime = DateTime.Now;
                                                                                                IDataResult<int> productWebBlockResult =
                                                                                                service.ProductWebBlockUpdate(
                                                                                                    OxSecurityPrincipal.Principal.Identity, productWebBlockEntity);
                                                                                                endDateTime = DateTime.Now;
                                                                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                                                                // A web-block failure is recorded but does not end
                                                                                                // the run or change result.
                                                                                                if (productWebBlockResult.IsError)
                                                                                                    out_ResultService.Add(productWebBlockResult);

                                                                                            }
                                                                                        }
                                                                                    }

                                                                                }

                                                                                #endregion
                                                                            }
                                                                            // On the import path, progress is reported for every
                                                                            // product, banned ones included, after the web-block
                                                                            // step.
                                                                            if (backgroundWorker != null && !continueOnError)
                                                                                backgroundWorker.ReportProgress(progressCount++);

                                                                            if (backgroundWorker != null && continueOnError)
                                                                            {
                                                                                int progress = 0;
                                                                                countIterations++;

                                                                                if (_uploadProductsToUpdateCount > 0)
                                                                                    progress = System.Convert.ToInt32((countIterations / (double)_uploadProductsToUpdateCount) * 100);

                                                                                backgroundWorker.ReportProgress(progress);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                finally
                                                                {
                                                                    // The entity is released after each product,
                                                                    // whichever branch ran and even on an early return.
                                                                    ClassUtils.FreeAndNull(ref productEntity);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // An empty payload only deletes its sync row,
                                                                // outside any session. On failure AbortSession is
                                                                // still called and the run ends.
                                                                var resultOfDelete = synchroService.Delete(syncTable);

                                                                if (resultOfDelete != null && resultOfDelete.IsError)
                                                                {
                                                                    out_ResultService.Add(resultOfDelete);

                                                                    synchroService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                                                    result = false;
                                                                    return result;
                                                                }
                                                            }

                                                            sb = null;
                                                        }
                                                    }

                                                    // Cancellation is checked once per sync row, after
                                                    // that row is fully handled, so the current product
                                                    // always completes. On cancel, a result with code
                                                    // cst_RemoteURLength and the TaskCanceled message is
                                                    // added, false is returned, and none of the later
                                                    // uploads run.
                                                    if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                                    {
                                                        var resultTaskCanceled = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                                        out_ResultService.Add(resultTaskCanceled);

                                                        result = false;
                                                        return result;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // In scheduler mode, the products summary from
                                // FormatResultProducts is added however the loop ended.
                                if (_scheduler) out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultProducts()));
                            }
                        }
                    }
                }
                // Later uploads run in this fixed order. Without continueOnError, each step runs
                // only while result is still true, so the first failure skips the rest; for
                // example, a failed attribute upload skips related items and everything after.
                // With continueOnError, every step runs and each one overwrites result.
                if(updateOnlyStockItems == false)
                {
                    if (result || continueOnError)
                        result = UploadProductAttributes(backgroundWorker, out_ResultService, continueOnError);

                    if (result || continueOnError)
                        result = UploadRelatedItems(backgroundWorker, out_ResultService, continueOnError);

                    if (result || continueOnError)
                        result = UploadRelatedItemOf(backgroundWorker, out_ResultService, continueOnError);

                    if (result || continueOnError)
                        result = UploadHighEndItems(backgroundWorker, out_ResultService, continueOnError);

                    if (result || continueOnError)
                        result = UploadLowEndItems(backgroundWorker, out_ResultService, continueOnError);

                    if (result || continueOnError)
                        result = UploadFacets(backgroundWorker, out_ResultService, continueOnError);

                    if (result || continueOnError)
                        result = UploadRemoteURL(backgroundWorker, out_ResultService, continueOnError);

                    // Bundles receive the account's ResetPackComponentsBeforeUpdate value read
                    // earlier; it stays false when no account row was found.
                    if (result || continueOnError)
                        result = UploadBundles(backgroundWorker, out_ResultService, resetPackComponents, continueOnError);

                    // When the account's EnableDiscountRulesFile is set, this step is skipped and
                    // result keeps the value from the bundles step.
                    if (!disableDiscountRulesUploading)
                        if (result || continueOnError)
                            result = UploadDiscountRules(backgroundWorker, out_ResultService, continueOnError);

                    // Packages are uploaded with null as their third argument.
                    if (result || continueOnError)
                        result = UploadPackages(backgroundWorker, out_ResultService, null, continueOnError);

                    if (result || continueOnError)
                        result = UploadLinkedItems(backgroundWorker, out_ResultService, continueOnError);

                }

            }
            finally
            {
                // Without a background worker, the view is refreshed, and processEnd is recorded,
                // on every way out: batch mode, early returns and exceptions.
                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null)
                    InnerServicesHelper.ViewEventsService.RefreshAll(null);
                processEnd = DateTime.Now;
            }

            return result;
        }

        /// <summary>
        /// Returns true only when continueOnError is set and DeleteProductWithId succeeds; the
        /// caller then marks the product -1 and goes on. It returns false without continueOnError,
        /// or when the delete fails, in which case the delete error is added to resultsService.
        /// </summary>
        public bool ProductErrorContinuation(bool continueOnError, ProductCRUDService service, int? id, IList<IResult> resultsService)
        {
            if (continueOnError)
            {
                var resultDelete = DeleteProductWithId(service, id);
                if (resultDelete.IsError)
                {
                    resultsService.Add(resultDelete);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tells whether the account forbids sending this product: a new one (no shop id yet) when
        /// DoNotCreateNewProduct is set, a known one when DoNotUpdateProductDataOnWebsite is set.
        /// A product that is not sent has its sync row deleted, so it is not picked up again; a
        /// failed delete is added to out_ResultService and given back as the error.
        /// </summary>
        private IDataResult<bool> DoNotUpdateProduct(IOxBackgroundWorker backgroundWorker, ProductCRUDService productCRUDService, SyncTablesCRUDService synchroService,
            IDataSyncTables syncTable, IDataAccount account, DataPlugProductEntity productEntity, DataProduct product, IList<IResult> out_ResultService)
        {
            // Example: ValnetiaId 0 with DoNotCreateNewProduct set gives true; ValnetiaId 42 with
            // only DoNotCreateNewProduct set gives false.
            bool doNotUpdate = product.ValnetiaId == 0 ? account.DoNotCreateNewProduct : account.DoNotUpdateProductDataOnWebsite;
            if (!doNotUpdate)
                return ResultServiceHelper.NewDataResultOk(false);

            // The sync row is deleted outside any session, unlike the store step in
            // UpdateProductData.
            var resultOfDelete = synchroService.Delete(syncTable);
            if (resultOfDelete != null && resultOfDelete.IsError)
            {
                out_ResultService.Add(resultOfDelete);
                // Data is true here as well, but the caller checks IsError first, so a failed
                // delete ends the whole run.
                return ResultServiceHelper.NewDataResult(true, resultOfDelete);
            }
            return ResultServiceHelper.NewDataResultOk(true);
        }

        /// <summary>
        /// Stores what the shop gave back for an imported product (its id, the upload date, the
        /// stock deltas cleared) and deletes its sync row, both in one session. On an error the
        /// session is aborted, the error added to out_ResultService, and false returned.
        /// </summary>
        private bool UpdateProductData(IOxBackgroundWorker backgroundWorker, IProductIdEntity productId, ProductCRUDService productCRUDService,
            SyncTablesCRUDService synchroService, IDataSyncTables syncTable, DataProduct product, IList<IResult> out_ResultService)
        {
            // The session is opened before the product update, so AbortSession on either failure
            // covers both the update and the sync-row deletion.
            synchroService.StartSession(OxSecurityPrincipal.Principal.Identity);

            product.Uploaded = DateTime.Now;
            // A missing OxId becomes 0, the value DoNotUpdateProduct treats as a product not yet
            // created.
            product.ValnetiaId = productId.OxId.GetValueOrDefault();
            product.QtyReorderToAppend = product.QtyInStockToAppend = null;
            var resultOfUpdate = productCRUDService.Update(product);
            if (resultOfUpdate != null && resultOfUpdate.IsError)
            {
                out_ResultService.Add(resultOfUpdate);
                synchroService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                return false;
            }

            var resultOfDelete = synchroService.Delete(syncTable);
            if (resultOfDelete != null && resultOfDelete.IsError)
            {
                out_ResultService.Add(resultOfDelete);
                synchroService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                return false;
            }

            // Reached only when both the update and the delete succeeded; the session is closed
            // and true returned.
            synchroService.EndSession(OxSecurityPrincipal.Principal.Identity);
            return true;
        }

    }
}
