/*
 * Builds user-facing summary messages from the counters an upload run accumulates, and uploads
 * gallery images that are queued in the sync table. Most FormatResult methods read private count
 * fields of this partial class and return a formatted resource message, or null when their counter
 * is zero, so callers can skip empty lines. UploadImageFile first reads the account's
 * dynamic-image flag and stops if the online-plug check returns a warning. It then walks the
 * "ImageGallery" sync rows and sends each matching local file through the image proxy service. For
 * each accepted image it writes the returned id back to the gallery row and deletes the sync row
 * inside a session. Timing, progress and the uploaded-image count live in fields shared with the
 * rest of the class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using IxdeNia.Sys.ComposantModel;

using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxSecurity.OxPrincipal;

using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices.Helpers;

using Ox.CommonCRUDServices.Contracts;

using Ox.ProxyApplicationServices.Services;

using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;

using Ox.WinApplicationServices.WinEntity;
using Ox.WinApplicationServices.Helpers;

using Resource = Ox.WinApplicationServices.Resources.SR;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : Ox.Sys.OxObject
    {
        /// <summary>
        /// Formats the number of uploaded discount rules against a total. With all set, the total
        /// also includes customer discount rules, so 5 uploaded of 10 rules plus 4 customer rules
        /// gives a denominator of 14. Returns null when nothing was uploaded, even if all is true.
        /// </summary>
        public string FormatResultUploadedDiscountRules(bool all = false)
        {

            if (_uploadedDiscountRuleCount != 0)
            {
                int nbTotal = _discountRulesCount;
                if (all)
                    nbTotal += _customerDiscountRulesCount;
                return STRUtils.Format(Resource.UploadDiscountRules, _uploadedDiscountRuleCount, nbTotal);
            }

            return null;
        }
        /// <summary>
        /// Returns null when no product was uploaded; otherwise it formats the uploaded count
        /// against the number of products queued for upload.
        /// </summary>
        public string FormatResultUploadedProducts()
        {

            if (_uploadedProductsCount != 0)
                return STRUtils.Format(Resource.UploadDiscountRules, _uploadedProductsCount, _productsToUploadCount);

            return null;
        }
        /// <summary>
        /// Follows the same null-on-zero pattern, comparing uploaded user addresses to the total
        /// address count.
        /// </summary>
        public string FormatResultUploadedUserAddresses()
        {

            if (_uploadedUserAddressesCount != 0)
                return STRUtils.Format(Resource.UploadedUserAddresses, _uploadedUserAddressesCount, _userAddressesCount);

            return null;
        }
        /// <summary>
        /// Gives a single combined figure, standard plus customer discount rules uploaded, so 3 and
        /// 2 give 5. Returns null only when both counters are zero.
        /// </summary>
        public string FormatResultAllUploadedDiscountRules()
        {

            if (_uploadedDiscountRuleCount != 0 || _uploadCustomerDiscountRuleCount != 0)
                return STRUtils.Format(Resource.UploadAllDiscountRules, _uploadedDiscountRuleCount + _uploadCustomerDiscountRuleCount);

            return null;
        }
        /// <summary>
        /// Adds both deletion counters into one number and returns null only when both are zero.
        /// </summary>
        public string FormatResultAllDeletedDiscountRules()
        {

            if (_deletedDiscountRuleCount != 0 || _deletedDiscountRulePerProductPriceCount != 0)
                return STRUtils.Format(Resource.AllDeletedDiscountRules, _deletedDiscountRuleCount + _deletedDiscountRulePerProductPriceCount);

            return null;
        }
        /// <summary>
        /// Uses the same message text as the plain deleted-rules formatter below, so the output
        /// alone does not show which counter produced it.
        /// </summary>
        public string FormatResultDeletedDiscountRulesPerProductPrice()
        {

            if (_deletedDiscountRulePerProductPriceCount != 0)
                return STRUtils.Format(Resource.DeletedDiscountRules, _deletedDiscountRulePerProductPriceCount);

            return null;
        }
        /// <summary>
        /// Reports only the standard deleted discount rules, with no total.
        /// </summary>
        public string FormatResultDeletedDiscountRules()
        {

            if (_deletedDiscountRuleCount != 0)
                return STRUtils.Format(Resource.DeletedDiscountRules, _deletedDiscountRuleCount);

            return null;
        }
        /// <summary>
        /// Formats customer rules uploaded against the total number of customer rules; returns null
        /// when none were uploaded.
        /// </summary>
        public string FormatResultCustomerDiscountRules()
        {

            if (_uploadCustomerDiscountRuleCount != 0)
                return STRUtils.Format(Resource.UploadCustomerDiscountRules, _uploadCustomerDiscountRuleCount, _customerDiscountRulesCount);

            return null;
        }
        /// <summary>
        /// Reports deleted shipping addresses as a bare count, with no total.
        /// </summary>
        public string FormatResultDeletedShippingAddresses()
        {

            if (_deletedShippingAdressCount != 0)
                return STRUtils.Format(Resource.DeletedShippingAddress, _deletedShippingAdressCount);

            return null;
        }
        /// <summary>
        /// The compute-mode field is treated as a count here: any non-zero value is inserted into
        /// the synchronized message.
        /// </summary>
        public string FormatResultSyncDiscountRuleComputeMode()
        {

            if (_syncDiscountRuleComputeMode != 0)
                return STRUtils.Format(Resource.DiscountRuleComputeModeSynchronized, _syncDiscountRuleComputeMode);

            return null;
        }


        /// <summary>
        /// Formats uploaded packaging against the number of packaging rows to update; returns null
        /// when zero.
        /// </summary>
        public string FormatResultUploadedProductPackaging()
        {

            if (_uploadedProductPackagingCount != 0)
                return STRUtils.Format(Resource.UploadedProductPackaging, _uploadedProductPackagingCount, _productPackagingToUpdateCount);

            return null;
        }
        /// <summary>
        /// Reports deleted packaging as a bare count.
        /// </summary>
        public string FormatResultDeletedProductPackaging()
        {

            if (_deleteProductPackagingCount != 0)
                return STRUtils.Format(Resource.DeletedProductPackaging, _deleteProductPackagingCount);

            return null;
        }
        /// <summary>
        /// Reports deleted user packaging prices as a bare count.
        /// </summary>
        public string FormatResultDeletedUserProductPackagingPrice()
        {

            if (_deleteUserProductPackagingPriceCount != 0)
                return STRUtils.Format(Resource.DeletedUserProductPackagingPriceCount, _deleteUserProductPackagingPriceCount);

            return null;
        }
        /// <summary>
        /// Formats uploaded user packaging prices against the user packaging price total.
        /// </summary>
        public string FormatResultUploadedUserProductPackagingPrice()
        {

            if (_uploadUserProductPackagingPriceCount != 0)
                return STRUtils.Format(Resource.UploadedUserProductPackagingPrice, _uploadUserProductPackagingPriceCount, _userProductPackagingPriceCount);

            return null;
        }
        /// <summary>
        /// Formats uploaded linked items against the number of linked items queued for update.
        /// </summary>
        public string FormatResultUploadedProductLinkedItem()
        {

            if (_uploadedProductLinkedItemCount != 0)
                return STRUtils.Format(Resource.UploadedProductLinkedItem, _uploadedProductLinkedItemCount, _uploadProductLinkedItemToUpdateCount);

            return null;
        }
        /// <summary>
        /// Reports deleted linked items as a bare count.
        /// </summary>
        public string FormatResultDeletedProductLinkedItem()
        {

            if (_deleteProductLinkedItemCount != 0)
                return STRUtils.Format(Resource.DeletedProductLinkedItem, _deleteProductLinkedItemCount);

            return null;
        }

        /// <summary>
        /// Unlike the other formatters, this never returns null: with both counters zero it returns
        /// a fixed no-upload message. The totals come from the caller rather than from fields. For
        /// example, 4 of 6 states and 2 of 3 orders give the states line, a newline, then the
        /// orders line.
        /// </summary>
        public string FormatResultUploadedOrderProgressStatesCount(int orderProgressStatesCount, int ordersCount)
        {

            if (_uploadOrderProgressStatesCount == 0 && _uploadOrdersCount == 0)
                return Resource.NoOrderProgressStateUploaded;

            // Starts as null. In C#, += on a null string just yields the right-hand text, so a
            // lone orders line needs no special case.
            string result = null;
            if (_uploadOrderProgressStatesCount != 0)
                result = STRUtils.Format(Resource.UploadedOrderProgressState, _uploadOrderProgressStatesCount, orderProgressStatesCount);
            if (_uploadOrdersCount != 0)
            {
                // Adds the newline only after an existing states line, so an orders-only result
                // has no leading line break.
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(result))
                    result += Environment.NewLine;
                result += STRUtils.Format(Resource.UploadedOrders, _uploadOrdersCount, ordersCount);
            }
            return result;
        }

        /// <summary>
        /// Formats uploaded sales reps against the sales rep total; returns null when zero.
        /// </summary>
        public string FormatResultUploadedSalesRep()
        {
            if (_uploadSalesRepCount != 0)
                return STRUtils.Format(Resource.UploadedSalesRep, _uploadSalesRepCount, _salesRepCount);

            return null;
        }
        /// <summary>
        /// Formats uploaded product tax classes against their total.
        /// </summary>
        public string FormatResultUploadedProductTaxClasses()
        {
            if (_uploadProductTaxClassCount != 0)
                return STRUtils.Format(Resource.UploadedProductTaxClasses, _uploadProductTaxClassCount, _productTaxClassCount);

            return null;
        }
        /// <summary>
        /// Returns the same message, with no numbers, for any non-zero value of the tax-engine
        /// field.
        /// </summary>
        public string FormatResultUploadedTaxEngine()
        {
            if (_taxEngineToUpdate != 0)
                return STRUtils.Format(Resource.TaxEngineUpdated);
            return null;
        }
        /// <summary>
        /// Formats uploaded user tax classes against their total.
        /// </summary>
        public string FormatResultUploadedUserTaxClasses()
        {
            if (_uploadUserTaxClassCount != 0)
                return STRUtils.Format(Resource.UploadedUserTaxClasses, _uploadUserTaxClassCount, _userTaxClassCount);

            return null;
        }
        /// <summary>
        /// Formats uploaded tax rates against their total.
        /// </summary>
        public string FormatResultUploadedTaxRates()
        {
            if (_uploadTaxRatesCount != 0)
                return STRUtils.Format(Resource.UploadedTaxRates, _uploadTaxRatesCount, _taxRatesCount);

            return null;
        }
        /// <summary>
        /// Formats uploaded tax rules against their total. This message is not part of the combined
        /// tax summary below.
        /// </summary>
        public string FormatResultUploadedTaxRules()
        {
            if (_uploadTaxRulesCount != 0)
                return STRUtils.Format(Resource.UploadedTaxRules, _uploadTaxRulesCount, _taxRulesCount);

            return null;
        }
        /// <summary>
        /// Joins four tax messages with no separator. In C#, concatenating null adds nothing, so
        /// zero counters drop out. When all four are zero the result is an empty string, not null.
        /// </summary>
        public string FormatResultTaxes()
        {
            return FormatResultUploadedProductTaxClasses()
                    + FormatResultUploadedUserTaxClasses()
                    + FormatResultUploadedTaxRates()
                    + FormatResultUploadedTaxEngine();
        }
        /// <summary>
        /// Reports deleted sales reps as a bare count.
        /// </summary>
        public string FormatResultDeletedSalesRepItem()
        {
            if (_deleteSalesRepCount != 0)
                return STRUtils.Format(Resource.DeletedSalesRep, _deleteSalesRepCount);
            return null;
        }

        #region [ Methodes ]
        /// <summary>
        /// Prefers the app id that last updated the user. It falls back to the user's own AppID
        /// when that value is null, empty or whitespace.
        /// </summary>
        private string GetUserAppId(DataUser dataUser)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(dataUser.UpdatedByAppID))
                return dataUser.AppID;

            return dataUser.UpdatedByAppID;
        }


        /// <summary>
        /// Upload la vignette d'un produit
        /// </summary>
        public bool UploadImageFile(IOxBackgroundWorker BackgroundWorker, IList<IResult> out_ResultService, bool continueOnError = false)
        {
            // Each early stop adds its cause to out_ResultService and returns false. Early stops
            // are an online-check warning, a 503, a maintenance or error result, a failed gallery
            // update or sync delete, and cancellation. Missing files and invalid images only add
            // an entry, and the loop goes on, so the method can still return true. processStart is
            // set here and processEnd in the outer finally, so both are recorded on every exit.
            this.processStart = DateTime.Now;
            try
            {
                using (AccountCRUDService accountService = new AccountCRUDService())
                {
                    // Loads the signed-in account's row. If none is found, nothing is uploaded and
                    // the method still returns true.
                    using (ITCEqualExpression equal = new ITCEqualExpression("ID", OxSecurityPrincipal.Principal.Identity.AccountId))
                    {
                        IList<IDataAccount> GetListAccount = accountService.Select(equal);
                        if (CollectionUtils.IsElementListe(GetListAccount))
                        {
                            // Stores the account's dynamic-images flag in General; it is later
                            // copied onto each entity before sending.
                            General.IsDynamicImages = GetListAccount[0].EnableDynamicImages;
                            // Resets the counter for each run; the progress messages and the image
                            // summary read it.
                            _uploadedImagesCount = 0;
                            IResult result = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(OxSecurityPrincipal.Principal.Identity);
                            // A warning from the online check ends the whole run and is recorded
                            // as an error entry.
                            if (result.IsWarning)
                            {
                                
                                out_ResultService.Add(ResultServiceHelper.FormatNewError(result.ErrorDetails));
                                return false;
                            }
                            // This inner try/finally makes the scheduler summary be added on every
                            // exit past this point, including early returns and cancellation.
                            try
                            {
                                using (SyncTablesCRUDService syncTablesService = new SyncTablesCRUDService())
                                {
                                    // Each sync row for the "ImageGallery" table marks one pending
                                    // image, matched to gallery entries by OrgFileName.
                                    ITCEqualExpression equal1 = new ITCEqualExpression("TableName", "ImageGallery");
                                    IList<IDataSyncTables> getDatasSyncTables = syncTablesService.SelectList(OxSecurityPrincipal.Principal.Identity, equal1);
                                    if (CollectionUtils.IsElementListe(getDatasSyncTables))
                                    {
                                        foreach (IDataSyncTables item in getDatasSyncTables)
                                        {
                                            using (ImageGalleryCRUDServices imageGalleryService = new ImageGalleryCRUDServices())
                                            {
                                                ITCEqualExpression equal2 = new ITCEqualExpression("OrgFileName", item.OrgFileName);
                                                IList<IDataImageGallery> dataImageGalleryToSent = imageGalleryService.Select(OxSecurityPrincipal.Principal.Identity, equal2);
                                                if (CollectionUtils.IsElementListe(dataImageGalleryToSent))
                                                {
                                                    // Only the first gallery entry with that original
                                                    // file name is processed.
                                                    IDataImageGallery dataImageGallery = dataImageGalleryToSent[0];
                                                    this._fileNameToDisplay = ImageGalleryHelper.ImageCRUDFileName(OxSecurityPrincipal.Principal.Identity, dataImageGallery);
                                                    this._dataToDisplay = dataImageGallery.Name;
                                                    // With a worker and continueOnError off, progress is
                                                    // reported as a running item counter. With
                                                    // continueOnError on, the percentage branch further
                                                    // down is used instead.
                                                    if (BackgroundWorker != null && continueOnError == false)
                                                        BackgroundWorker.ReportProgress(this.progressCount++);


                                                    // A missing local file adds a warning and moves on.
                                                    // Its sync row is not deleted, so the image stays
                                                    // queued.
                                                    if (File.Exists(ImageGalleryHelper.ImageCRUDFileName(OxSecurityPrincipal.Principal.Identity, dataImageGallery)))
                                                    {
                                                        using (FileStream fs = new FileStream(ImageGalleryHelper.ImageCRUDFileName(OxSecurityPrincipal.Principal.Identity, dataImageGallery), FileMode.Open, FileAccess.Read))
                                                        {
                                                            // The file is opened read-only, and the entity
                                                            // validates the bytes before anything is sent.
                                                            using (IImageGalleryEntity imageGalleryEntity = new DataPlugImageGalleryEntity(dataImageGallery.OrgFileName, fs, true))
                                                            {
                                                                if (imageGalleryEntity.IsValidImage)
                                                                {
                                                                    using (imageGalleryEntity.Category = CategoryFactory.NewCategoryEntity())
                                                                    {
                                                                        imageGalleryEntity.Category.Name = dataImageGallery.CategoryName;
                                                                        using (ProxyImageApplicationService imageService = new ProxyImageApplicationService())
                                                                        {
                                                                            // Casts the sync row to the plug-in interface to get
                                                                            // the app id the image is sent under.
                                                                            imageService.AppId = ((Ox.WinCRUDServices.Interfaces.IMiroVanPlugIn)item).AppID;
                                                                            imageGalleryEntity.FileName = imageGalleryEntity.FileName;
                                                                            // mettre à jour le nom du fichier local.
                                                                            imageGalleryEntity.RefPathFileName = WinCRUDServices.Helpers.Misc.DeskTopDataPathFileName(OxSecurityPrincipal.Principal.Identity);
                                                                            imageGalleryEntity.DynamicImages = General.IsDynamicImages;
                                                                            // Only the service call is timed. _uploadTime
                                                                            // accumulates seconds across images, so calls of 1.2
                                                                            // s and 0.8 s add 2.0.
                                                                            this.startDateTime = DateTime.Now;
                                                                            var IntResult = imageService.ImageImportFromStrBytes(OxSecurityPrincipal.Principal.Identity, imageGalleryEntity);
                                                                            this.endDateTime = DateTime.Now;
                                                                            _uploadTime += (this.endDateTime - this.startDateTime).TotalSeconds;
                                                                            // A 503 here, or a maintenance or error result in
                                                                            // the next check, ends the whole run. The sync row
                                                                            // is not deleted, so the image stays queued.
                                                                            if (IntResult.StatusCode == 503)
                                                                            // Unable to connect
                                                                            {
                                                                                out_ResultService.Add(IntResult);
                                                                                return false;
                                                                            }

                                                                            if (ResultServiceHelper.IsMaintenanceOrErrorMode(IntResult))
                                                                            {
                                                                                out_ResultService.Add(IntResult);
                                                                                return false;
                                                                            }

                                                                            // A value of -1 means the image was not accepted;
                                                                            // any other value is the remote id, which is stored
                                                                            // in ValnetiaId.
                                                                            if (IntResult.Data != -1)
                                                                            {
                                                                                // The gallery update and the sync-row delete run
                                                                                // inside a sync-table session. EndSession closes it
                                                                                // when both succeed, and a failing delete calls
                                                                                // AbortSession.
                                                                                syncTablesService.StartSession(OxSecurityPrincipal.Principal.Identity);
                                                                                // Writes the upload time and remote id back so the
                                                                                // local gallery row records the upload.
                                                                                dataImageGallery.Uploaded = DateTime.Now;
                                                                                dataImageGallery.ValnetiaId = IntResult.Data;
                                                                                IDataResult<IDataImageGallery> resultUpdate = imageGalleryService.Update(dataImageGallery);
                                                                                if (resultUpdate != null)
                                                                                    if (resultUpdate.IsError)
                                                                                    {
                                                                                        out_ResultService.Add(resultUpdate);
                                                                                        return false;
                                                                                    }
                                                                                // Deleting the sync row takes the image off the
                                                                                // queue. This happens only after the gallery row has
                                                                                // been updated.
                                                                                IDataResult<int> resultSyncDelete = syncTablesService.Delete(item);
                                                                                if (resultSyncDelete != null)
                                                                                    if (resultSyncDelete.IsError)
                                                                                    {
                                                                                        out_ResultService.Add(resultSyncDelete);
                                                                                        syncTablesService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                                                        return false;
                                                                                    }
                                                                                syncTablesService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                                                                
                                                                                _uploadedImagesCount++;
                                                                                // Without a background worker, progress goes to the
                                                                                // view events service as "uploaded/total", for
                                                                                // example "3/10", but only when running tasks are
                                                                                // displayed.
                                                                                if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null && this._DisplayRunningTasks)
                                                                                    InnerServicesHelper.ViewEventsService.UploadImageProcessOnProgress(STRUtils.Format("{0}/{1}", this._uploadedImagesCount, this._imagesCount));
                                                                                if (BackgroundWorker != null & continueOnError == true)
                                                                                {
                                                                                    // For example, 3 of 8 gives 37.5, which
                                                                                    // Convert.ToInt32 rounds to 38. With a zero total
                                                                                    // the division would give infinity and the
                                                                                    // conversion would throw, so 0 is reported instead.
                                                                                    int prc = 0;
                                                                                    if (_imagesCount > 0)
                                                                                        prc = Convert.ToInt32((double)_uploadedImagesCount / (double)_imagesCount * 100);
                                                                                    BackgroundWorker.ReportProgress(prc);
                                                                                }
                                                                            }


                                                                            // A non-200 status that did not stop the run is
                                                                            // added as a result, and the loop continues. A 200
                                                                            // with -1 adds a not-uploaded error naming the file.
                                                                            if (IntResult.StatusCode != (int)OxEnumHttpStatusCode.HPSC_200_OK)
                                                                                out_ResultService.Add(IntResult);
                                                                            else if (IntResult.Data == -1)
                                                                            {
                                                                                out_ResultService.Add(ResultServiceHelper.NewError(STRUtils.Format(Resource.ImageNotUploaded, imageGalleryEntity.FileName)));
                                                                            }
                                                                        }
                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    // For an invalid image, builds an error from the
                                                                    // validation status and details; the sync row stays
                                                                    // in place.
                                                                    IResult resultError = new ResultService(imageGalleryEntity.ResultValidationImage.StatusCode,
                                                                        STRUtils.Format(Resource.FileImageError, dataImageGallery.OrgFileName, imageGalleryEntity.ResultValidationImage.ErrorDetails));
                                                                    out_ResultService.Add(resultError);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        out_ResultService.Add(ResultServiceHelper.NewWarning(STRUtils.Format(Resource.FileNotFound, ImageGalleryHelper.ImageCRUDFileName(OxSecurityPrincipal.Principal.Identity, dataImageGallery))));
                                                    }
                                                    // Pauses 500 ms after each sync row that matched a
                                                    // gallery entry; rows with no match skip the pause.
                                                    Thread.Sleep(500);
                                                    equal2.Dispose();
                                                }

                                                // Checks for cancellation after each sync row. It is
                                                // recorded with a 200 status and the cancel message,
                                                // yet the method returns false.
                                                if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
                                                {
                                                    IResult resultError = new ResultService((int)OxEnumHttpStatusCode.HPSC_200_OK, Resource.TaskCanceled);
                                                    out_ResultService.Add(resultError);
                                                    return false;
                                                }
                                            }
                                        }

                                    }
                                    equal1.Dispose();
                                }
                            }
                            finally
                            {
                                // When running under the scheduler, adds the image summary as an
                                // OK result, even after an early return.
                                if (this._scheduler)
                                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultImages()));
                            }
                        }
                    }
                }
            }
            finally
            {
                // Refreshes the image view when the run ends, but only when no background worker
                // drives it.
                if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null)
                    InnerServicesHelper.ViewEventsService.RefreshImage(null);
                this.processEnd = DateTime.Now;
            }
            // This return is also reached when no account row matched, so true does not mean any
            // image was sent.
            return true;
        }

        #endregion
    }
}
