/*
 * Pushes two kinds of pending local data to remote services: per-user product packaging prices and
 * sales reps. Each upload method selects local rows that were never uploaded or are flagged for
 * deletion, sends them through a proxy service, then stamps the local row with the upload time and
 * the id the service returned. Deletions go through a delete helper that removes the remote record
 * first and the local rows after. The methods share the class's counters, progressCount,
 * _dataToDisplay, the timing fields feeding _uploadTime, and _scheduler, which adds a summary
 * result when set. Every local write is wrapped in StartSession, then EndSession on success or
 * AbortSession on error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.WinApplicationServices.Helpers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxComponentModel;
using Ox.CommonApplicationServices.Contracts;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.CommonApplicationServices;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using System.Collections;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : Ox.Sys.OxObject
    {
        /// <summary>
        /// Copies the local address record onto the given entity and returns that same instance, so
        /// the caller may use either reference. The building, floor, street and other-info fields
        /// are assigned twice with the same source values, so the second group changes nothing.
        /// </summary>
        private IUserShippingAddressEntity createUserAddressEntity(DataUserAddresses dataUserAddresses, IUserShippingAddressEntity userAddressEntity)
        {
            userAddressEntity.Address = dataUserAddresses.Address;
            userAddressEntity.AddressLabel = dataUserAddresses.AddrLabel;
            userAddressEntity.Title = dataUserAddresses.Title;
            userAddressEntity.FirstName = dataUserAddresses.FirstName;
            userAddressEntity.LastName = dataUserAddresses.LastName;
            userAddressEntity.Phone = dataUserAddresses.Phone;
            userAddressEntity.Company = dataUserAddresses.Company;
            userAddressEntity.State = dataUserAddresses.State;
            userAddressEntity.City = dataUserAddresses.City;
            userAddressEntity.ZipCode = dataUserAddresses.ZipCode;
            userAddressEntity.CountryISOCode = dataUserAddresses.CountryISOCode;
            userAddressEntity.AddressBuilding = dataUserAddresses.AddressBuilding;
            userAddressEntity.AddressFloor = dataUserAddresses.AddressFloor;
            userAddressEntity.AddressStreet = dataUserAddresses.AddressStreet;
            userAddressEntity.AddressOtherInfo = dataUserAddresses.AddressOtherInfo;

            userAddressEntity.AddressL1 = dataUserAddresses.AddressL1;
            userAddressEntity.AddressL2 = dataUserAddresses.AddressL2;
            userAddressEntity.AddressL3 = dataUserAddresses.AddressL3;
            userAddressEntity.AddressL4 = dataUserAddresses.AddressL4;
            userAddressEntity.AddressBuilding = dataUserAddresses.AddressBuilding;
            userAddressEntity.AddressFloor = dataUserAddresses.AddressFloor;
            userAddressEntity.AddressOtherInfo = dataUserAddresses.AddressOtherInfo;
            userAddressEntity.AddressStreet = dataUserAddresses.AddressStreet;
            // AddressID takes ValnetiaId, the field this class fills elsewhere with the id
            // returned by a remote import.
            userAddressEntity.AddressID = dataUserAddresses.ValnetiaId;

            return userAddressEntity;
        }

        /// <summary>
        /// Walks every pending user/product packaging list. It deletes lists that cannot be matched
        /// remotely, clears and re-sends the rest, and stamps successful ones locally. A remote
        /// rejection is recorded in out_ResultService and the loop moves on. A local read,
        /// validation, delete or update error, a missing product or user, or a cancellation returns
        /// false at once. Reaching the end returns true even when some remote calls were rejected,
        /// so callers must inspect out_ResultService as well as the return value.
        /// </summary>
        public bool UploadUserProductPackagingPrices(IOxBackgroundWorker BackgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {
            try
            {
                // Both counters are reset here so the scheduler summary written in the finally
                // block counts only this run.
                _deleteUserProductPackagingPriceCount = _uploadUserProductPackagingPriceCount = 0;

                using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
                {
                    using (ProductCRUDService productCRUDService = new ProductCRUDService())
                    {
                        using (UserCRUDService userCRUDService = new UserCRUDService())
                        {
                            // Selects lists with a user id other than 0 and a product set, that
                            // are either not yet uploaded or flagged ToDelete. Already-uploaded
                            // lists that are not flagged are left out.
                            ITCAndJunction searchJunction = new ITCAndJunction(
                                new ITCDiffExpression("UserID", 0),
                                new ITCNotNullExpression("ProductID"),
                                new ITCOrJunction(
                                new ITCNullExpression("Uploaded"),
                                new ITCEqualExpression("ToDelete", true))
                                );

                            // The session is held only for the select and closed right away. Later
                            // writes each open their own short session, so a failure rolls back
                            // only that one step.
                            productPackagingCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
                            IList<IDataProductPackagingList> dataProductPackagingLists = productPackagingCRUDService.SelectPackagingList(
                                OxSecurityPrincipal.Principal.Identity,
                                searchJunction,
                                "UserID_ToDelete"
                                );
                            productPackagingCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

                            // The loop and the -1 progress signal happen only when
                            // CollectionUtils.IsElementListe accepts the selected list.
                            if (CollectionUtils.IsElementListe(dataProductPackagingLists))
                            {
                                // A -1 is reported once before the loop, and only outside
                                // scheduler mode. The receiver of the progress decides what -1
                                // means.
                                if (!_scheduler && BackgroundWorker != null)
                                    BackgroundWorker.ReportProgress(-1);

                                foreach (DataProductPackagingList dataProductPackagingList in dataProductPackagingLists)
                                {
                                    // A fresh entity is created for each list, so packaging items
                                    // added for one user/product pair never carry into the next
                                    // pair's request.
                                    using (IProductUserPricePerPackagingV2Entity productUserPricePerPackagingV2Entity = ProductPackagingFactory.NewProductUserPricePerPackagingV2Entity())
                                    {
                                        #region Product
                                        // The product is read back from the local store by
                                        // ProductId to get its ValnetiaId and ItemSKU. Both are
                                        // needed for the remote id, the deletability test below
                                        // and the display text.
                                        DataProduct dataProduct = (DataProduct)productCRUDService.NewDataProduct(OxSecurityPrincipal.Principal.Identity);
                                        using (dataProduct)
                                        {
                                            dataProduct.Id = dataProductPackagingList.ProductId;
                                            IDataResult<IDataProduct> productResult = productCRUDService.Select(dataProduct);
                                            if (productResult.IsError)
                                            {
                                                out_ResultService.Add(productResult);
                                                return false;
                                            }

                                            dataProduct = productResult.ExtractData<DataProduct>();
                                            // When the select returns no product, the method
                                            // returns false without adding anything to
                                            // out_ResultService.
                                            if (dataProduct != null)
                                                productUserPricePerPackagingV2Entity.OxId = dataProduct.ValnetiaId;
                                            else
                                                return false;
                                            #endregion

                                            // Same read-back for the user, which supplies the
                                            // remote user id and the email used in messages and in
                                            // the deletability test.
                                            IDataPlugUser dataUser = (DataUser)userCRUDService.NewDataUser(OxSecurityPrincipal.Principal.Identity);
                                            using (dataUser)
                                            {
                                                dataUser.Id = dataProductPackagingList.UserId.Value;
                                                IDataResult<IDataPlugUser> userResult = userCRUDService.SelectUser(dataUser);
                                                if (userResult.IsError)
                                                {
                                                    out_ResultService.Add(userResult);
                                                    return false;
                                                }

                                                dataUser = userResult.ExtractData<DataUser>();
                                                if (dataUser != null)
                                                    productUserPricePerPackagingV2Entity.UserId.OxId = dataUser.ValnetiaId;
                                                else
                                                    return false;

                                                // When the user has neither a remote id nor an
                                                // email, or the product has neither a remote id nor
                                                // a SKU, the list is only removed locally and
                                                // nothing is sent remotely. Only
                                                // ProductsPackagings[0] is deleted, so this branch
                                                // needs at least one packaging in the list.
                                                if ((dataUser.ValnetiaId == 0 && string.IsNullOrWhiteSpace(dataUser.Email)) ||
                                                        (dataProduct.ValnetiaId == 0 && string.IsNullOrWhiteSpace(dataProduct.ItemSKU)))
                                                {
                                                    productPackagingCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
                                                    IDataResult<int> dataResultPP = productPackagingCRUDService.Delete(dataProductPackagingList.ProductsPackagings[0]);
                                                    if (dataResultPP != null && dataResultPP.IsError)
                                                    {
                                                        out_ResultService.Add(dataResultPP);
                                                        productPackagingCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                        return false;
                                                    }
                                                    _deleteUserProductPackagingPriceCount++;
                                                    // Progress goes to the view event service when there
                                                    // is no background worker and running tasks are
                                                    // shown. With a worker it goes through
                                                    // ReportProgress, but only when continueOnError is
                                                    // false.
                                                    if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                        InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(SR.DeleteProductPackagingPrice + " " + _deleteUserProductPackagingPriceCount.ToString());
                                                    else if (BackgroundWorker != null && !continueOnError)
                                                        BackgroundWorker.ReportProgress(progressCount++);
                                                    productPackagingCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                                }
                                                else
                                                {
                                                    // Before re-sending, all remote prices for the pair
                                                    // are deleted and local rows flagged ToDelete are
                                                    // removed. The helper returns false only on a local
                                                    // delete error. A rejected remote delete is recorded
                                                    // there but still lets the upload go ahead.
                                                    if (!DeleteUserProductPackagingPrices(dataProductPackagingList, productUserPricePerPackagingV2Entity.UserId.OxId.Value, productUserPricePerPackagingV2Entity.OxId.Value, dataUser.Email, dataProduct.ItemSKU, out_ResultService))
                                                        return false;

                                                    foreach (DataProductPackaging productPackaging in dataProductPackagingList.ProductsPackagings)
                                                    {
                                                        // ToDelete is nullable. Comparing it with false is
                                                        // true only for an explicit false, so packagings
                                                        // whose flag is null are not sent either.
                                                        if (productPackaging.ToDelete == false)
                                                        {
                                                                productUserPricePerPackagingV2Entity.Add(
                                                                ProductPackagingFactory.NewProductPackagingItemV2Entity(
                                                                productPackaging.ItemSKU,
                                                                productPackaging.Quantity,
                                                                productPackaging.Name,
                                                                productPackaging.Price,
                                                                productPackaging.Optional));
                                                                // The decimal-quantity check labels the item by its
                                                                // SKU, or by its name when the SKU is blank. The
                                                                // message is prefixed with the user's email. A
                                                                // failure stops the whole upload, not just this
                                                                // list.
                                                                IResult trd = InnerServicesHelper.CheckQtyDecimals(OxSecurityPrincipal.Principal.Identity,
                                                                                !(String.IsNullOrWhiteSpace(productPackaging.ItemSKU)) ? productPackaging.ItemSKU : productPackaging.Name,
                                                                                productPackaging.Quantity,
                                                                                STRUtils.Format(SR.User, dataUser.Email) + SR.UserPackagingtemDecimalQtyUnauthorized );
                                                                if (trd.IsError)
                                                                {
                                                                    out_ResultService.Add(trd);
                                                                    return false;
                                                                }
                                                        }
                                                    }

                                                    // List-level settings are copied after the items,
                                                    // and before validation, so ValidateEntity sees the
                                                    // complete request.
                                                    productUserPricePerPackagingV2Entity.DisableDiscount = dataProductPackagingList.DisableDiscount;
                                                    productUserPricePerPackagingV2Entity.DefaultPackagingPrice = dataProductPackagingList.DefaultPackagingPrice;
                                                    productUserPricePerPackagingV2Entity.DefaultPackagingName = dataProductPackagingList.DefaultPackagingName;
                                                    // With no sendable items, for example when every
                                                    // packaging is flagged ToDelete, nothing is sent and
                                                    // the list is not stamped as uploaded. Only the
                                                    // deletions done above take effect.
                                                    if (productUserPricePerPackagingV2Entity.ProductPackagingItems.Length > 0)
                                                    {
                                                        IResult validateResult = ServiceValidatorHelper.ValidateEntity(productUserPricePerPackagingV2Entity);
                                                        if (validateResult.IsError)
                                                        {
                                                            out_ResultService.Add(validateResult);
                                                            return false;
                                                        }

                                                        using (ProxyProductPackagingV2Service pps = new ProxyProductPackagingV2Service())
                                                        {
                                                            // The target application id is taken per product
                                                            // through GetProductAppId, so lists for different
                                                            // products may go to different apps.
                                                            pps.AppId = GetProductAppId(dataProduct);

                                                            // _dataToDisplay is shared state that progress
                                                            // consumers read to show which user/SKU pair is
                                                            // being sent.
                                                            _dataToDisplay = String.Format(SR.ProductUserPricePerPackagingToDisplay,
                                                                                          dataUser.Email,
                                                                                          dataProduct.ItemSKU);

                                                            // Without continueOnError, progressCount advances by
                                                            // one per sent list. With continueOnError, the fixed
                                                            // value 203 is reported each time instead and
                                                            // progressCount is left unchanged.
                                                            if (BackgroundWorker != null && !continueOnError)
                                                                BackgroundWorker.ReportProgress(progressCount++);
                                                            else if (BackgroundWorker != null && continueOnError)
                                                                BackgroundWorker.ReportProgress(203);

                                                            // Only the remote call is timed. Its duration in
                                                            // seconds is added to _uploadTime across all calls,
                                                            // for example 0.4 s then 1.1 s gives 1.5.
                                                            startDateTime = DateTime.Now;
                                                            IDataResult<int> productResultPP = pps.Product_UpdateUserPricePerPackaging(
                                                                    OxSecurityPrincipal.Principal.Identity,
                                                                    productUserPricePerPackagingV2Entity);
                                                            endDateTime = DateTime.Now;
                                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                                            // An error or maintenance/error-mode result is only
                                                            // recorded. The local list keeps its old Uploaded
                                                            // and ValnetiaId, and the loop continues with the
                                                            // next list.
                                                            if (productResultPP.IsError ||
                                                                ResultServiceHelper.IsMaintenanceOrErrorMode(productResultPP))
                                                                out_ResultService.Add(productResultPP);

                                                            else
                                                            {
                                                                productPackagingCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
                                                                // The upload time and the id returned in Data are
                                                                // written to the list before Update, so the same
                                                                // Update call persists both.
                                                                dataProductPackagingList.Uploaded = DateTime.Now;
                                                                dataProductPackagingList.ValnetiaId = productResultPP.Data;


                                                                int rowAffected = 0;
                                                                // Update reports per-row results and the affected
                                                                // row count through the ref argument. A null result
                                                                // list is taken as no errors. Any error row is
                                                                // copied out, the session is aborted and the whole
                                                                // upload stops.
                                                                List<IDataResult<int>> listResult = productPackagingCRUDService.Update(dataProductPackagingList, ref rowAffected);
                                                                if (listResult != null)
                                                                {
                                                                    List<IDataResult<int>> list = listResult.FindAll(result => result.IsError);

                                                                    if (list.Count > 0)
                                                                    {
                                                                        foreach (IDataResult<int> dataResultPP in list)
                                                                        {
                                                                            out_ResultService.Add(dataResultPP);
                                                                        }
                                                                        productPackagingCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                                        return false;
                                                                    }
                                                                }

                                                                // The counter grows by rows affected, not by lists.
                                                                // With 3 rows updated and
                                                                // _productPackagingToUpdateCount at 10, the view
                                                                // shows "3/10".
                                                                _uploadUserProductPackagingPriceCount += rowAffected;
                                                                if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                                    InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(SR.CustomerProductPackagingPrice + " " + STRUtils.Format("{0}/{1}", _uploadUserProductPackagingPriceCount, _productPackagingToUpdateCount));

                                                                productPackagingCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

                                                            }
                                                        }

                                                        // Cancellation is checked only after a list that had
                                                        // items to send. Lists handled by the local-only
                                                        // delete branch, or lists with no sendable items,
                                                        // never reach this check.
                                                        if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
                                                        {
                                                            ResultService rs = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                                            out_ResultService.Add(rs);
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
                }
            }
            finally
            {
                // In scheduler mode a summary OK result is appended on every exit, including false
                // returns and exceptions, so it can follow error results already in the list.
                if (_scheduler == true)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedProductPackaging()));
            }
            return true;
        }

        /// <summary>
        /// Clears every remote packaging price for one user/product pair, then deletes the local
        /// packagings flagged ToDelete. It returns false only when a local delete fails. A rejected
        /// remote call is recorded in out_ResultService, skips the local deletions and still
        /// returns true.
        /// </summary>
        public bool DeleteUserProductPackagingPrices(
            DataProductPackagingList dataProductPackagingList,
            int userId,
            int productId,
            string userEmail,
            string itemSKU,
            IList<IResult> out_ResultService)
        {
            using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
            {
                using (ProxyProductPackagingService proxyProductPackagingService = new ProxyProductPackagingService())
                {
                    using (IProductUserIdEntity productUserIdEntity = ProductPackagingFactory.NewProductUserIdEntity())
                    {
                        // _dataToDisplay is set before any remote call, so progress consumers show
                        // this pair during the delete.
                        _dataToDisplay = String.Format(SR.ProductUserPricePerPackagingToDisplay,
                                                      userEmail,
                                                      itemSKU);
                        productUserIdEntity.OxId = productId;
                        productUserIdEntity.UserId.OxId = userId;
                        // The flag starts true. When either remote id is 0, no remote call is made
                        // and the local flagged rows are still deleted.
                        bool deleteProductPackaging = true;

                        if (productUserIdEntity.OxId != 0 && productUserIdEntity.UserId.OxId != 0)
                        {
                            startDateTime = DateTime.Now;
                            IDataResult<int> productResultPP = proxyProductPackagingService.ProductDeleteUserPackagingPrices(
                                OxSecurityPrincipal.Principal.Identity,
                                productUserIdEntity
                                );
                            endDateTime = DateTime.Now;
                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                            // A result is treated as a failure only when it is in
                            // maintenance/error mode and its sub-code is not 1001. A 1001 result
                            // lets the local deletion go ahead.
                            if (productResultPP.StatusSubCode != 1001 && ResultServiceHelper.IsMaintenanceOrErrorMode(productResultPP))
                            {
                                out_ResultService.Add(productResultPP);
                                deleteProductPackaging = false;
                            }
                        }

                        if (deleteProductPackaging)
                        {
                            productPackagingCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
                            // One session covers all local deletes of the list, so the first
                            // failing delete aborts the session and stops at that row.
                            foreach (DataProductPackaging productPackaging in dataProductPackagingList)
                            {
                                // Only an explicit true flag deletes a row. Rows whose ToDelete is
                                // null or false are kept.
                                if (productPackaging.ToDelete != null && productPackaging.ToDelete.Value == true)
                                {
                                    IDataResult<int> dataResultPP = productPackagingCRUDService.Delete(productPackaging);
                                    if (dataResultPP != null && dataResultPP.IsError)
                                    {
                                        out_ResultService.Add(dataResultPP);
                                        productPackagingCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                        return false;
                                    }
                                    // The same counter is used by the caller's local-only delete
                                    // branch, so the summary counts deletions from both paths.
                                    _deleteUserProductPackagingPriceCount++;
                                }
                            }
                            productPackagingCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sends each pending sales rep to the remote import, or deletes it when flagged.
        /// Successful imports are stamped locally with the upload time and the returned id. It
        /// returns false on a delete, validation or local update error, or on cancellation. A
        /// rejected import is recorded and the loop goes on. The counters are reset before the try,
        /// so the finally summary counts only this run.
        /// </summary>
        public bool UploadSalesRep(IOxBackgroundWorker BackgroundWorker, IList<IResult> out_ResultService)
        {
            _deleteSalesRepCount = _uploadSalesRepCount = 0;

            try
            {
                using (SalesRepCRUDService salesRepCRUDService = new SalesRepCRUDService())
                {
                    // Selects sales reps never uploaded or flagged ToDelete. The null third
                    // argument is passed to Select as is.
                    using (IITCCritere searchCritere = new ITCOrExpression(
                        new ITCNullExpression("Uploaded"),
                        new ITCEqualExpression("ToDelete", true)))
                    {
                        IList<IDataSalesRep> dataSalesRepList = salesRepCRUDService.Select(OxSecurityPrincipal.Principal.Identity, searchCritere, null);

                        if (CollectionUtils.IsElementListe(dataSalesRepList))
                        {
                            foreach (DataSalesRep dataSalesRep in dataSalesRepList)
                            {
                                // Only an explicit true flag deletes. A null or false flag sends
                                // the row for import.
                                if (dataSalesRep.ToDelete == true)
                                {
                                    // DeleteSalesRep returns false only on a local delete error,
                                    // and that stops the whole run. A rejected remote delete is
                                    // recorded inside it and the row is still counted as deleted
                                    // here.
                                    bool result = DeleteSalesRep(dataSalesRep, out_ResultService);
                                    if (result == false)
                                        return result;

                                    _deleteSalesRepCount++;
                                }
                                else
                                {
                                    using (ISalesRepEntity salesRepEntity = SalesRepFactory.NewSalesRepEntity())
                                    {
                                        createSalesRepEntity(dataSalesRep, salesRepEntity);

                                        #region Validate entity
                                        // The entity is validated before any remote call, and a
                                        // validation error ends the run rather than skipping the
                                        // row.
                                        IResult resultValidate = ServiceValidatorHelper.ValidateEntity(salesRepEntity);

                                        if (resultValidate.IsError)
                                        {
                                            out_ResultService.Add(resultValidate);
                                            return false;
                                        }
                                        #endregion

                                        using (ProxySalesRepApplicationService proxySalesRepApplicationService = new ProxySalesRepApplicationService())
                                        {
                                            _dataToDisplay = String.Format(SR.SalesRepToDisplay,
                                                                          salesRepEntity.FirstName,
                                                                          salesRepEntity.LastName,
                                                                          salesRepEntity.Code);

                                            // The row's runtime type is passed as the progress
                                            // user state, alongside the incremented progressCount.
                                            if (BackgroundWorker != null)
                                                BackgroundWorker.ReportProgress(progressCount++, dataSalesRep.GetType());

                                            // Only the import call is timed, and its seconds are
                                            // added to the shared _uploadTime.
                                            startDateTime = DateTime.Now;
                                            IDataResult<int> productResult = proxySalesRepApplicationService.SalesRepImport(OxSecurityPrincipal.Principal.Identity, salesRepEntity);
                                            endDateTime = DateTime.Now;
                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                            // A rejected or maintenance/error-mode import is
                                            // recorded and the local row keeps its previous
                                            // Uploaded and ValnetiaId, so the row is not stamped
                                            // as uploaded.
                                            if (productResult.IsError ||
                                                ResultServiceHelper.IsMaintenanceOrErrorMode(productResult))
                                                out_ResultService.Add(productResult);
                                            else
                                            {
                                                // The counter is raised before the local update, so
                                                // the "x/_salesRepCount" display already includes a
                                                // row whose local update may still fail.
                                                _uploadSalesRepCount++;
                                                if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                    InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(SR.CustomerSalesRep + " " + STRUtils.Format("{0}/{1}", _uploadSalesRepCount, _salesRepCount));

                                                salesRepCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
                                                // The upload time and the returned remote id are
                                                // both set before Update, so one update persists
                                                // them together.
                                                dataSalesRep.Uploaded = DateTime.Now;
                                                dataSalesRep.ValnetiaId = productResult.Data;
                                                IDataResult<int> dataResultUpdateSalesRep = salesRepCRUDService.Update(dataSalesRep);
                                                // A null update result is taken as success. An error
                                                // aborts the session and ends the run.
                                                if (dataResultUpdateSalesRep != null && dataResultUpdateSalesRep.IsError)
                                                {
                                                    out_ResultService.Add(dataResultUpdateSalesRep);
                                                    salesRepCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                    return false;
                                                }

                                                salesRepCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

                                            }
                                        }

                                        // Cancellation is checked after each imported or rejected
                                        // row, but not after a deleted row.
                                        if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
                                        {
                                            ResultService rs = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                            out_ResultService.Add(rs);
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            finally
            {
                // In scheduler mode the sales rep summary is appended on every exit, after any
                // error results already added.
                if (_scheduler == true)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedSalesRep()));
            }
        }


        /// <summary>
        /// Asks the remote service to delete the sales rep by remote id, code and email, then
        /// deletes the local row. Unlike the packaging delete, the remote call is made even when
        /// ValnetiaId is 0. A remote failure other than sub-code 1001 is recorded, keeps the local
        /// row, and still returns true. Only a failed local delete returns false.
        /// </summary>
        public bool DeleteSalesRep(IDataSalesRep dataSalesRep,
            IList<IResult> out_ResultService)
        {
            using (SalesRepCRUDService salesRepCRUDService = new SalesRepCRUDService())
            {
                using (ProxySalesRepApplicationService proxySalesRepApplicationService = new ProxySalesRepApplicationService())
                {
                    using (ISalesRepIdEntity salesRepEntity = SalesRepFactory.NewSalesRepIdEntity())
                    {
                        salesRepEntity.OxId = dataSalesRep.ValnetiaId;
                        salesRepEntity.Code = dataSalesRep.Code;
                        salesRepEntity.Email = dataSalesRep.Email;
                        _dataToDisplay = String.Format(SR.DeleteSalesRepToDisplay,
                                                      dataSalesRep.FirstName,
                                                      dataSalesRep.LastName,
                                                      dataSalesRep.Code);
                        bool deleteSalesRep = true;

                        // The remote delete's duration is added to the shared _uploadTime like the
                        // import timings.
                        startDateTime = DateTime.Now;
                        IDataResult<int> dataResultService = proxySalesRepApplicationService.SalesRepDelete(
                            OxSecurityPrincipal.Principal.Identity,
                            salesRepEntity
                            );
                        endDateTime = DateTime.Now;
                        _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                        // A maintenance/error-mode result with sub-code 1001 does not block the
                        // local delete. Any other such result keeps the local row.
                        if (dataResultService.StatusSubCode != 1001 && ResultServiceHelper.IsMaintenanceOrErrorMode(dataResultService))
                        {
                            out_ResultService.Add(dataResultService);
                            deleteSalesRep = false;
                        }

                        if (deleteSalesRep)
                        {
                            // The local delete runs in its own session, aborted on error so
                            // nothing is committed for this row.
                            salesRepCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);

                            IDataResult<int> dataResultSalesRep = salesRepCRUDService.Delete(dataSalesRep);
                            if (dataResultSalesRep != null && dataResultSalesRep.IsError)
                            {
                                out_ResultService.Add(dataResultSalesRep);
                                salesRepCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                return false;
                            }
                            salesRepCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
                        }
                    }
                }
            }
            return true;
        }
    }
}
