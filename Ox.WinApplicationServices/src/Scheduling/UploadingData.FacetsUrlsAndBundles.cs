/*
 * Uploads three kinds of pending product data to proxy services: facets (characteristics), remote
 * URLs and bundle components, with one method for each kind. Each method selects the local
 * products whose matching "need to update" flag is true and builds a request entity for each
 * product. It sends the entity through a proxy whose AppId comes from GetProductAppId. On success
 * it clears the flag and stamps Uploaded in a session-wrapped local update. Errors go into
 * out_ResultService and through ProductErrorContinuation, and some failures end the run with
 * false. The methods share the class's counters, _uploadTime, progressCount and _dataToDisplay,
 * and when _scheduler is set each one appends summary results in its finally block.
 */
using System;
using System.Collections.Generic;
using Ox.WinCRUDServices.Services;
using Ox.Sys;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices;
using Ox.WinCRUDServices;
using Ox.ProxyApplicationServices.Services;
using Ox.WinApplicationServices.Helpers;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.Resources;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.ComposantModel;
using Ox.CommonCRUDServices.Contracts;
using System.Linq;
using OxPrincipal = Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : OxObject
    {
        /// <summary>
        /// Returns true once every flagged product has been processed, and false on cancellation, a
        /// failed local update or facets that cannot be parsed. Products with null or empty Facets
        /// are skipped without clearing FacetsNeedToUpdate, so they are selected again on the next
        /// run.
        /// </summary>
        public bool UploadFacets(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {
            //--------------------------------------------------------------
            //COUNT uploaded Facets
            //--------------------------------------------------------------
            _deletedFacetsCount = _uploadedFacetsCount = 0;
            // There is no catch, so an exception passes to the caller, but the finally block still
            // adds the scheduler summaries first.
            try
            {
                // One CRUD service serves the whole run. It performs the selection and the
                // session-wrapped update that clears each product's flag, and
                // ProductErrorContinuation also receives it.
                using (ProductCRUDService prodCrudService = new ProductCRUDService())
                {
                    //--------------------------------------------------------------
                    //EQUAL Expression
                    //--------------------------------------------------------------
                    using (ITCEqualExpression customerCond2 = new ITCEqualExpression(@"FacetsNeedToUpdate", true))
                    {
                        //--------------------------------------------------------------
                        //SELECT
                        //--------------------------------------------------------------
                        IList<IDataProduct> listProducts = prodCrudService.Select(OxPrincipal.Principal.Identity, customerCond2, null, null);
                        // An empty or missing selection skips the loop entirely and the method
                        // returns true, still adding the zero-count summaries when _scheduler is
                        // set.
                        if (CollectionUtils.IsElementListe(listProducts))
                        {
                            // The explicit DataProduct loop type casts each IDataProduct, so an
                            // element of another implementing type would throw
                            // InvalidCastException here.
                            foreach (DataProduct dataProduct in listProducts)
                            {

                                // _ProxyProductCharacteristicsServices is a shared field, so its
                                // AppId is reset for every product before either call below uses
                                // it.
                                _ProxyProductCharacteristicsServices.AppId = GetProductAppId(dataProduct);
                                if (!STRUtils.IsNullOrEmpty(dataProduct.Facets))
                                {
                                    // The literal "#null#" marks a product whose characteristics
                                    // must all be removed remotely, so it is sent as a delete
                                    // rather than parsed as facets.
                                    if (dataProduct.Facets == "#null#")
                                    {
                                        // The delete call needs only the product identity, so an
                                        // id entity carrying ValnetiaId as OxId is built instead
                                        // of a characteristics entity.
                                        using (IProductIdEntity ids = ProductFactory.NewProductIdEntity())
                                        {
                                            ids.OxId = dataProduct.ValnetiaId;
                                            _dataToDisplay = SR.UploadingFacets + " " + dataProduct.ItemSKU + " " + dataProduct.Facets;
                                            // Only the proxy call is timed. For example, a start
                                            // of 10:00:00.0 and an end of 10:00:01.5 add 1.5
                                            // seconds to the cumulative _uploadTime.
                                            startDateTime = DateTime.Now;
                                            IDataResult<int> creatProd_Result = _ProxyProductCharacteristicsServices.ProductDeleteAllCharacteristics(OxPrincipal.Principal.Identity, ids);
                                            endDateTime = DateTime.Now;
                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                            // Without continueOnError the worker gets a running
                                            // count: with progressCount at 4 it reports 4 and
                                            // leaves 5. With continueOnError it reports a fixed
                                            // stage code instead. A null worker reports nothing.
                                            if (backgroundWorker != null && continueOnError == false)
                                                backgroundWorker.ReportProgress(progressCount++);
                                            else if (backgroundWorker != null && continueOnError == true)
                                                backgroundWorker.ReportProgress((int)OxEnumBackgroundWorker.ProgressReport.UploadProductCharacteristics);
                                            //Return the list of the errors (product, attribute and/or characteristics...) and continue if we can
                                            if (ResultServiceHelper.IsMaintenanceOrErrorMode(creatProd_Result))
                                            {
                                                //On ajoute le message à la liste des erreurs. 
                                                out_ResultService.Add(creatProd_Result);
                                                //--------------------------------------------------------------
                                                //PRODUCT - Continue or break on error...
                                                //--------------------------------------------------------------
                                                ProductErrorContinuation(continueOnError, prodCrudService, dataProduct.Id, out_ResultService);
                                            }
                                            else
                                            {
                                                // Counts products whose facets were uploaded, which
                                                // is the first number in the "n/total" progress text
                                                // below.
                                                _uploadedFacetsCount++;
                                                // Data from the delete result is added to a separate
                                                // total, so _deletedFacetsCount can exceed the
                                                // number of products processed.
                                                _deletedFacetsCount += creatProd_Result.Data;
                                                // Progress text goes to the view service only when
                                                // no background worker is in use. For example, 3
                                                // uploaded out of 10 shows "3/10" after the
                                                // characteristics label.
                                                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductCharacteristics + " " + STRUtils.Format("{0}/{1}", _uploadedFacetsCount, _uploadFacetsItemsToUpdateCount));
                                                // The local update that records the upload is
                                                // wrapped in a session that is ended on success or
                                                // aborted on error before returning.
                                                prodCrudService.StartSession(OxPrincipal.Principal.Identity);
                                                dataProduct.Uploaded = DateTime.Now;
                                                // Clearing the flag is what keeps this product out
                                                // of the next FacetsNeedToUpdate selection, and
                                                // Uploaded records when it was sent.
                                                dataProduct.FacetsNeedToUpdate = false;
                                                IDataResult<IDataProduct> prodUpdate = prodCrudService.Update(dataProduct);
                                                // A failed local update stops the whole run, even
                                                // with continueOnError, because the remote change
                                                // has been applied but the local flag could not be
                                                // cleared. The "is" test is also false for a null
                                                // result, which then counts as success.
                                                if (prodUpdate is IResult && prodUpdate.IsError)
                                                {
                                                    out_ResultService.Add(prodUpdate);
                                                    prodCrudService.AbortSession(OxPrincipal.Principal.Identity);
                                                    return false;
                                                }
                                                prodCrudService.EndSession(OxPrincipal.Principal.Identity);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Splits the Facets text into a characteristics entity
                                        // using the three separator fields of the class. The using
                                        // disposes the entity after the upload.
                                        using (ICharacteristicsEntity charEntity = CharacteristicFactory.CharacteristicsEntityFormat(dataProduct.Facets, characteristicsAssignmentSeparator, characteristicsValuesSeparator, characteristicSeparator))
                                        {
                                            // The type test also rejects a null from the parser,
                                            // which is taken as facets the separators could not
                                            // split.
                                            if (charEntity is ICharacteristicsEntity)
                                            {
                                                charEntity.OxId = dataProduct.ValnetiaId;
                                                _dataToDisplay = SR.UploadingFacets + " " + dataProduct.ItemSKU + " " + dataProduct.Facets;
                                                startDateTime = DateTime.Now;
                                                // Sends the parsed characteristics for the product
                                                // identified by ValnetiaId. The result is handled
                                                // exactly like the delete branch, except that no
                                                // deleted count is added.
                                                IDataResult<int> creatProd_Result = _ProxyProductCharacteristicsServices.ProductCharacteristicsUpdate(OxPrincipal.Principal.Identity, charEntity);
                                                endDateTime = DateTime.Now;
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                                if (backgroundWorker != null && continueOnError == false)
                                                    backgroundWorker.ReportProgress(progressCount++);
                                                else if (backgroundWorker != null && continueOnError == true)
                                                    backgroundWorker.ReportProgress((int)OxEnumBackgroundWorker.ProgressReport.UploadProductCharacteristics);
                                                //Return the list of the errors (product, attribute and/or characteristics...) and continue if we can
                                                if (ResultServiceHelper.IsMaintenanceOrErrorMode(creatProd_Result))
                                                {
                                                    //On ajoute le message à la liste des erreurs. 
                                                    out_ResultService.Add(creatProd_Result);
                                                    //--------------------------------------------------------------
                                                    //PRODUCT - Continue or break on error...
                                                    //--------------------------------------------------------------
                                                    ProductErrorContinuation(continueOnError, prodCrudService, dataProduct.Id, out_ResultService);
                                                }
                                                else
                                                {
                                                    // Counts toward the same upload total as the delete
                                                    // branch, so both kinds appear in one "n/total"
                                                    // figure.
                                                    _uploadedFacetsCount++;
                                                    if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                        InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductCharacteristics + " " + STRUtils.Format("{0}/{1}", _uploadedFacetsCount, _uploadFacetsItemsToUpdateCount));
                                                    prodCrudService.StartSession(OxPrincipal.Principal.Identity);
                                                    dataProduct.Uploaded = DateTime.Now;
                                                    dataProduct.FacetsNeedToUpdate = false;
                                                    IDataResult<IDataProduct> prodUpdate = prodCrudService.Update(dataProduct);
                                                    if (prodUpdate is IResult && prodUpdate.IsError)
                                                    {
                                                        out_ResultService.Add(prodUpdate);
                                                        prodCrudService.AbortSession(OxPrincipal.Principal.Identity);
                                                        return false;
                                                    }
                                                    prodCrudService.EndSession(OxPrincipal.Principal.Identity);
                                                }
                                            }
                                            else
                                            {
                                                // Unparseable facets end the run with an
                                                // invalid-data error naming the SKU and the raw
                                                // text, whatever continueOnError says, and the
                                                // product keeps its flag.
                                                out_ResultService.Add(ResultServiceHelper.NewDataResultEmptyError_InvalidData<int>(STRUtils.Format(SR.InconsistentCharacteristicsSeparators, dataProduct.ItemSKU, dataProduct.Facets)));
                                                return false;
                                            }
                                        }
                                    }

                                }
                                // Cancellation is checked after every product, including skipped
                                // ones, so a pending cancel stops the loop before the next product
                                // is processed.
                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                {
                                    // The canceled result is built from cst_RemoteURLength and the
                                    // localized task-canceled text and is appended after any
                                    // errors already collected.
                                    ResultService cancelResult = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                    out_ResultService.Add(cancelResult);

                                    return false;
                                }

                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so the scheduler
                // always receives both the uploaded and the deleted facet summaries.
                if (_scheduler)
                {
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultFacets()));
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultDeletedFacets()));
                }
            }
            // Reached only when the loop ends without a cancel, a failed local update or a parse
            // failure. Remote errors handled by ProductErrorContinuation still allow true here.
            return true;
        }
        /// <summary>
        /// Follows the same select, send, record pattern as UploadFacets for each product flagged
        /// by RemoteURLNeedToUpdate, sending its RemoteURL. Products with an empty RemoteURL keep
        /// their flag and are skipped.
        /// </summary>
        public bool UploadRemoteURL(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {
            //--------------------------------------------------------------------
            //UploadingRemoteURL
            //--------------------------------------------------------------------
            _uploadedRemoteURLCount = 0;
            // As in the other methods, exceptions are not caught here. The finally block still
            // appends the remote URL summary when _scheduler is set.
            try
            {
                using (ProductCRUDService prodCrudService = new ProductCRUDService())
                {
                    using (ITCEqualExpression customerCond2 = new ITCEqualExpression(@"RemoteURLNeedToUpdate", true))
                    {
                        //--------------------------------------------------------------
                        //SELECT
                        //--------------------------------------------------------------
                        IList<IDataProduct> listProducts;
                        listProducts = prodCrudService.Select(OxPrincipal.Principal.Identity, customerCond2, null, null);

                        if (CollectionUtils.IsElementListe(listProducts))
                        {
                            // Each product is cast to DataProduct by the loop, and its Id is what
                            // ProductErrorContinuation receives when the remote call fails.
                            foreach (DataProduct dataProduct in listProducts)
                            {
                                // A new proxy is created and disposed for every product, so AppId
                                // is set on a fresh instance each time rather than on a shared
                                // field.
                                using (ProxyProductRemoteURLApplicationService RemoteURLServices = new ProxyProductRemoteURLApplicationService())
                                {
                                    RemoteURLServices.AppId = GetProductAppId(dataProduct);
                                    // Only non-empty URLs are sent. The cancellation check below
                                    // still runs for skipped products because it sits outside this
                                    // test.
                                    if (!STRUtils.IsNullOrEmpty(dataProduct.RemoteURL))
                                    {
                                        using (IProductRemoteURLEntity remUrlEntity = ProductRemoteURLFactory.NewProductRemoteURLEntity())
                                        {
                                            // The remote product is addressed by ValnetiaId, while
                                            // the local record is updated by its own Id.
                                            remUrlEntity.OxId = dataProduct.ValnetiaId;
                                            remUrlEntity.Url = dataProduct.RemoteURL;

                                            _dataToDisplay = SR.UploadingRemoteURL + dataProduct.ItemSKU + " " + dataProduct.RemoteURL;
                                            startDateTime = DateTime.Now;
                                            // Timed in the same way as the facet calls, adding the
                                            // elapsed seconds of this call to the shared
                                            // _uploadTime.
                                            IDataResult<int> remUrl_Result = RemoteURLServices.ProductRemoteURLUpdate(OxPrincipal.Principal.Identity, remUrlEntity);
                                            endDateTime = DateTime.Now;
                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                            if (backgroundWorker != null && continueOnError == false)
                                                backgroundWorker.ReportProgress(progressCount++);
                                            else if (backgroundWorker != null && continueOnError == true)
                                                backgroundWorker.ReportProgress((int)OxEnumBackgroundWorker.ProgressReport.UploadProductRemoteURL);
                                            //Return the list of the errors (product, attribute and/or characteristics...) and continue if we can
                                            if (ResultServiceHelper.IsMaintenanceOrErrorMode(remUrl_Result))
                                            {
                                                //On ajoute le message à la liste des erreurs. 
                                                out_ResultService.Add(remUrl_Result);
                                                //--------------------------------------------------------------
                                                //PRODUCT - Continue or break on error...
                                                //--------------------------------------------------------------
                                                ProductErrorContinuation(continueOnError, prodCrudService, dataProduct.Id, out_ResultService);

                                            }
                                            else
                                            {
                                                // Counts successful URL uploads for the "n/total"
                                                // progress text, with _uploadRemoteURLToUpdateCount
                                                // as the total.
                                                _uploadedRemoteURLCount++;
                                                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductRemoteURL + " " + STRUtils.Format("{0}/{1}", _uploadedRemoteURLCount, _uploadRemoteURLToUpdateCount));
                                                // Only after a successful remote update is the local
                                                // flag cleared in a session, so a failed send leaves
                                                // the product flagged for another run.
                                                prodCrudService.StartSession(OxPrincipal.Principal.Identity);
                                                dataProduct.Uploaded = DateTime.Now;
                                                dataProduct.RemoteURLNeedToUpdate = false;
                                                IDataResult<IDataProduct> prodUpdate = prodCrudService.Update(dataProduct);
                                                // A failed local update aborts the session and ends
                                                // the run with false. As in UploadFacets, a null
                                                // result passes as success.
                                                if (prodUpdate is IResult && prodUpdate.IsError)
                                                {
                                                    out_ResultService.Add(prodUpdate);
                                                    prodCrudService.AbortSession(OxPrincipal.Principal.Identity);
                                                    return false;
                                                }
                                                prodCrudService.EndSession(OxPrincipal.Principal.Identity);
                                            }
                                        }
                                    }
                                    //--------------------------------------------------------------
                                    //Checking if the process was cancelled
                                    //--------------------------------------------------------------
                                    if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                    {
                                        // Cancellation adds the same canceled result as
                                        // UploadFacets and returns false. The finally block then
                                        // still appends the URL summary.
                                        ResultService cancelResult = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                        out_ResultService.Add(cancelResult);

                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Appends the summary for this method only. It runs even when cancellation or an
                // update error returned early.
                if (_scheduler)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultRemoteURL()));
            }
            //--------------------------------------------------------------------
            //Fin UploadingRemoteURL
            //--------------------------------------------------------------------
            return true;
        }

        /// <summary>
        /// Uploads bundle components for each product flagged by BundlesNeedToUpdate. When
        /// resetPackComponentsBeforeUpdate is true, the remote bundle is first sent an empty item.
        /// Unlike the other methods, a bad item quantity or a failed validation ends the run at
        /// once. A parse failure ends it only when ProductErrorContinuation returns false.
        /// </summary>
        public bool UploadBundles(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool resetPackComponentsBeforeUpdate, bool continueOnError)
        {
            //--------------------------------------------------------------------
            //UploadingPackComponent
            //--------------------------------------------------------------------
            _uploadedBundlesCount = 0;
            // Same try/finally shape as the other uploads, so the bundle summary is appended on
            // every exit.
            try
            {
                using (ProductCRUDService prodCrudService = new ProductCRUDService())
                {
                    using (ITCEqualExpression customerCond2 = new ITCEqualExpression(@"BundlesNeedToUpdate", true))
                    {
                        //--------------------------------------------------------------
                        //SELECT
                        //--------------------------------------------------------------
                        IList<IDataProduct> listProducts;
                        listProducts = prodCrudService.Select(OxPrincipal.Principal.Identity, customerCond2, null, null);

                        if (CollectionUtils.IsElementListe(listProducts))
                        {

                            // Products whose Bundles text is null, empty or whitespace only are
                            // skipped, keep their flag, and are not counted.
                            foreach (DataProduct dataProduct in listProducts)
                            {
                                // A bundle proxy is created and disposed for each product, and its
                                // AppId comes from the product, as in UploadRemoteURL.
                                using (ProxyProductBundleV2Services BundleServices = new ProxyProductBundleV2Services())
                                {
                                    BundleServices.AppId = GetProductAppId(dataProduct);

                                    // This test also treats whitespace as empty, which is stricter
                                    // than the facet and URL tests.
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataProduct.Bundles))
                                    {
                                        using (IBundleV2Entity bundleEntityV2 = BundleItemsFactory.NewBundleV2Entity())
                                        {
                                            bundleEntityV2.OxId = dataProduct.ValnetiaId;

                                            // The raw Bundles text is kept in its own variable so
                                            // that it is what the parser below receives after any
                                            // reset.
                                            String bundleItems = dataProduct.Bundles;
                                            // The reset sends one blank bundled item before the
                                            // real ones. Its result and timing are not checked
                                            // against errors, and it happens before parsing, so a
                                            // later parse or validation failure leaves the reset
                                            // already sent.
                                            if (resetPackComponentsBeforeUpdate)
                                            {
                                                // A single default item is the reset payload. The
                                                // same entity is then emptied so it can carry the
                                                // parsed items.
                                                bundleEntityV2.Add(new BundledItemV2Entity());

                                                startDateTime = DateTime.Now;
                                                IDataResult<int> bundleResult = BundleServices.Product_UpdateBundledItems(OxPrincipal.Principal.Identity, bundleEntityV2);
                                                endDateTime = DateTime.Now;
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                // Clear empties the entity so the blank reset item
                                                // is not sent again with the real items.
                                                bundleEntityV2.Clear();
                                            }
                                            // Parses the Bundles text into item entities. The
                                            // separator fields are passed to this factory in a
                                            // different order from the facets parser, and that
                                            // order has to match this parser's parameters.
                                            IDataResult<IBundledItemV2Entity[]> bundleItemsResult = BundleItemsFactory.BundledItemV2EntityFormat(bundleItems, characteristicsAssignmentSeparator, characteristicSeparator, characteristicsValuesSeparator);
                                            // A failed parse goes to the else branch, where
                                            // ProductErrorContinuation decides whether the run
                                            // continues.
                                            if (bundleItemsResult.IsOk)
                                            {
                                                //--------------------------------------------------------------
                                                //Quantity decimals check
                                                //--------------------------------------------------------------
                                                foreach (IBundledItemV2Entity bundledItem in bundleItemsResult.Data)
                                                {
                                                    // Each item is named in messages by its SKU, or by
                                                    // its OxId as text when the SKU is blank, so
                                                    // quantity errors always point at a reference.
                                                    string bundledItemRef = STRUtils.IsNullOrEmptyOrWhiteSpace(bundledItem.ProductId.ItemSKU) ? bundledItem.ProductId.OxId.ToString() : bundledItem.ProductId.ItemSKU;
                                                    IResult qty_Result = InnerServicesHelper.CheckQtyDecimals(OxPrincipal.Principal.Identity, bundledItemRef, bundledItem.Quantity, STRUtils.Format(SR.BundleItem, dataProduct.ItemSKU) + SR.BundledItemDecimalQtyUnauthorized);
                                                    // One item with a disallowed decimal quantity ends
                                                    // the whole run with false, whatever continueOnError
                                                    // says, and nothing is sent for this product.
                                                    if (qty_Result.IsError)
                                                    {
                                                        out_ResultService.Add(qty_Result);

                                                        return false;
                                                    }
                                                }
                                                //--------------------------------------------------------------
                                                //Standard process
                                                //--------------------------------------------------------------
                                                bundleEntityV2.AddRange(bundleItemsResult.Data);

                                                //--------------------------------------------------------------
                                                //Validation
                                                //--------------------------------------------------------------
                                                IResult valid_Result = ServiceValidatorHelper.ValidateEntity(bundleEntityV2);
                                                // Validation runs on the whole entity after the
                                                // parsed items are added. A failure ends the run
                                                // without using continueOnError.
                                                if (valid_Result.IsError)
                                                {
                                                    out_ResultService.Add(valid_Result);

                                                    return false;
                                                }

                                                // Builds the display text for the product being sent
                                                // from the SKU and the raw bundle text.
                                                _dataToDisplay = SR.UploadingBundles + dataProduct.ItemSKU + " " + dataProduct.Bundles;
                                                startDateTime = DateTime.Now;
                                                IDataResult<int> bundleResult = BundleServices.Product_UpdateBundledItems(OxPrincipal.Principal.Identity, bundleEntityV2);
                                                endDateTime = DateTime.Now;
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                                if (backgroundWorker != null && continueOnError == false)
                                                    backgroundWorker.ReportProgress(progressCount++);
                                                else if (backgroundWorker != null && continueOnError == true)
                                                    backgroundWorker.ReportProgress((int)OxEnumBackgroundWorker.ProgressReport.UploadBundles);
                                                //Return the list of the errors (product, attribute and/or characteristics...) and continue if we can
                                                if (bundleResult.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(bundleResult))
                                                {
                                                    //On ajoute le message à la liste des erreurs. 
                                                    out_ResultService.Add(bundleResult);
                                                    //--------------------------------------------------------------
                                                    //PRODUCT - Continue or break on error...
                                                    //--------------------------------------------------------------
                                                    ProductErrorContinuation(continueOnError, prodCrudService, dataProduct.Id, out_ResultService);

                                                }
                                                else
                                                {
                                                    // Counts successful bundle uploads for the progress
                                                    // text, with _uploadBundlesProductsToUpdateCount as
                                                    // the total.
                                                    _uploadedBundlesCount++;
                                                    if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                        InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductBundles + " " + STRUtils.Format("{0}/{1}", _uploadedBundlesCount, _uploadBundlesProductsToUpdateCount));
                                                    // Only a successful upload clears
                                                    // BundlesNeedToUpdate, inside a session in the same
                                                    // way as the other methods.
                                                    prodCrudService.StartSession(OxPrincipal.Principal.Identity);
                                                    dataProduct.Uploaded = DateTime.Now;
                                                    dataProduct.BundlesNeedToUpdate = false;
                                                    IDataResult<IDataProduct> prodUpdate = prodCrudService.Update(dataProduct);
                                                    // A local update error aborts the session and
                                                    // returns false. A null result is treated as
                                                    // success, as elsewhere.
                                                    if (prodUpdate is IResult && prodUpdate.IsError)
                                                    {
                                                        out_ResultService.Add(prodUpdate);
                                                        prodCrudService.AbortSession(OxPrincipal.Principal.Identity);
                                                        return false;
                                                    }
                                                    prodCrudService.EndSession(OxPrincipal.Principal.Identity);
                                                }
                                            }
                                            else
                                            {
                                                // The parse result itself holds the error and is
                                                // added before continuation is decided.
                                                out_ResultService.Add(bundleItemsResult);
                                                //--------------------------------------------------------------
                                                //PRODUCT - Continue or break on error...
                                                //--------------------------------------------------------------
                                                if (!ProductErrorContinuation(continueOnError, prodCrudService, dataProduct.Id, out_ResultService))
                                                {
                                                    // Only this branch stops on ProductErrorContinuation
                                                    // returning false, ending the run after the error
                                                    // has been recorded.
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
            }
            finally
            {
                // Appends the bundle summary on every exit when _scheduler is set, including after
                // a quantity or validation failure.
                if (_scheduler)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultBundles()));
            }
            //--------------------------------------------------------------------
            //Fin UploadingPackComponent
            //--------------------------------------------------------------------
            return true;
        }
    }
}
