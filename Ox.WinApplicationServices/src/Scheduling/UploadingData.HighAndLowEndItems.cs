/*
 * Uploads each product's higher-end and lower-end related-item lists to the remote product
 * service. Each method selects the products whose matching needs-update flag is true and splits
 * the stored list with RelatedItemsSeparator. The list is then sent as either one delete-all call,
 * when it equals the "#null#" marker, or as one add call per entry. When no add failed, the
 * product's flag is cleared and Uploaded is stamped inside a CRUD session. Counters, _uploadTime,
 * progressCount, the start and end times and the proxy AppIds are instance state shared with the
 * rest of the partial class. The finally blocks append summary results when _scheduler is set,
 * even after an early return.
 */
namespace Ox.WinApplicationServices.Scheduling
{
  using System;
  using System.Collections.Generic;
  using IxdeNia.Sys.ComposantModel;
  using IxdeNia.Sys.ITCData.Data.Expression;
  using IxdeNia.Sys.Utils;
  using Ox.CommonApplicationServices.Contracts;
  using Ox.CommonCRUDServices.Contracts;
  using Ox.ProxyApplicationServices.Services;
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
  using OxPrincipal = Ox.Sys.OxSecurity.OxPrincipal;
  using static Ox.CommonApplicationServices.EntityFactories;

  /// <summary>
  /// Datas necessaires au transfert
  /// </summary>
  public sealed partial class UploadingData : Ox.Sys.OxObject
  {
    #region Public Methods

    /// <summary>
    /// Upload high end items
    /// </summary>
    /// <param name="backgroundWorker"></param>
    /// <param name="out_ResultService"></param>
    /// <param name="continueOnError"></param>
    /// <returns></returns>
    public bool UploadHighEndItems(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
    {
      // Only this method's two counters are reset; _uploadTime and progressCount keep accumulating
      // across calls.
      this._deletedHigherEndItemsCount = this._uploadedHigherEndItemsCount = 0;
      // Per-product success marker: set true at the start of each product and cleared when any add
      // call fails.
      bool flag = true;
      try
      {
        using (ProductCRUDService productCRUDService = new ProductCRUDService())
        {
          using (ITCEqualExpression itcEqualExpression = new ITCEqualExpression("HigherEndItemsNeedToUpdate", true))
          {
            // Fetches only the products whose HigherEndItemsNeedToUpdate column equals true.
            IList<IDataProduct> dataProductList = productCRUDService.Select(OxPrincipal.OxSecurityPrincipal.Principal.Identity, itcEqualExpression, null, new int?());

            // When this check is false, no product is processed and the method returns true after
            // the finally block.
            if (CollectionUtils.IsElementListe<IDataProduct>(dataProductList))
            {
              using (ProgressInfos progressInfos = new ProgressInfos())
              {
                progressInfos.SetMaxCounter1(dataProductList.Count);

                // The foreach casts every element to DataProduct, so an element of another
                // IDataProduct type throws InvalidCastException.
                foreach (DataProduct dataProduct in (IEnumerable<IDataProduct>) dataProductList)
                {
                  flag = true;
                  progressInfos.CurrentCounter1AddStep(1);
                  progressInfos.TiltleCounter1 = SR.UploadingUpCrossSelling + " " + dataProduct.ItemSKU;
                  // Both shared proxies take this product's app id before any remote call is made
                  // for it.
                  this._ProxyProductApplicationService.AppId = this._ProxyProductV2ApplicationService.AppId = this.GetProductAppId(dataProduct);

                  // A product with a null or empty list gets no remote call, no update and no
                  // error continuation, so its flag stays set.
                  if (!STRUtils.IsNullOrEmpty(dataProduct.HigherEndItems))
                  {
                    // For example, "A;B" with a ";" separator gives two entries. The "#null#"
                    // marker is split too, so the array is not empty for it.
                    string[] strArray = STRUtils.StringToArrayString(dataProduct.HigherEndItems, this.RelatedItemsSeparator);

                    // If splitting gives no entries and the text is not the marker, nothing is
                    // sent but flag stays true, so the product is still marked as uploaded below.
                    if (dataProduct.HigherEndItems == "#null#" || strArray.Length != 0)
                    {
                      // The second counter is restarted per product so its maximum matches this
                      // product's entry count.
                      progressInfos.InitLastCounber2();
                      progressInfos.SetMaxCounter2(strArray.Length);

                      // The entity identifies this product only by OxId, taken from its
                      // ValnetiaId.
                      using (IProductIdEntity baseProduct = ProductFactory.NewProductV2Entity())
                      {
                        ((IValnetiaEntity) baseProduct).OxId = new int?(dataProduct.ValnetiaId);

                        // The clock brackets only the remote call, so _uploadTime sums seconds
                        // spent in service calls.
                        this.startDateTime = DateTime.Now;
                        // Every non-empty list first removes all existing up-sell links. The adds
                        // below therefore rebuild the list from scratch, and for the marker the
                        // removal is the whole job.
                        IDataResult<int> res = this._ProxyProductApplicationService.ProductDeleteAllUpSellItems(OxPrincipal.OxSecurityPrincipal.Principal.Identity, baseProduct);
                        this.endDateTime = DateTime.Now;

                        this._uploadTime += (this.endDateTime - this.startDateTime).TotalSeconds;

                        // A failed delete stops the whole run whatever continueOnError says, and a
                        // sub-code of 1001 is not treated as failure. The finally block still
                        // runs.
                        if (res.StatusSubCode != 1001 && ResultServiceHelper.IsMaintenanceOrErrorMode(res))
                        {
                          out_ResultService.Add(res);
                          return false;
                        }

                        if (dataProduct.HigherEndItems == "#null#")
                        {
                          // Only the marker path adds the call's Data to the deleted count;
                          // deletions before a rebuild are not counted.
                          this._deletedHigherEndItemsCount += res.Data;

                          // Without continueOnError the worker gets progressCount, which is then
                          // incremented, together with progressInfos. With continueOnError it only
                          // gets the fixed value 104.
                          if (backgroundWorker != null && !continueOnError)
                            backgroundWorker.ReportProgress(this.progressCount++, progressInfos);
                          else if (backgroundWorker != null & continueOnError)
                            backgroundWorker.ReportProgress(104);

                          // Without a worker, progress text goes to the view events service, but
                          // only when one exists and _DisplayRunningTasks is set.
                          if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && this._DisplayRunningTasks)
                            InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductRelatedItems + " " + STRUtils.Format("{0}", this._deletedHigherEndItemsCount));

                          // Cancellation here adds a TaskCanceled result and stops the run at once.
                          if (backgroundWorker != null && backgroundWorker.CancellationPending)
                          {
                            ResultService resultService = new ResultService(200, SR.TaskCanceled);
                            out_ResultService.Add(resultService);
                            return false;
                          }
                        }
                        else
                        {
                          // Entries are sent as they are; unlike the lower-end loop, blank entries
                          // are not skipped here.
                          foreach (string str in strArray)
                          {
                            using (IRelatedProductEntity relatedProductEntity = Ox.CommonApplicationServices.EntityFactories.RelatedProductsFactory.NewRelatedProductEntity())
                            {
                              progressInfos.CurrentCounter2AddStep(1);

                              // Item is this product, by SKU and language, and RelatedItem is the
                              // entry's SKU, so each call links one higher-end item to the
                              // product.
                              relatedProductEntity.Item.ItemSKU = dataProduct.ItemSKU;
                              relatedProductEntity.Item.ProductLanguage = dataProduct.Language;
                              relatedProductEntity.RelatedItem.ItemSKU = str;
                              progressInfos.TiltleCounter2 = SR.HighEndItem + " " + relatedProductEntity.Item.ItemSKU;

                              this.startDateTime = DateTime.Now;
                              IDataResult<int> dataResult2 = this._ProxyProductApplicationService.ProductAddUpSellItem(OxPrincipal.OxSecurityPrincipal.Principal.Identity, relatedProductEntity);
                              this.endDateTime = DateTime.Now;

                              this._uploadTime += (this.endDateTime - this.startDateTime).TotalSeconds;

                              // Progress is reported after every add, whether it succeeded or not.
                              if (backgroundWorker != null && !continueOnError)
                                backgroundWorker.ReportProgress(this.progressCount++, progressInfos);
                              else if (backgroundWorker != null & continueOnError)
                                backgroundWorker.ReportProgress(104);

                              // A failed add is recorded and clears flag, but the loop goes on
                              // with the remaining entries. Example: with three entries and the
                              // second failing, the upload count rises by 2, one error is added
                              // and the product goes to error continuation.
                              if (ResultServiceHelper.IsMaintenanceOrErrorMode(dataResult2))
                              {
                                out_ResultService.Add(dataResult2);
                                flag = false;
                              }
                              else
                                ++this._uploadedHigherEndItemsCount;

                              // The total shown comes from _uploadHigherEndItemsToUpdateCount,
                              // which this method neither sets nor resets.
                              if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && this._DisplayRunningTasks)
                                InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductRelatedItems + " " + STRUtils.Format("{0}/{1}", this._uploadedHigherEndItemsCount, this._uploadHigherEndItemsToUpdateCount));

                              if (backgroundWorker != null && backgroundWorker.CancellationPending)
                              {
                                ResultService resultService = new ResultService(200, SR.TaskCanceled);
                                out_ResultService.Add(resultService);
                                return false;
                              }
                            }
                          }
                        }
                      }
                    }

                    // The product is marked as uploaded only when no add failed, including when no
                    // add was attempted.
                    if (flag)
                    {
                      // The flag change and the Uploaded stamp are saved in one session. On an
                      // update error the session is aborted and the run stops, though the
                      // in-memory product has already been changed.
                      productCRUDService.StartSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                      dataProduct.Uploaded = new DateTime?(DateTime.Now);
                      dataProduct.HigherEndItemsNeedToUpdate = false;

                      IDataResult<IDataProduct> dataResult = productCRUDService.Update(dataProduct);
                      if (dataResult != null && dataResult.IsError)
                      {
                        out_ResultService.Add(dataResult);
                        productCRUDService.AbortSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                        return false;
                      }
                      productCRUDService.EndSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                    }
                    else
                    {
                      // The failing product's id and the results list go to
                      // ProductErrorContinuation along with continueOnError. This loop then moves
                      // on to the next product either way.
                      this.ProductErrorContinuation(continueOnError, productCRUDService, new int?(dataProduct.Id), out_ResultService);
                    }
                  }
                }

                // This check runs once, after all products; cancellation during the work is caught
                // by the per-call checks above.
                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                {
                  ResultService resultService = new ResultService(200, SR.TaskCanceled);
                  out_ResultService.Add(resultService);
                  return false;
                }
              }
            }
          }
        }
      }
      finally
      {
        // A finally block runs on every exit, so with _scheduler set the two summary results are
        // appended even after a false return, a cancellation or an exception.
        if (this._scheduler)
        {
          out_ResultService.Add(ResultServiceHelper.NewResultOK(this.FormatResultHigherEndItems()));
          out_ResultService.Add(ResultServiceHelper.NewResultOK(this.FormatResultDeletedHigherEndItems()));
        }
      }
      // True is returned even when some products had failed adds; those failures appear only as
      // entries in out_ResultService.
      return true;
    }

    /// <summary>
    /// Upload low end items
    /// </summary>
    /// <param name="backgroundWorker"></param>
    /// <param name="out_ResultService"></param>
    /// <param name="continueOnError"></param>
    /// <returns></returns>
    public bool UploadLowEndItems(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
    {
      // Same reset as for higher-end items, limited to this method's two counters.
      this._deletedLowerEndItemsCount = this._uploadedLowerEndItemsCount = 0;
      bool flag = true;
      try
      {
        using (ProductCRUDService productCRUDService = new ProductCRUDService())
        {
          using (ITCEqualExpression itcEqualExpression = new ITCEqualExpression("LowerEndItemsNeedToUpdate", true))
          {
            // Fetches only the products whose LowerEndItemsNeedToUpdate column equals true.
            IList<IDataProduct> dataProductList = productCRUDService.Select(OxPrincipal.OxSecurityPrincipal.Principal.Identity, itcEqualExpression, null, new int?());

            if (CollectionUtils.IsElementListe<IDataProduct>(dataProductList))
            {
              using (ProgressInfos progressInfos = new ProgressInfos())
              {
                progressInfos.SetMaxCounter1(dataProductList.Count);

                foreach (DataProduct dataProduct in (IEnumerable<IDataProduct>) dataProductList)
                {
                  flag = true;
                  progressInfos.CurrentCounter1AddStep(1);
                  progressInfos.TiltleCounter1 = SR.UploadingUpCrossSelling + " " + dataProduct.ItemSKU;

                  // Each product gets a fresh proxy that is disposed when the product is done. The
                  // per-entry calls use it, while the delete-all call uses the shared proxy.
                  using (ProxyProductApplicationService uploadProductService = new ProxyProductApplicationService())
                  {
                    // The app id is assigned to the local proxy and to both shared proxies in one
                    // chain.
                    uploadProductService.AppId = this._ProxyProductApplicationService.AppId = this._ProxyProductV2ApplicationService.AppId = this.GetProductAppId(dataProduct);

                    if (!STRUtils.IsNullOrEmpty(dataProduct.LowerEndItems))
                    {
                      // Unlike the higher-end path, the marker is tested before splitting, so the
                      // marker never reaches the per-entry loop.
                      if (dataProduct.LowerEndItems == "#null#")
                      {
                        using (IProductIdEntity baseProduct = ProductFactory.NewProductV2Entity())
                        {
                          ((IValnetiaEntity) baseProduct).OxId = new int?(dataProduct.ValnetiaId);

                          this.startDateTime = DateTime.Now;
                          // Removes all lower-end links of the product identified by OxId and adds
                          // the returned Data to the deleted count below.
                          IDataResult<int> res = this._ProxyProductApplicationService.ProductDeleteAllLowerEndItems(OxPrincipal.OxSecurityPrincipal.Principal.Identity, baseProduct);
                          this.endDateTime = DateTime.Now;

                          this._uploadTime += (this.endDateTime - this.startDateTime).TotalSeconds;

                          // Same failure rule as for higher-end deletes: any failure except
                          // sub-code 1001 ends the run.
                          if (res.StatusSubCode != 1001 && ResultServiceHelper.IsMaintenanceOrErrorMode(res))
                          {
                            out_ResultService.Add(res);
                            return false;
                          }

                          this._deletedLowerEndItemsCount += res.Data;

                          // This branch reports no progress to a worker. The view text shows the
                          // uploaded and to-update counts, not the deleted count.
                          if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && this._DisplayRunningTasks)
                            InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductRelatedItems + " " + STRUtils.Format("{0}/{1}", this._uploadedLowerEndItemsCount, this._uploadLowerEndItemsToUpdateCount));

                          // As in the loop that adds items, cancellation here returns at once.
                          if (backgroundWorker != null && backgroundWorker.CancellationPending)
                          {
                            ResultService resultService = new ResultService(200, SR.TaskCanceled);
                            out_ResultService.Add(resultService);
                            return false;
                          }
                        }
                      }
                      else
                      {
                        string[] strArray = STRUtils.StringToArrayString(dataProduct.LowerEndItems, this.RelatedItemsSeparator);

                        // An empty split result sends nothing while flag stays true, so the
                        // product is marked as uploaded below.
                        if (strArray.Length != 0)
                        {
                          progressInfos.InitLastCounber2();
                          progressInfos.SetMaxCounter2(strArray.Length);

                          // One entity is reused for every entry, and its SKU and language are
                          // overwritten on each pass.
                          using (IProductIdEntity baseProduct = ProductFactory.NewProductV2Entity())
                          {
                            foreach (string str in strArray)
                            {
                              // Blank entries are skipped without calls or progress steps, so
                              // counter 2 may stop short of its maximum.
                              if (!STRUtils.IsNullOrEmptyOrWhiteSpace(str))
                              {
                                baseProduct.ItemSKU = str;
                                baseProduct.ProductLanguage = dataProduct.Language;

                                this.startDateTime = DateTime.Now;
                                // For each entry, every up-sell link of the entry's own product is
                                // deleted on the local proxy before it is linked back. Example:
                                // product P with list "A;B" clears A's links and adds A→P, then
                                // does the same for B.
                                IDataResult<int> res = uploadProductService.ProductDeleteAllUpSellItems(OxPrincipal.OxSecurityPrincipal.Principal.Identity, baseProduct);
                                this.endDateTime = DateTime.Now;

                                this._uploadTime += (this.endDateTime - this.startDateTime).TotalSeconds;

                                // A failed delete stops the whole run at once, the same as in the
                                // marker branch.
                                if (res.StatusSubCode != 1001 && ResultServiceHelper.IsMaintenanceOrErrorMode(res))
                                {
                                  out_ResultService.Add(res);
                                  return false;
                                }

                                using (IRelatedProductEntity relatedProductEntity = Ox.CommonApplicationServices.EntityFactories.RelatedProductsFactory.NewRelatedProductEntity())
                                {
                                  progressInfos.CurrentCounter2AddStep(1);

                                  // Roles are reversed from the higher-end path: the entry is the
                                  // Item, and this product is the RelatedItem, identified by its
                                  // ValnetiaId rather than by SKU.
                                  relatedProductEntity.Item.ItemSKU = str;
                                  relatedProductEntity.Item.ProductLanguage = dataProduct.Language;
                                  ((IValnetiaEntity) relatedProductEntity.RelatedItem).OxId = new int?(dataProduct.ValnetiaId);
                                  progressInfos.TiltleCounter2 = SR.LowEndItem + " " + relatedProductEntity.Item.ItemSKU;

                                  this.startDateTime = DateTime.Now;
                                  IDataResult<int> dataResult2 = uploadProductService.ProductAddUpSellItem(OxPrincipal.OxSecurityPrincipal.Principal.Identity, relatedProductEntity);
                                  this.endDateTime = DateTime.Now;

                                  this._uploadTime += (this.endDateTime - this.startDateTime).TotalSeconds;

                                  // With continueOnError the worker gets the fixed value 105
                                  // instead of progressCount and progressInfos.
                                  if (backgroundWorker != null && !continueOnError)
                                    backgroundWorker.ReportProgress(this.progressCount++, progressInfos);
                                  else if (backgroundWorker != null & continueOnError)
                                    backgroundWorker.ReportProgress(105);

                                  // A failed add clears flag but does not stop the loop; later
                                  // entries are still sent.
                                  if (ResultServiceHelper.IsMaintenanceOrErrorMode(dataResult2))
                                  {
                                    out_ResultService.Add(dataResult2);
                                    flag = false;
                                  }
                                  else
                                    ++this._uploadedLowerEndItemsCount;

                                  if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && this._DisplayRunningTasks)
                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductRelatedItems + " " + STRUtils.Format("{0}/{1}", this._uploadedLowerEndItemsCount, this._uploadLowerEndItemsToUpdateCount));

                                  if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                  {
                                    ResultService resultService = new ResultService(200, SR.TaskCanceled);
                                    out_ResultService.Add(resultService);
                                    return false;
                                  }
                                }
                              }
                            }
                          }
                        }
                      }

                      // Here the flag is cleared before the session starts; the update, abort and
                      // end steps match the higher-end path.
                      if (flag)
                      {
                        dataProduct.LowerEndItemsNeedToUpdate = false;

                        productCRUDService.StartSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                        dataProduct.Uploaded = new DateTime?(DateTime.Now);

                        IDataResult<IDataProduct> dataResult = productCRUDService.Update(dataProduct);
                        if (dataResult != null && dataResult.IsError)
                        {
                          out_ResultService.Add(dataResult);
                          productCRUDService.AbortSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                          return false;
                        }
                        productCRUDService.EndSession(OxPrincipal.OxSecurityPrincipal.Principal.Identity);
                      }
                      else
                      {
                        // The product goes to error continuation, and the loop then continues with
                        // the next product.
                        this.ProductErrorContinuation(continueOnError, productCRUDService, new int?(dataProduct.Id), out_ResultService);
                      }
                    }
                  }

                  // Unlike the higher-end method, this check runs after each product, so
                  // cancellation between products ends the run before the next one starts.
                  if (backgroundWorker != null && backgroundWorker.CancellationPending)
                  {
                    ResultService resultService = new ResultService(200, SR.TaskCanceled);
                    out_ResultService.Add(resultService);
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
        // Runs on every exit, including early returns, appending the uploaded and deleted
        // summaries when _scheduler is set.
        if (this._scheduler)
        {
          out_ResultService.Add(ResultServiceHelper.NewResultOK(this.FormatResultLowEndItems()));
          out_ResultService.Add(ResultServiceHelper.NewResultOK(this.FormatResultDeletedLowEndItems()));
        }
      }
      // True is returned even when some products had failed adds; only the entries in
      // out_ResultService show them.
      return true;
    }

    #endregion Public Methods
  }
}
