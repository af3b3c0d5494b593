/*
 * Sends each product's related-item links to the remote product service, in two directions.
 * UploadRelatedItems selects products flagged RelatedItemsNeedToUpdate. For each one it clears the
 * product's cross-sell items, then adds one link per listed SKU. UploadRelatedItemOf selects
 * products flagged RelatedItemOfNeedToUpdate. It either calls ProductDeleteAllRelatedItemOf for
 * the product, or, for each listed SKU, deletes that SKU's cross-sell items and adds a link from
 * that SKU back to the product. Both methods set the proxies' AppId per product, add call
 * durations into the shared _uploadTime, and clear a product's flag in a CRUD session only when
 * all its links succeeded. Instance counters feed the summaries added in each finally block when
 * _scheduler is set.
 */
#region

using System;
using System.Collections.Generic;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using static Ox.CommonApplicationServices.EntityFactories;

#endregion

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : OxObject
    {
        #region Methods
        /// <summary>
        /// Pushes the cross-sell links of every product flagged RelatedItemsNeedToUpdate. Returns
        /// false when a delete call fails, when a product update fails or when cancellation is seen
        /// during the links or after the loop. Otherwise it returns true. Per-link failures only stop the product from
        /// being marked as uploaded; they do not end the run.
        /// </summary>
        public bool UploadRelatedItems(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {


            // Resets the success counter so the progress text and the scheduler summary count only
            // links added by this call; _uploadRelatedItemsToUpdateCount, used as the total in the
            // progress text, is not set by this method.
            _uploadedRelatedItemsCount = 0;
            var isOk = true;
            // The try has no catch, so exceptions reach the caller, but the finally block still
            // runs on every exit, including each early return of false.
            try
            {
                // The same CRUD service selects the flagged products and later writes each product
                // back with its flag cleared, so it stays open for the whole loop.
                using (var productService = new ProductCRUDService())
                {
                    using (var relatedItemsCritere = new ITCEqualExpression("RelatedItemsNeedToUpdate", true))
                    {
                        // Only products whose RelatedItemsNeedToUpdate value equals true are
                        // selected; the equality expression is disposed once the selection has
                        // been made.
                        var productDatas = productService.Select(OxSecurityPrincipal.Principal.Identity, relatedItemsCritere, null, null);

                        // When the selection has no element, no remote call is made and the method
                        // returns true, with only the finally summaries added.
                        if (productDatas.IsElementListe())
                        {
                            using (var progressInfos = new ProgressInfos())
                            {
                                // Counter 1 spans the products, one step each; counter 2 is reset
                                // for every product and spans that product's link list.
                                progressInfos.SetMaxCounter1(productDatas.Count);

                                // Products are handled one after another; a failed delete, a
                                // failed update or cancellation returns at once, and the remaining
                                // products are left for a later run.
                                foreach (DataProduct productData in productDatas)
                                {
                                    // isOk is reset for every product, so one product's failed
                                    // link does not stop later products from being marked as
                                    // uploaded.
                                    isOk = true;
                                    progressInfos.CurrentCounter1AddStep(1);
                                    progressInfos.TiltleCounter1 = SR.UploadingUpCrossSelling + " " + productData.ItemSKU;

                                    // Both proxies get the AppId computed for this product before
                                    // any remote call; because it is recomputed per product, a
                                    // later product never reuses the previous one's value.
                                    _ProxyProductApplicationService.AppId = _ProxyProductV2ApplicationService.AppId = GetProductAppId(productData);

                                    // A product with a null or empty RelatedItems value is skipped
                                    // entirely: no remote call is made, its flag stays set, and
                                    // the same criterion selects it again on the next run.
                                    if (!productData.RelatedItems.IsNullOrEmpty())
                                    {
                                        string[] relatedsItemSkus = null;
                                        // Two list formats are accepted. A value containing "[/]"
                                        // is split on that token; any other value is split on
                                        // RelatedItemsSeparator.
                                        if (productData.RelatedItems.Contains("[/]"))
                                        {
                                            relatedsItemSkus = productData.RelatedItems.StringToArrayString("[/]");
                                        }
                                        else
                                        {
                                            relatedsItemSkus =
                                                productData.RelatedItems.StringToArrayString(
                                                    RelatedItemsSeparator);
                                        }

                                        // The marker "#null#" enters the block even if its split
                                        // is empty, while any other value needs at least one SKU.
                                        // A value that splits into nothing makes no remote call
                                        // and leaves isOk true, so the product is still cleared
                                        // and marked uploaded below.
                                        if (productData.RelatedItems == "#null#" || relatedsItemSkus.Length != 0)
                                        {
                                            // Counter 2 restarts for this product, with its
                                            // maximum set to the number of split entries.
                                            progressInfos.InitLastCounber2();
                                            progressInfos.SetMaxCounter2(relatedsItemSkus.Length);

                                            // The identifier entity carries only the product's
                                            // remote id (ValnetiaId) and is disposed after the
                                            // delete and all additions are done.
                                            using (IProductIdEntity productRelatedItem = ProductFactory.NewProductV2Entity())
                                            {
                                                productRelatedItem.OxId = productData.ValnetiaId;

                                                // The delete runs before any addition, so the remote
                                                // list is replaced rather than merged: existing
                                                // cross-sell links are cleared, then each listed SKU
                                                // is added again.
                                                startDateTime = DateTime.Now;
                                                var resultServicebis = _ProxyProductApplicationService
                                                    .ProductDeleteAllCrossSellItems(OxSecurityPrincipal.Principal.Identity,
                                                        productRelatedItem);
                                                endDateTime = DateTime.Now;
                                                // startDateTime and endDateTime are instance fields
                                                // shared by every timed call; only their difference
                                                // in seconds is kept, summed into _uploadTime across
                                                // the whole run.
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                // Dans le cas d'une MAJ avec Opio > 3.3 : #null# renvoit un StatusSubCode = 1001 alors qu'il faut 1062
                                                // Toutes les autres valeurs de StatusSubCode sont qd meme traitées dans le if du bas
                                                // Ajout de ce if suite à constat que les Relateds étaient pas supprimées des produits en base
                                                // (pas de MAJ OK qd pas un StatusSubCode = 1001)
                                                if (resultServicebis.StatusSubCode != 1001 &&
                                                    ResultServiceHelper.IsMaintenanceOrErrorMode(resultServicebis))
                                                {
                                                    // A failed delete ends the whole run. The result is
                                                    // recorded, the product's id goes to
                                                    // ProductErrorContinuation with the continueOnError
                                                    // flag, and false is returned.
                                                    out_ResultService.Add(resultServicebis);
                                                    ProductErrorContinuation(continueOnError, productService,
                                                        productData.Id,
                                                        out_ResultService);
                                                    return false;
                                                }
                                                // For "#null#", no link is added, and the delete
                                                // alone is the update for this product.
                                                if (productData.RelatedItems == "#null#")
                                                {
                                                    // The delete result's Data is taken as the number of
                                                    // removed links; it feeds the progress text below
                                                    // and the deleted-items summary.
                                                    _deletedRelatedItemsCount = resultServicebis.Data;

                                                    // With a worker and continueOnError off, the running
                                                    // progressCount is reported with the progress object
                                                    // and then incremented. With continueOnError on, the
                                                    // fixed value 102 is reported with no state object.
                                                    if (backgroundWorker != null && !continueOnError)
                                                        backgroundWorker.ReportProgress(progressCount++, progressInfos);
                                                    else if (backgroundWorker != null && continueOnError)
                                                        backgroundWorker.ReportProgress(102);

                                                    // Without a background worker, progress goes to the
                                                    // view events service only when one is registered
                                                    // and _DisplayRunningTasks is set; otherwise nothing
                                                    // is reported.
                                                    if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                        InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(
                                                            SR.ProductRelatedItems +
                                                            " " + "{0}".Format(_deletedRelatedItemsCount));

                                                    // Cancellation inside the product records a
                                                    // cancelled result and stops the run at once.
                                                    if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                                    {
                                                        ResultService result = new ResultService(cst_RemoteURLength,
                                                            SR.TaskCanceled);

                                                        out_ResultService.Add(result);
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Each split entry is sent as one add call, and
                                                    // entries are not filtered for blanks before the
                                                    // call.
                                                    foreach (var relatedSku in relatedsItemSkus)
                                                    {
                                                        // Counter 2 advances before the call, so the
                                                        // displayed step includes the SKU being sent.
                                                        progressInfos.CurrentCounter2AddStep(1);

                                                        using (var productRelatedItems =
                                                            RelatedProductsFactory.NewRelatedProductEntity())
                                                        {
                                                            // The Item side is this product, given by remote id,
                                                            // SKU and language, and the RelatedItem side carries
                                                            // only the listed SKU, so the link runs from this
                                                            // product to the related one.
                                                            productRelatedItems.Item.OxId = productData.ValnetiaId;
                                                            productRelatedItems.Item.ItemSKU = productData.ItemSKU;
                                                            productRelatedItems.Item.ProductLanguage =
                                                                productData.Language;
                                                            productRelatedItems.RelatedItem.ItemSKU = relatedSku;

                                                            // The second counter's title shows the Item side's
                                                            // SKU, which is this product's own SKU.
                                                            progressInfos.TiltleCounter2 = SR.RelatedItem +
                                                                                           " " +
                                                                                           productRelatedItems.Item
                                                                                               .ItemSKU;

                                                            startDateTime = DateTime.Now;
                                                            var resultService = _ProxyProductApplicationService
                                                                .ProductAddCrossSellItem(OxSecurityPrincipal.Principal.Identity,
                                                                    productRelatedItems);
                                                            endDateTime = DateTime.Now;
                                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                            // Progress is reported after every add call, whether
                                                            // it succeeded or failed, using the same worker rule
                                                            // as in the "#null#" branch.
                                                            if (backgroundWorker != null && !continueOnError)
                                                                backgroundWorker.ReportProgress(progressCount++,
                                                                    progressInfos);
                                                            else if (backgroundWorker != null && continueOnError)
                                                                backgroundWorker.ReportProgress(102);

                                                            // A failed add is recorded and marks the product as
                                                            // not ok, but the loop goes on with the next SKU;
                                                            // only cancellation ends it early.
                                                            if (ResultServiceHelper.IsMaintenanceOrErrorMode(resultService))
                                                            {
                                                                out_ResultService.Add(resultService);
                                                                isOk = false;
                                                            }
                                                            else
                                                            {
                                                                // Counts successful adds over the whole run.
                                                                // Example: two products with three SKUs each and one
                                                                // failed add leave the counter at 5.
                                                                _uploadedRelatedItemsCount++;
                                                            }

                                                            // The text shows the successful adds against
                                                            // _uploadRelatedItemsToUpdateCount, for example
                                                            // "4/6".
                                                            if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                                InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(
                                                                    SR.ProductRelatedItems +
                                                                    " " + "{0}/{1}".Format(_uploadedRelatedItemsCount,
                                                                        _uploadRelatedItemsToUpdateCount));

                                                            // Cancellation is checked after each add call, so no
                                                            // further call is made once it is seen; the
                                                            // product's write-back below is skipped and its flag
                                                            // stays set.
                                                            if (backgroundWorker != null &&
                                                                backgroundWorker.CancellationPending)
                                                            {
                                                                ResultService result = new ResultService(
                                                                    cst_RemoteURLength, SR.TaskCanceled);

                                                                out_ResultService.Add(result);
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // The product is written back only when every add
                                        // succeeded, or when no add was attempted; otherwise it
                                        // keeps its flag and goes to ProductErrorContinuation.
                                        if (isOk)
                                        {
                                            // The session wraps the single Update, so the write
                                            // can be aborted on error or ended on success.
                                            productService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                            // Clearing RelatedItemsNeedToUpdate before Update
                                            // keeps the next selection from picking this product
                                            // again; Uploaded records the local time of this
                                            // write.
                                            productData.Uploaded = DateTime.Now;
                                            productData.RelatedItemsNeedToUpdate = false;

                                            var result = productService.Update(productData);
                                            // A null result counts as success. Only a non-null
                                            // error result aborts the session and stops the whole
                                            // run with false.
                                            if (result != null && result.IsError)
                                            {
                                                out_ResultService.Add(result);
                                                productService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                return false;
                                            }

                                            productService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                        }
                                        else
                                        {
                                            // A product with at least one failed add reaches here.
                                            // Its id goes to ProductErrorContinuation with
                                            // continueOnError, and the loop moves on to the next
                                            // product.
                                            ProductErrorContinuation(continueOnError, productService,
                                                productData.Id,
                                                out_ResultService);
                                        }
                                    }
                                }

                                // This cancellation check stops this method after all products
                                // have been processed. It runs once.
                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                {
                                    ResultService result = new ResultService(cst_RemoteURLength, SR.TaskCanceled);

                                    out_ResultService.Add(result);
                                    return false;
                                }
                            }
                        }
                    }
                }

                // Reached when no early return happened. Failed adds still give true, so the
                // caller must read out_ResultService to find them.
                return true;
            }
            finally
            {
                // This block runs on every exit, including returns of false and thrown exceptions,
                // so in scheduler mode the two summaries always follow any error or cancellation
                // result.
                if (_scheduler)
                {
                    // The summaries read the instance counters at the moment of exit, so an early
                    // return reports partial counts.
                    out_ResultService.Add(
                        ResultServiceHelper.NewResultOK(FormatResultRelatedItems()));
                    out_ResultService.Add(
                        ResultServiceHelper.NewResultOK(FormatResultDeletedRelatedItems()));
                }
            }
        }
        /// <summary>
        /// Handles products flagged RelatedItemOfNeedToUpdate. For "#null#" it calls
        /// ProductDeleteAllRelatedItemOf with the product's remote id. For any other value, for
        /// each listed SKU, it calls ProductDeleteAllCrossSellItems for that SKU and then adds a
        /// link whose Item is that SKU and whose RelatedItem is this product. Per-link failures
        /// keep the product flagged and still give true; failed deletes, failed updates and
        /// cancellation give false.
        /// </summary>
        public bool UploadRelatedItemOf(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {


            // Both counters restart for this run; the deleted counter is added to for each
            // "#null#" product, so it sums removals over the run.
            _deletedRelatedItemOfCount = _uploadedRelatedItemOfCount = 0;
            var isOk = true;
            try
            {
                using (var productService = new ProductCRUDService())
                {
                    using (var relatedItemsCritere = new ITCEqualExpression("RelatedItemOfNeedToUpdate", true))
                    {
                        // Only products whose RelatedItemOfNeedToUpdate value equals true are
                        // selected.
                        var productDatas = productService.Select(OxSecurityPrincipal.Principal.Identity, relatedItemsCritere, null, null);

                        // An empty selection makes no remote call, falls through to the finally
                        // summaries, and reaches the final return true.
                        if (productDatas.IsElementListe())
                        {
                            using (var progressInfos = new ProgressInfos())
                            {
                                progressInfos.SetMaxCounter1(productDatas.Count);

                                foreach (DataProduct productData in productDatas)
                                {
                                    // Reset per product, so a failed link on one product does not
                                    // block the write-back of the next one.
                                    isOk = true;
                                    progressInfos.CurrentCounter1AddStep(1);
                                    progressInfos.TiltleCounter1 = SR.UploadingUpCrossSelling + " " + productData.ItemSKU;
                                    // Both proxies get this product's AppId before any call on its
                                    // behalf.
                                    _ProxyProductApplicationService.AppId = _ProxyProductV2ApplicationService.AppId = GetProductAppId(productData);

                                    // A product with an empty RelatedItemOf keeps its flag and
                                    // makes no call.
                                    if (!productData.RelatedItemOf.IsNullOrEmpty())
                                    {
                                        //products related items

                                        if (productData.RelatedItemOf == "#null#")
                                        {
                                            // Only the remote id is set on this entity, and no
                                            // addition follows in this branch.
                                            using (IProductIdEntity productRelatedItemOf = ProductFactory.NewProductV2Entity())
                                            {
                                                productRelatedItemOf.OxId = productData.ValnetiaId;

                                                startDateTime = DateTime.Now;
                                                // The delete call alone is the update for "#null#";
                                                // its duration is added to _uploadTime like every
                                                // other remote call.
                                                var resultServicebis = _ProxyProductApplicationService
                                                    .ProductDeleteAllRelatedItemOf(
                                                        OxSecurityPrincipal.Principal.Identity, productRelatedItemOf);
                                                endDateTime = DateTime.Now;
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                // Dans le cas d'une MAJ avec Opio > 3.3 : #null# renvoit un StatusSubCode = 1001 alors qu'il faut 1062
                                                // Toutes les autres valeurs de StatusSubCode sont qd meme traitées dans le if du bas
                                                // Ajout de ce if suite à constat que les Relateds étaient pas supprimées des produits en base
                                                // (pas de MAJ OK qd pas un StatusSubCode = 1001) 
                                                if (resultServicebis.StatusSubCode != 1001 &&
                                                    ResultServiceHelper.IsMaintenanceOrErrorMode(resultServicebis))
                                                {
                                                    // A failed delete records its result and ends the
                                                    // run with false, and the remaining products are not
                                                    // processed.
                                                    out_ResultService.Add(resultServicebis);
                                                    return false;
                                                }

                                                // Data is taken as the number of removed links and
                                                // summed. Example: deletes returning 3 and 2 on two
                                                // products leave 5.
                                                _deletedRelatedItemOfCount += resultServicebis.Data;
                                                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(
                                                        SR.RelatedItem +
                                                        " " +
                                                        "{0}/{1}".Format(_uploadedRelatedItemOfCount,
                                                            _uploadRelatedItemOfToUpdateCount));

                                                // A cancellation seen after the delete returns false
                                                // before the write-back, so this product keeps its
                                                // flag.
                                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                                {
                                                    ResultService result = new ResultService(cst_RemoteURLength,
                                                        SR.TaskCanceled);

                                                    out_ResultService.Add(result);
                                                    return false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Only RelatedItemsSeparator is used to split this
                                            // value; the "[/]" format is not checked here.
                                            var relatedsItemSkus =
                                                productData.RelatedItemOf.StringToArrayString(RelatedItemsSeparator);
                                            // A value that splits into nothing makes no call and
                                            // leaves isOk true, so the product is still cleared
                                            // and marked uploaded below.
                                            if (relatedsItemSkus.Length != 0)
                                            {
                                                progressInfos.InitLastCounber2();
                                                progressInfos.SetMaxCounter2(relatedsItemSkus.Length);

                                                // One entity is reused for every SKU. Each pass
                                                // overwrites ItemSKU and ProductLanguage, and no
                                                // remote id is set, so each delete call carries the
                                                // listed SKU and this product's language.
                                                using (IProductIdEntity productRelatedItemOf = ProductFactory.NewProductV2Entity())
                                                {
                                                    foreach (var relatedSku in relatedsItemSkus)
                                                    {
                                                        progressInfos.CurrentCounter2AddStep(1);
                                                        // Blank or whitespace-only entries still advance
                                                        // counter 2, but they make no remote call and do not
                                                        // affect isOk.
                                                        if (!relatedSku.IsNullOrEmptyOrWhiteSpace())
                                                        {
                                                            productRelatedItemOf.ItemSKU = relatedSku;
                                                            productRelatedItemOf.ProductLanguage = productData.Language;

                                                            startDateTime = DateTime.Now;
                                                            // For each SKU the delete comes before the add, so
                                                            // that SKU's cross-sell items are cleared before the
                                                            // link to this product is added.
                                                            var resultServicebis = _ProxyProductApplicationService
                                                                .ProductDeleteAllCrossSellItems(OxSecurityPrincipal.Principal.Identity,
                                                                    productRelatedItemOf);
                                                            endDateTime = DateTime.Now;
                                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                            // Dans le cas d'une MAJ avec Opio > 3.3 : #null# renvoit un StatusSubCode = 1001 alors qu'il faut 1062
                                                            // Toutes les autres valeurs de StatusSubCode sont qd meme traitées dans le if du bas
                                                            // Ajout de ce if suite à constat que les Relateds étaient pas supprimées des produits en base
                                                            // (pas de MAJ OK qd pas un StatusSubCode = 1001)
                                                            if (resultServicebis.StatusSubCode != 1001 &&
                                                               ResultServiceHelper.IsMaintenanceOrErrorMode(resultServicebis))
                                                            {
                                                                out_ResultService.Add(resultServicebis);
                                                                // The product's id goes to ProductErrorContinuation
                                                                // with continueOnError before false ends the run, so
                                                                // later products are not processed.
                                                                ProductErrorContinuation(continueOnError, productService, productData.Id, out_ResultService);
                                                                return false;
                                                            }

                                                            using (
                                                                var productRelatedItems =
                                                                    RelatedProductsFactory.NewRelatedProductEntity())
                                                            {
                                                                // The direction is the reverse of
                                                                // UploadRelatedItems: the Item side is the listed
                                                                // SKU in this product's language, and the
                                                                // RelatedItem side is this product by remote id.
                                                                productRelatedItems.Item.ItemSKU = relatedSku;
                                                                productRelatedItems.Item.ProductLanguage = productData.Language;
                                                                productRelatedItems.RelatedItem.OxId = productData.ValnetiaId;
                                                                progressInfos.TiltleCounter2 = SR.RelatedItemOf +
                                                                                                " " +
                                                                                                productRelatedItems.Item.ItemSKU;

                                                                startDateTime = DateTime.Now;
                                                                var resultService = _ProxyProductApplicationService
                                                                    .ProductAddCrossSellItem(OxSecurityPrincipal.Principal.Identity,
                                                                        productRelatedItems);
                                                                endDateTime = DateTime.Now;
                                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                                // Uses the same worker rule as the cross-sell
                                                                // upload, except that the fixed value reported with
                                                                // continueOnError is 103.
                                                                if (backgroundWorker != null && !continueOnError)
                                                                    backgroundWorker.ReportProgress(progressCount++,
                                                                        progressInfos);
                                                                else if (backgroundWorker != null && continueOnError)
                                                                    backgroundWorker.ReportProgress(103);

                                                                // A failed add is recorded and marks the product as
                                                                // not ok, while the loop continues with the next
                                                                // SKU.
                                                                if (ResultServiceHelper.IsMaintenanceOrErrorMode(resultService))
                                                                {
                                                                    out_ResultService.Add(resultService);
                                                                    isOk = false;
                                                                }
                                                                else
                                                                {
                                                                    // Counts successful adds over the whole run, across
                                                                    // all products.
                                                                    _uploadedRelatedItemOfCount++;
                                                                }

                                                                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(
                                                                        SR.RelatedItem +
                                                                        " " +
                                                                        "{0}/{1}".Format(_uploadedRelatedItemOfCount,
                                                                            _uploadRelatedItemOfToUpdateCount));

                                                                // Cancellation is checked after every add, so no
                                                                // further call is made once it is seen, and the
                                                                // product keeps its flag.
                                                                if (backgroundWorker != null &&
                                                                    backgroundWorker.CancellationPending)
                                                                {
                                                                    ResultService result = new ResultService(
                                                                        cst_RemoteURLength, SR.TaskCanceled);

                                                                    out_ResultService.Add(result);
                                                                    return false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The write-back needs every add to have succeeded;
                                        // skipped blank entries do not count against it.
                                        if (isOk)
                                        {
                                            productService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                            productData.Uploaded = DateTime.Now;
                                            // Only RelatedItemOfNeedToUpdate is cleared;
                                            // RelatedItemsNeedToUpdate is left as loaded, so the
                                            // other upload still sees its own flag.
                                            productData.RelatedItemOfNeedToUpdate = false;

                                            var result = productService.Update(productData);
                                            // A null result counts as success, while an error
                                            // result aborts the session and ends the run with
                                            // false.
                                            if (result != null && result.IsError)
                                            {
                                                out_ResultService.Add(result);
                                                productService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                return false;
                                            }

                                            productService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                        }
                                        else
                                        {
                                            // A product with failed adds goes to
                                            // ProductErrorContinuation and keeps its flag, and the
                                            // loop goes on.
                                            ProductErrorContinuation(continueOnError, productService,
                                                productData.Id,
                                                out_ResultService);
                                        }
                                    }
                                }

                                // Checked once after the loop, so a cancellation requested during
                                // the last product's write-back still makes the method return
                                // false.
                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                {
                                    ResultService result = new ResultService(cst_RemoteURLength, SR.TaskCanceled);

                                    out_ResultService.Add(result);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, and appends the two
                // summaries from the counters as they stand.
                if (_scheduler)
                {
                    out_ResultService.Add(
                        ResultServiceHelper.NewResultOK(FormatResultRelatedItemOf()));
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(
                        FormatResultDeletedRelatedItemOf()));
                }
            }
            // Placed after the try, so it runs only when the try block ends without returning;
            // every early return of false skips it.
            return true;
        }
        #endregion Methods
    }
}
