/*
 * Pushes locally stored user data to the remote shop services and tags the local records as
 * uploaded. UploadUsers is the entry stage. After an online check it uploads sales reps and may
 * push the account's discount-rule compute mode. It then replays each pending "Users" sync row:
 * the row's XML becomes a UserEntity, the entity is imported, and the local user is stamped with
 * the returned shop id. It finishes by chaining the discount-rule, address and packaging-price
 * stages. UploadUserCustomerCodes and UploadCustomerAddresses act on users according to that
 * stored shop id, and failures go through UserErrorContinuation, which either stops a run or
 * deletes the failing local user and goes on.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.ProxyApplicationServices.Services;
using Ox.WinApplicationServices.Helpers;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.WinApplicationServices.Services;
using OxConnectorEntity;
using Ox.WinApplicationServices.Resources;
using Ox.CommonCRUDServices.Contracts;
using static Ox.CommonApplicationServices.EntityFactories;

#endregion

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : OxObject
    {
        #region Upload Users

        /// <summary>
        /// Upload users.
        /// <param name="BackgroundWorker">Background Worker.</param>
        /// <param name="out_ResultService">List of result.</param>
        /// <param name="continueOnError">Continue on error</param>
        /// <returns>True if the update worked properly ; otherwise false.</returns>
        /// </summary>
        public bool UploadUsers(IOxBackgroundWorker BackgroundWorker, IList<IResult> out_ResultService, bool continueOnError = false)
        {
            // Marks the start of the whole run. processEnd is set in the outer finally, so the
            // pair also spans runs that return early.
            processStart = DateTime.Now;

            // ret carries the outcome from stage to stage. Later stages run only while it is true,
            // unless continueOnError is set.
            var ret = true;
            // Set from the account's EnableDiscountRulesFile. When true, the customer
            // discount-rule stage near the end is skipped.
            var syncDiscountRuleFile = false;

            try
            {
                // This check sits inside the try, so an inactive data plug still reaches the outer
                // finally, which refreshes the view and stamps processEnd.
                var checkDataPlugOnlineResult = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(OxSecurityPrincipal.Principal.Identity);

                if (checkDataPlugOnlineResult.IsWarning)
                {
                    // The warning's details become an error result and nothing else runs, not even
                    // the sales-rep upload.
                    out_ResultService.Add(ResultServiceHelper.FormatNewError(checkDataPlugOnlineResult.ErrorDetails));
                    return false;
                }

                #region Upload Sales Reps

                // Sales reps go first. A false result skips the whole user block, and the later
                // stages then run only when continueOnError is true.
                ret = UploadSalesRep(BackgroundWorker, out_ResultService);

                #endregion

                #region Upload Users

                if (ret)
                {
                    // Reset on each run, so the summary and the n/total progress text count only
                    // users uploaded by this call.
                    _uploadedUsersCount = 0;

                    using (var accountService = new AccountCRUDService())
                    using (var criteria = new ITCEqualExpression("ID", OxSecurityPrincipal.Principal.Identity.AccountId))
                    {
                        // Selects the signed-in principal's own account. Only its first row is
                        // read below.
                        var accountDatas = accountService.Select(criteria);

                        // Without an account row, the user block is skipped entirely, including
                        // the scheduler summary in its finally.
                        if (CollectionUtils.IsElementListe(accountDatas))
                        {
                            try
                            {
                                using (var dataSyncTableService = new SyncTablesCRUDService())
                                using (var criteria2 = new ITCEqualExpression("TableName", "Users"))
                                {
                                    // Each pending row for the Users table holds a serialized
                                    // UserEntity in DataToSynchronize. Its ValnetiaId is matched
                                    // below against the local user's ID column.
                                    var dataSyncTableDatas = dataSyncTableService.SelectList(OxSecurityPrincipal.Principal.Identity, criteria2);
                                    var accountData = accountDatas[0];

                                    syncDiscountRuleFile = accountData.EnableDiscountRulesFile;

                                    // The compute mode is pushed only when the account has one. A
                                    // null value leaves the remote setting alone and goes straight
                                    // to the sync rows.
                                    if (accountData.DiscountRuleComputeMode.HasValue)
                                    {
                                        using (var discountRuleService = new ProxyDiscountRuleApplicationService())
                                        using (var entity = DiscountRuleFactory.NewDiscountRuleComputeModeEntity())
                                        {
                                            entity.ComputeMode = accountData.DiscountRuleComputeMode.Value;

                                            #region Request webservice

                                            // Only the web call is timed. _uploadTime adds up the
                                            // seconds spent in remote requests across every stage.
                                            startDateTime = DateTime.Now;
                                            var serviceResult = discountRuleService.DiscountRuleUpdateComputeMode(OxSecurityPrincipal.Principal.Identity, entity);
                                            endDateTime = DateTime.Now;
                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                            #endregion

                                            #region Test / Processing result webservice

                                            // A failed push stops the run before any user row is
                                            // touched. The finally below still adds the scheduler
                                            // summary.
                                            if (serviceResult.IsError)
                                            {
                                                out_ResultService.Add(serviceResult);
                                                ret = false;
                                                return ret;
                                            }

                                            // Counts the push. The local
                                            // SyncDiscountRuleComputeMode flag is then cleared and
                                            // saved, so the mode reads as synced.
                                            _syncDiscountRuleComputeMode++;

                                            accountData.SyncDiscountRuleComputeMode = false;
                                            serviceResult = accountService.Update(accountData);
                                            // A null update result is treated as success. Only a
                                            // non-null error stops the run.
                                            if (serviceResult != null && serviceResult.IsError)
                                            {
                                                out_ResultService.Add(serviceResult);
                                                ret = false;
                                                return ret;
                                            }
                                            #endregion
                                        }
                                    }

                                    // With no pending rows nothing is imported, and the user
                                    // counter stays at zero.
                                    if (CollectionUtils.IsElementListe(dataSyncTableDatas))
                                    {
                                        foreach (var dataSyncTableData in dataSyncTableDatas)
                                        {
                                            // A fresh user service is created per row. It is
                                            // passed to UserErrorContinuation, so any cleanup
                                            // deletes through this same service.
                                            using (var plugUserService = new UserCRUDService())
                                            using (var criteria3 = new ITCEqualExpression("ID", dataSyncTableData.ValnetiaId))
                                            {
                                                var dataPlugUsers = plugUserService.Select(OxSecurityPrincipal.Principal.Identity, criteria3);
                                                // Rows whose local user cannot be found are skipped
                                                // and left in the sync table.
                                                if (CollectionUtils.IsElementListe(dataPlugUsers))
                                                {
                                                    var dataPlugUser = (DataUser)dataPlugUsers[0];

                                                    // A row with an empty payload is skipped too, and
                                                    // the row is not deleted.
                                                    if (!STRUtils.IsNullOrEmpty(dataSyncTableData.DataToSynchronize))
                                                    {
                                                        UserEntity userEntity = null;

                                                        try
                                                        {
                                                            // A deserialization failure is handled here. The
                                                            // error, carrying the raw payload, is added, and the
                                                            // loop goes on to the next row.
                                                            userEntity = SerializationUtils.LoadStrObjectXML<UserEntity>(dataSyncTableData.DataToSynchronize);
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            out_ResultService.Add(OxErrorHelper.GetResultError(SR.SerializeError.Format(dataSyncTableData.DataToSynchronize), e));
                                                            // Passes true whatever continueOnError is, so
                                                            // deleting the local user is always attempted on a
                                                            // bad payload. The return value is ignored, and the
                                                            // sync row stays.
                                                            UserErrorContinuation(true, plugUserService, dataPlugUser.Id, out_ResultService);
                                                            userEntity = null;
                                                        }

                                                        if (userEntity != null)
                                                        {
                                                            using (var userApplicationService = new ProxyUserApplicationService())
                                                            {
                                                                // The application id is set per user before the
                                                                // import call.
                                                                userApplicationService.AppId = GetUserAppId(dataPlugUser);
                                                                // Shared display text naming the user being
                                                                // uploaded. It is rebuilt for every user.
                                                                _dataToDisplay = userEntity.Email + " " + userEntity.FirstName + " " + userEntity.LastName;

                                                                // In stop-on-error mode, progress is the running
                                                                // step count progressCount. In continue mode, a
                                                                // percentage is reported after each successful
                                                                // upload instead.
                                                                if (BackgroundWorker != null && continueOnError == false)
                                                                {
                                                                    BackgroundWorker.ReportProgress(progressCount++);
                                                                }

                                                                #region Request webservice

                                                                startDateTime = DateTime.Now;
                                                                // Validation does not block the import. Its result
                                                                // is used only to pass a warning into a non-error
                                                                // import result.
                                                                var validationResult = ServiceValidatorHelper.ValidateEntity<IUserEntity>(userEntity);

                                                                var requestResult = userApplicationService.UserImport(OxSecurityPrincipal.Principal.Identity, userEntity);
                                                                endDateTime = DateTime.Now;
                                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                                                #endregion

                                                                #region Test / Processing result webservice

                                                                // Impossible de joindre le service
                                                                if (requestResult.StatusCode == CommonResultStatusHandler.StatusCode.DataServiceUnavailable)
                                                                {
                                                                    // An unreachable data service ends the whole run at
                                                                    // once, with no cleanup, whatever continueOnError
                                                                    // is.
                                                                    out_ResultService.Add(requestResult);
                                                                    ret = false;
                                                                    return ret;
                                                                }

                                                                // Maintenance or error results are reported, then
                                                                // UserErrorContinuation runs. It returns false when
                                                                // continueOnError is off, or deletes the local user
                                                                // when it is on.
                                                                if (ResultServiceHelper.IsMaintenanceOrErrorMode(requestResult))
                                                                {
                                                                    out_ResultService.Add(requestResult);

                                                                    var deleteResult = UserErrorContinuation(continueOnError, plugUserService, dataPlugUser.Id, out_ResultService);

                                                                    // A maintenance sub-code never stops the loop, even
                                                                    // if the delete failed. Any other error stops the
                                                                    // run when the continuation returned false. Either
                                                                    // way this sync row is kept.
                                                                    if (requestResult.StatusSubCode != CommonResultSubStatusHandler.SubStatusCode.ServiceMaintenance &&
                                                                        deleteResult == false)
                                                                    {
                                                                        ret = false;
                                                                        return ret;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (validationResult.IsWarning)
                                                                    {
                                                                        // SetResult is applied with the validation warning
                                                                        // before the import result is reported below.
                                                                        requestResult.SetResult(validationResult);
                                                                    }

                                                                    // A Data value of -1 is treated as no shop id. The
                                                                    // local user and the sync row are then left as they
                                                                    // are, and the result handling below reports it.
                                                                    if (requestResult.Data != -1)
                                                                    {
                                                                        // The session brackets two steps: tagging the user
                                                                        // and deleting the sync row. An error in either step
                                                                        // aborts the session, and EndSession closes it after
                                                                        // both.
                                                                        dataSyncTableService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                                                        #region Tag Upload User

                                                                        // Stamping Uploaded and storing the returned shop id
                                                                        // marks the local user as synced. Later uploads,
                                                                        // such as customer codes, select only users whose
                                                                        // ValnetiaID is not 0.
                                                                        dataPlugUser.Uploaded = DateTime.Now;
                                                                        dataPlugUser.ValnetiaId = requestResult.Data;

                                                                        // Stamping Uploaded and the shop id on the local
                                                                        // user is what later selections test, for example
                                                                        // the ValnetiaID-not-0 filter for customer codes.
                                                                        var serviceResult = plugUserService.Update(dataPlugUser);
                                                                        if (serviceResult != null && serviceResult.IsError)
                                                                        {
                                                                            out_ResultService.Add(serviceResult);

                                                                            // After an abort, a true continuation (the local
                                                                            // user was deleted) lets the code go on to the row
                                                                            // delete and EndSession. A false continuation stops
                                                                            // the run.
                                                                            dataSyncTableService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                                                            if (UserErrorContinuation(continueOnError, plugUserService, dataPlugUser.Id, out_ResultService) == false)
                                                                            {
                                                                                ret = false;
                                                                                return ret;
                                                                            }
                                                                        }

                                                                        #endregion

                                                                        #region Delete DataToSynchronize

                                                                        // Deleting the row takes the user out of the pending
                                                                        // queue, so a later run does not import it again.
                                                                        var deleteResult = dataSyncTableService.Delete(dataSyncTableData);
                                                                        if (deleteResult != null && deleteResult.IsError)
                                                                        {
                                                                            out_ResultService.Add(deleteResult);

                                                                            dataSyncTableService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                                                            if (UserErrorContinuation(continueOnError, plugUserService, dataPlugUser.Id, out_ResultService) == false)
                                                                            {
                                                                                ret = false;
                                                                                return ret;
                                                                            }
                                                                        }

                                                                        #endregion

                                                                        dataSyncTableService.EndSession(OxSecurityPrincipal.Principal.Identity);

                                                                        // The user is counted only after tagging and row
                                                                        // deletion are past. _usersCount is read here but
                                                                        // not set.
                                                                        _uploadedUsersCount++;

                                                                        // Without a background worker, the view service
                                                                        // shows text such as 3/12, when the service exists
                                                                        // and _DisplayRunningTasks is on.
                                                                        if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                                            InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(
                                                                                "{0}/{1}".Format(_uploadedUsersCount, _usersCount));
                                                                        // Percentage progress for continue mode. For 3 of 12
                                                                        // users: 3 / 12 * 100 = 25. When _usersCount is 0
                                                                        // the value stays 0 instead of dividing by zero.
                                                                        if (BackgroundWorker != null & continueOnError == true)
                                                                        {
                                                                            var progress = 0;
                                                                            if (_usersCount > 0)
                                                                                progress = Convert.ToInt32((double)_uploadedUsersCount / _usersCount * 100);
                                                                            BackgroundWorker.ReportProgress(progress);
                                                                        }
                                                                    }

                                                                    // Any status other than SuccessNoContentData is
                                                                    // reported as it stands. A no-content status with
                                                                    // Data -1 becomes a UserNotUploaded error naming the
                                                                    // user's email, and a no-content status with a real
                                                                    // id adds nothing.
                                                                    if (requestResult.StatusCode != CommonResultStatusHandler.StatusCode.SuccessNoContentData)
                                                                        out_ResultService.Add(requestResult);
                                                                    else if (requestResult.Data == -1)
                                                                    {
                                                                        out_ResultService.Add(ResultServiceHelper.NewError(SR.UserNotUploaded.Format(dataPlugUser.Email)));
                                                                    }
                                                                }
                                                                #endregion
                                                            }
                                                        }

                                                        // Releases the deserialized entity for every
                                                        // non-empty payload, whether the import ran or was
                                                        // skipped.
                                                        ClassUtils.FreeAndNull(ref userEntity);
                                                    }
                                                }
                                            }

                                            // Cancellation is checked only between rows, after the
                                            // current row's work. A started import is therefore
                                            // finished and tagged before the run stops.
                                            if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
                                            {
                                                var errorResult = new ResultService(CommonResultStatusHandler.StatusCode.Error,
                                                    SR.TaskCanceled);

                                                out_ResultService.Add(errorResult);

                                                ret = false;
                                                return ret;
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // Runs even on early returns inside the user block, so a scheduled
                                // run gets the users summary whenever an account row was found.
                                if (_scheduler)
                                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUsers()));
                            }
                        }
                    }
                }

                #endregion

                #region Discount Rule Customer

                // The | operator binds tighter than &&, so this reads !syncDiscountRuleFile &&
                // (ret | continueOnError). The file setting alone skips the stage; otherwise the
                // stage runs while the run is still good or errors are tolerated.
                if (!syncDiscountRuleFile && ret | continueOnError)
                    ret = UploadCustomerDiscountRules(BackgroundWorker, out_ResultService, continueOnError);

                #endregion

                #region Upload Customer Addresses

                // Each remaining stage overwrites ret. With continueOnError, the final result
                // therefore reflects the last stage that ran, not earlier failures.
                if (ret | continueOnError) ret = UploadCustomerAddresses(BackgroundWorker, out_ResultService, continueOnError);

                #endregion

                #region Upload User Product Packaging Prices

                if (ret | continueOnError) ret = UploadUserProductPackagingPrices(BackgroundWorker, out_ResultService, continueOnError);

                #endregion
            }
            finally
            {
                // Refreshes the whole view only when no background worker is used, including when
                // an earlier step returned false.
                if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null)
                    InnerServicesHelper.ViewEventsService.RefreshAll(null);

                processEnd = DateTime.Now;
            }

            return ret;
        }

        #endregion

        #region Upload Customer code

        /// <summary>
        /// Sends each already-uploaded user's ExternalID to the shop as its customer code, through
        /// a UserUpdate that carries the OxId and CustomerCode filled here. Unlike UploadUsers, it
        /// reports a progress step before each request and checks cancellation before, not after,
        /// each call. An unavailable data service stops the run. Maintenance and unreachable
        /// sub-codes are reported and skipped, while any other error stops the run.
        /// </summary>
        public bool UploadUserCustomerCodes(IOxBackgroundWorker BackgroundWorker, IList<IResult> out_ResultService, bool continueOnError = false)
        {
            var checkDataPlugOnlineResult = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(OxSecurityPrincipal.Principal.Identity);

            if (checkDataPlugOnlineResult.IsWarning)
            {
                out_ResultService.Add(ResultServiceHelper.FormatNewError(checkDataPlugOnlineResult.ErrorDetails));
                return false;
            }

            _uploadedUserCustomerCodesCount = 0;

            using (var proxyUserService = new ProxyUserApplicationService())
            using (var userService = new UserCRUDService())
            using (var c1 = new ITCNotNullExpression("ExternalID"))
            using (var c2 = new ITCDiffExpression("ValnetiaID", 0))
            using (var andJunction = new ITCAndJunction())
            {
                // Both conditions must hold: ExternalID is present, and ValnetiaID is not 0,
                // meaning the user already holds a shop id.
                andJunction.Add(c1);
                andJunction.Add(c2);

                var users = userService.Select(OxSecurityPrincipal.Principal.Identity, andJunction);

                foreach (var user in users)
                {
                    using (var plugUserEntity = new UserEntity())
                    {
                        // OxId points the update at the remote user, and CustomerCode carries the
                        // local ExternalID. No other field is filled here.
                        plugUserEntity.OxId = user.ValnetiaId;
                        plugUserEntity.CustomerCode = user.ExternalID;
                        _dataToDisplay = user.Email + " " + user.FirstName + " " + user.LastName;

                        #region Request Webservice

                        if (BackgroundWorker != null)
                        {
                            // Cancellation is checked before the request, so the current user is
                            // not sent.
                            if (BackgroundWorker.CancellationPending)
                            {
                                var errorResult = new ResultService(CommonResultStatusHandler.StatusCode.Error,
                                    SR.TaskCanceled);

                                out_ResultService.Add(errorResult);

                                return false;
                            }

                            BackgroundWorker.ReportProgress(progressCount++);
                        }

                        startDateTime = DateTime.Now;
                        var resultService = proxyUserService.UserUpdate(OxSecurityPrincipal.Principal.Identity, plugUserEntity);
                        endDateTime = DateTime.Now;
                        _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                        #endregion

                        #region Test / Processing result webservice

                        // Impossible de joindre le service
                        if (resultService.StatusCode == CommonResultStatusHandler.StatusCode.DataServiceUnavailable)
                        {
                            // An unreachable data service stops at once. Users updated earlier
                            // stay updated, and the counter keeps their count.
                            out_ResultService.Add(resultService);
                            return false;
                        }

                        if (ResultServiceHelper.IsMaintenanceOrErrorMode(resultService))
                        {
                            out_ResultService.Add(resultService);
                            // The ServiceMaintenance and UnreachableService sub-codes let the loop
                            // go on after the result is reported. Any other maintenance or error
                            // result stops the run.
                            if (resultService.StatusSubCode != CommonResultSubStatusHandler.SubStatusCode.ServiceMaintenance &&
                                resultService.StatusSubCode != CommonResultSubStatusHandler.SubStatusCode.UnreachableService)
                                return false;
                        }

                        // Also counts users whose request came back with a tolerated maintenance
                        // or unreachable result.
                        _uploadedUserCustomerCodesCount++;

                        #endregion
                    }
                }
            }

            return true;
        }

        #endregion

        #region User Error

        /// <summary>
        /// Decides what a failure means for a run. With continueOnError false it only returns
        /// false, so callers stop. With it true, it deletes the local user whose ID column matches
        /// id and returns true, unless that delete reports an error; the error is then added to
        /// resultsService and false is returned.
        /// </summary>
        public bool UserErrorContinuation(bool continueOnError, UserCRUDService service, int? id, IList<IResult> resultsService)
        {
            if (continueOnError)
            {
                var deleteResult = DeleteUserWithId(service, id);

                if (deleteResult.IsError)
                {
                    resultsService.Add(deleteResult);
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
        /// Deletes the first local user whose ValnetiaID matches. If no user matches, it returns an
        /// empty OK result.
        /// </summary>
        private IDataResult<int> DeleteUser(UserCRUDService userService, int? valnetiaID)
        {
            // Matches on the remote shop id, whereas DeleteUserWithId matches on the local ID.
            var criteria = new ITCEqualExpression("ValnetiaID", valnetiaID);
            var datasUser = userService.Select(OxSecurityPrincipal.Principal.Identity, criteria);

            if (CollectionUtils.IsElementListe(datasUser))
            {
                // Only the first match is deleted, and the helper works through the passed
                // service.
                var dataResult = InnerUserHelper.DeleteUser(OxSecurityPrincipal.Principal.Identity, datasUser[0], userService);
                return dataResult;
            }
            else return ResultServiceHelper.NewDataResultEmptyOk<int>();
        }

        /// <summary>
        /// Deletes the local user whose ID column equals dataplugId, the key that
        /// UserErrorContinuation passes. With no match it returns an empty OK result, which callers
        /// count as success.
        /// </summary>
        private IDataResult<int> DeleteUserWithId(UserCRUDService userService, int? dataplugId)
        {
            var criteria = new ITCEqualExpression("ID", dataplugId);
            var datasUser = userService.Select(OxSecurityPrincipal.Principal.Identity, criteria);

            if (CollectionUtils.IsElementListe(datasUser))
            {
                var dataResult = InnerUserHelper.DeleteUser(OxSecurityPrincipal.Principal.Identity, datasUser[0], userService);
                return dataResult;
            }
            else return ResultServiceHelper.NewDataResultEmptyOk<int>();
        }

        #endregion

        #region Upload Customer Address

        /// <summary>
        /// Uploads pending shipping addresses. It selects rows that are not yet uploaded and belong
        /// to a user, plus rows flagged ToDelete. For each, it loads the owning user, then either
        /// deletes the address or sends it to the shop and stamps it with the returned id. Unlike
        /// UploadUsers, it does not check the data plug state first. Validation and request
        /// failures are reported and the loop moves on; a failed user lookup, a failed delete, a
        /// failed tag the continuation refuses, or cancellation stops it.
        /// </summary>
        public bool UploadCustomerAddresses(IOxBackgroundWorker BackgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {
            // Reset on each run. _deletedShippingAdressCount is not reset here.
            _uploadedUserAddressesCount = 0;

            try
            {
                using (var userService = new UserCRUDService())
                using (var userAddressesService = new UserAddressesCRUDService())
                using (var t1 = new ITCNullExpression("Uploaded"))
                using (var t2 = new ITCNotNullExpression("UserID"))
                using (var andJunction = new ITCAndJunction(t1, t2))
                using (var c3 = new ITCEqualExpression("ToDelete", true))
                using (var orJunction = new ITCOrJunction(andJunction, c3))
                {
                    // The criteria read (Uploaded is null AND UserID is not null) OR ToDelete is
                    // true. A flagged row is therefore picked even if it was already uploaded.
                    var datasUserAddress = userAddressesService.Select(OxSecurityPrincipal.Principal.Identity, orJunction);

                    foreach (DataUserAddresses d in datasUserAddress)
                    {
                        // A blank user is built only to carry the ID into SelectUser, whose result
                        // replaces it below.
                        var dataUser = (DataUser)userService.NewDataUser(OxSecurityPrincipal.Principal.Identity);
                        dataUser.Id = d.UserID;
                        var dataResult = userService.SelectUser(dataUser);
                        // A failed owner lookup ends the whole stage, even when continueOnError is
                        // set.
                        if (dataResult.IsError)
                        {
                            out_ResultService.Add(dataResult);
                            return false;
                        }
                        dataUser = dataResult.ExtractData<DataUser>();

                        // Addresses flagged for deletion, or whose owner has no shop id yet
                        // (ValnetiaId 0), are deleted instead of uploaded.
                        if (d.ToDelete || dataUser.ValnetiaId == 0)
                        {
                            var ret = DeleteShippingAddress(d, out_ResultService);
                            if (ret == false)
                                return ret;
                            _deletedShippingAdressCount++;
                        }
                        else
                        {
                            using (var entity = UserFactory.NewUserAddressEntity())
                            {
                                // Fills the entity from the local row. OxId then links it to the
                                // owner's shop id, and a non-empty owner email replaces the
                                // entity's email.
                                createUserAddressEntity(d, entity);
                                entity.OxId = dataUser.ValnetiaId;
                                if (!string.IsNullOrEmpty(dataUser.Email))
                                    entity.Email = dataUser.Email;

                                var validationResult = ServiceValidatorHelper.ValidateEntity(entity);
                                if (validationResult.IsError)
                                {
                                    out_ResultService.Add(validationResult);
                                    // The continuation's result is ignored, so the loop moves on.
                                    // With continueOnError on, the owner's local user is deleted.
                                    UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService);
                                }
                                else
                                {
                                    using (var userApplicationService = new ProxyUserApplicationService())
                                    {
                                        _dataToDisplay = entity.Email + " " + entity.AddressLabel;

                                        // Stop-on-error mode reports the running step count, with
                                        // the row's type as user state. Continue mode reports the
                                        // UploadingUserShippingAddressCustomer enum value as the
                                        // progress number.
                                        if (BackgroundWorker != null && continueOnError == false)
                                            BackgroundWorker.ReportProgress(progressCount++, d.GetType());
                                        else if (BackgroundWorker != null & continueOnError == true)
                                            BackgroundWorker.ReportProgress((int)DataPlugUploadResult.UploadingUserShippingAddressCustomer);

                                        #region Request webservice

                                        startDateTime = DateTime.Now;
                                        var serviceResult = userApplicationService.UserUpdateAdditionalShippingAddress(OxSecurityPrincipal.Principal.Identity, entity);
                                        endDateTime = DateTime.Now;
                                        _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                        #endregion

                                        #region Test / Processing result webservice

                                        // Both an IsError result and a maintenance or error mode
                                        // count as failure. As with validation, the loop then
                                        // continues.
                                        if (serviceResult.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(serviceResult))
                                        {
                                            out_ResultService.Add(serviceResult);
                                            UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService);
                                        }
                                        else
                                        {
                                            userAddressesService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                            #region Tag Upload User shipping address

                                            // Stamping Uploaded takes the row out of the next
                                            // selection, unless it is also flagged ToDelete.
                                            // ValnetiaId keeps the id the shop returned.
                                            d.Uploaded = DateTime.Now;
                                            d.ValnetiaId = serviceResult.Data;

                                            var serviceDataResult = userAddressesService.Update(d);
                                            if (serviceDataResult != null && serviceDataResult.IsError)
                                            {
                                                out_ResultService.Add(serviceDataResult);

                                                userAddressesService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                                if (UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService) == false)
                                                {
                                                    return false;
                                                }
                                            }
                                            // Counts the address even when its tag update failed
                                            // but the continuation allowed the run to go on.
                                            _uploadedUserAddressesCount++;

                                            if (BackgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(
                                                    SR.CustomerShippingAddresses + " " + "{0}/{1}".Format(_uploadedUserAddressesCount, _userAddressesCount));

                                            // Closes the session opened before tagging. On the
                                            // abort-and-continue path, it still runs after
                                            // AbortSession.
                                            userAddressesService.EndSession(OxSecurityPrincipal.Principal.Identity);

                                            #endregion
                                        }

                                        #endregion
                                    }
                                }
                            }
                        }

                        // Cancellation is checked after each address, whichever branch that
                        // address took.
                        if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
                        {
                            var errorResult = new ResultService(CommonResultStatusHandler.StatusCode.Error,
                                SR.TaskCanceled);

                            out_ResultService.Add(errorResult);

                            return false;
                        }

                    }
                }
            }
            finally
            {
                // Adds the address summary for scheduled runs on every exit path, including early
                // returns.
                if (_scheduler)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedUserAddresses()));
            }

            return true;
        }
        #endregion
    }
}
