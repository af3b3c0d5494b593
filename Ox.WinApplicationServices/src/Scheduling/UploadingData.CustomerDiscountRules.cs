/*
 * Uploads the current account's customer discount rules to the remote store and removes shipping
 * addresses there and locally. UploadCustomerDiscountRules selects rules that have a user and are
 * either not yet uploaded or inactive. It may first enable stock-id handling remotely, then takes
 * each rule through one of three paths: delete, upload as a per-product custom price, or upload as
 * a product-family rule. createDiscountRuleEntity copies a local rule's fields onto the remote
 * entity that both upload paths send. Remote call time accumulates in _uploadTime through the
 * startDateTime/endDateTime fields, and _dataToDisplay holds the name of the item being worked on.
 */
namespace Ox.WinApplicationServices.Scheduling
{
   #region Usings
   using System;
   using System.Collections.Generic;
   using System.Collections;
   using System.Linq;
   using System.Text.RegularExpressions;

   using IxdeNia.Sys.ITCData.Data;
   using IxdeNia.Sys.Utils;
   using IxdeNia.Sys.ITCData.Data.Expression;
   using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

   using Ox.CommonApplicationServices.Contracts;
   using Ox.CommonApplicationServices.Helper;

   using Ox.WinApplicationServices.Helpers;
   using Ox.WinApplicationServices.Services;

   using Ox.CommonCRUDServices;
   using Ox.CommonCRUDServices.Contracts;

   using Ox.WinCRUDServices;
   using Ox.WinCRUDServices.Services;

   using Ox.Sys;
   using Ox.Sys.OxSecurity.OxPrincipal;
   using Ox.Sys.OxServices;
   using Ox.Sys.OxServices.Helpers;
   using Ox.Sys.OxServices.Data;
   using Ox.Sys.OxServices.Contracts;

   using Ox.ProxyApplicationServices.Services;
   using static Ox.CommonApplicationServices.EntityFactories;

   #endregion

   /// <summary>
   /// Uploading data.
   /// </summary>
   public sealed partial class UploadingData : OxObject
   {
      /// <summary>
      /// Matches a bracketed segment and captures its inner text, which cannot contain ']'; for
      /// "Summer [42]" the capture is "42". In .NET a ']' placed right after '^' is taken literally
      /// inside the class.
      /// </summary>
      private static Regex _Regex = new Regex("\\[([^]]+)\\]");

      /// <summary>
      /// Returns false on the first error that stops the run (account-level stock-id call, user or
      /// product load, a failed delete, a local write-back that UserErrorContinuation does not let
      /// pass) or on cancellation, and true otherwise. Errors, warnings and the scheduler summary
      /// are appended to out_ResultService, which is never cleared here. Validation and upload
      /// failures of a single rule go through UserErrorContinuation with continueOnError.
      /// </summary>
      public bool UploadCustomerDiscountRules(Sys.OxComponentModel.IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
      {
         // At most this many rules are selected per call. Tech mode replaces the cap with its
         // configured value, so a run can leave rules for the next call.
         int recordsToProcess = 100000;
         if (DataApplicationHelper.IsTechMode())
         {
            recordsToProcess = DataApplicationHelper.GetRecordsToProcess();
         }

         // Both counters restart at zero on every call, so the counts and the "n/m" progress text
         // cover only this run.
         _deletedDiscountRuleCount = _uploadCustomerDiscountRuleCount = 0;

         try
         {
            using (AccountCRUDService accountService = new AccountCRUDService())
            {
               // The account is looked up by the signed-in principal's AccountId; it supplies the
               // DiscountRulesUseStockID flag read below.
               using (ITCEqualExpression eqExpr = new ITCEqualExpression("ID", Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity.AccountId))
               {
                  IList<IDataAccount> lstAccount = accountService.Select(eqExpr);
                  // When no account is found, nothing is selected or sent; the method returns true
                  // and the finally block still runs.
                  if (CollectionUtils.IsElementListe(lstAccount))
                  {
                     //Create instance of services.
                     using (ProxyAdminServices adminService = new ProxyAdminServices())
                     using (ProxyDiscountRuleApplicationService discountRuleService = new ProxyDiscountRuleApplicationService())
                     using (ProductCRUDService productService = new ProductCRUDService())
                     using (UserCRUDService userService = new UserCRUDService())
                     using (DiscountRulesCRUDService discountRuleCRUDService = new DiscountRulesCRUDService())
                     using (ITCAndJunction andJunction = new ITCAndJunction())
                     using (ITCNotNullExpression notNullExpr = new ITCNotNullExpression("UserID"))
                     using (ITCOrJunction orJunction = new ITCOrJunction(new ITCAndJunction(new ITCNullExpression("Uploaded"), new ITCNotNullExpression("UserID")), new ITCEqualExpression("Active", false)))
                     {
                        // The final filter is UserID not null AND ((Uploaded null AND UserID not
                        // null) OR Active = false). It selects rules tied to a user that were
                        // never uploaded, plus every inactive rule whether uploaded or not.
                        andJunction.Add(notNullExpr);
                        andJunction.Add(orJunction);
                        // The query is capped at recordsToProcess rows.
                        IList<IDataDiscountRules> customerDiscountRules = discountRuleCRUDService.Select(OxSecurityPrincipal.Principal.Identity, andJunction, null, recordsToProcess);
                        _dataToDisplay = Resources.SR.DiscountRules;

                        // Stock-id handling is enabled once per run, before any rule is sent, and
                        // only when there is at least one rule and the account asks for it. An
                        // error here stops the run before any rule is touched.
                        if (customerDiscountRules.Count > 0 && lstAccount[0].DiscountRulesUseStockID)
                        {
                           startDateTime = DateTime.Now;
                           IDataResult<int> dataResult = adminService.DiscountRuleEnableStockID(OxSecurityPrincipal.Principal.Identity);
                           endDateTime = DateTime.Now;
                           // Only the remote call is timed; the elapsed seconds are added to the
                           // running _uploadTime.
                           _uploadTime += ((endDateTime - startDateTime).TotalSeconds);
                           if (dataResult.IsError)
                           {
                              out_ResultService.Add(dataResult);
                              return false;
                           }
                        }
                        // Rules are handled one at a time in query order; each iteration ends with
                        // the cancellation check below.
                        foreach (DataDiscountRules customerDiscountRule in customerDiscountRules)
                        {
                           // -1 is reported once per rule, before its branch runs, whatever the
                           // outcome.
                           if (backgroundWorker != null)
                              backgroundWorker.ReportProgress(-1);

                           // The rule's user is loaded before the branch is chosen, because its
                           // ValnetiaId decides between delete and upload. An error on this load
                           // stops the whole run.
                           DataUser dataUser = (DataUser)userService.NewDataUser(OxSecurityPrincipal.Principal.Identity);
                           // The filter requires UserID to be set, so .Value does not throw here.
                           dataUser.Id = customerDiscountRule.UserID.Value;
                           var selectDataUserR = userService.SelectUser(dataUser);

                           if (selectDataUserR.IsError)
                           {
                              out_ResultService.Add(selectDataUserR);
                              return false;
                           }

                           // From here dataUser holds the loaded record, so ValnetiaId and AppID
                           // below are the stored values.
                           dataUser = selectDataUserR.ExtractData<DataUser>();

                           // A rule is deleted instead of uploaded when it is inactive or its user
                           // has no store id (ValnetiaId 0). With no store id there is no remote
                           // user the rule could be attached to. A failed delete stops the run.
                           if ((customerDiscountRule.Active == false) || dataUser.ValnetiaId == 0)
                           {
                              // The delete outcome is decided by DeleteDiscountRule; the counter
                              // grows only when it reports success.
                              bool rslt = DeleteDiscountRule(customerDiscountRule, out_ResultService);
                              if (rslt == false)
                                 return rslt;
                              _deletedDiscountRuleCount++;
                           }
                           else if (customerDiscountRule.ProductID.HasValue)
                           {
                              // Product branch: the rule becomes a custom price for one product
                              // and one user. A rule with neither ProductID nor ProductFamily and
                              // still active falls through with no action.
                              using (IDiscountRuleCustomPriceEntity customPriceEntity = DiscountRuleFactory.NewDiscountRuleCustomPriceEntity())
                              {
                                 using (IDiscountRuleEntity discountRuleEntity = DiscountRuleFactory.NewDiscountRuleEntity())
                                 {
                                    // The helper fills discountRuleEntity in place; its return
                                    // value is not needed because the same instance is attached on
                                    // the next line.
                                    this.createDiscountRuleEntity(customerDiscountRule, discountRuleEntity);

                                    customPriceEntity.DiscountRuleEntity = discountRuleEntity;

                                    var productData = (DataProduct)productService.NewDataProduct(OxSecurityPrincipal.Principal.Identity);
                                    productData.Id = customerDiscountRule.ProductID.Value;
                                    // A failed product lookup stops the whole run, while a product
                                    // not yet on the store only produces a warning below.
                                    var productVal = productService.Select(productData);
                                    if (productVal.IsError)
                                    {
                                       out_ResultService.Add(productVal);
                                       return false;
                                    }

                                    // A product not yet on the store (ValnetiaId 0) yields only a
                                    // warning. The rule stays unuploaded and is retried on a later
                                    // run, once the product has been uploaded.
                                    if (productVal.Data.ValnetiaId == 0)
                                    {
                                       // The warning takes ItemSKU straight from the result's
                                       // Data, without ExtractData.
                                       out_ResultService.Add(ResultServiceHelper.NewWarning(STRUtils.Format(Resources.SR.ProductsMustBeUploaded, productVal.Data.ItemSKU)));
                                    }
                                    else
                                    {
                                       productData = productVal.ExtractData<DataProduct>();
                                       //If the product has ben created we upload the discount rule
                                       customPriceEntity.OxId = productData.ValnetiaId;
                                       // The remote entity refers to the product and to the user
                                       // only by their store ids, so both must be nonzero at this
                                       // point.
                                       customPriceEntity.UserIdEntity = UserFactory.NewUserIdEntity();
                                       // Active is copied again after createDiscountRuleEntity; in
                                       // this branch it is always true, as inactive rules were
                                       // sent to the delete branch.
                                       customPriceEntity.DiscountRuleEntity.Active = customerDiscountRule.Active;
                                       customPriceEntity.UserIdEntity.OxId = dataUser.ValnetiaId;
                                       // The remote name gets the store user id appended, so rules
                                       // with the same local name stay distinct per user. Example:
                                       // name "Summer" with user store id 42 becomes "Summer
                                       // [42]". Only the entity is renamed; the local record keeps
                                       // its name.
                                       customPriceEntity.DiscountRuleEntity.Name = customPriceEntity.DiscountRuleEntity.Name + " [" + customPriceEntity.UserIdEntity.OxId.ToString() + "]";

                                       // A rule that fails validation is not sent and no progress
                                       // is reported for it; the loop then goes on to the
                                       // cancellation check whatever UserErrorContinuation
                                       // returns.
                                       var v = ServiceValidatorHelper.ValidateEntity(customPriceEntity);
                                       if (v.IsError)
                                       {
                                          out_ResultService.Add(v);
                                          UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService);
                                       }
                                       else
                                       {
                                          // The proxy is shared by all rules, so AppId is
                                          // overwritten for each one just before its call.
                                          discountRuleService.AppId = dataUser.AppID;
                                          _dataToDisplay = customPriceEntity.DiscountRuleEntity.Name;

                                          startDateTime = DateTime.Now;
                                          IDataResult<int> result = discountRuleService.DiscountRuleCustomPriceUpdate(OxSecurityPrincipal.Principal.Identity, customPriceEntity);
                                          endDateTime = DateTime.Now;
                                          _uploadTime += ((endDateTime - startDateTime).TotalSeconds);

                                          // Without continueOnError each sent rule advances
                                          // progressCount and passes the rule type; with it, the
                                          // fixed value 201 is reported instead. Either way
                                          // progress is reported right after the call, before
                                          // success is checked.
                                          if (backgroundWorker != null && continueOnError == false)
                                             backgroundWorker.ReportProgress(progressCount++, customerDiscountRule.GetType());
                                          else if (backgroundWorker != null && continueOnError == true)
                                             backgroundWorker.ReportProgress(201);

                                          // A result in maintenance or error mode counts as a
                                          // failure even when IsError is false, so the rule is
                                          // neither counted nor stamped as uploaded.
                                          if (result.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                                          {
                                             out_ResultService.Add(result);
                                             UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService);
                                          }
                                          else
                                          {
                                             _uploadCustomerDiscountRuleCount++;
                                             // Text progress goes to the view service only when
                                             // there is no background worker and display is
                                             // switched on; for example, "3/10" after the third
                                             // upload out of a total of ten.
                                             if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && this._DisplayRunningTasks == true)
                                                InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(Resources.SR.DiscountRules + " " + STRUtils.Format("{0}/{1}", _uploadCustomerDiscountRuleCount, _customerDiscountRulesCount));

                                             // The upload time and the store id returned by the
                                             // call are written back in one session. Stamping
                                             // Uploaded removes the rule from the next run's
                                             // filter, and ValnetiaId lets later updates target
                                             // the same remote rule.
                                             discountRuleCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                             customerDiscountRule.Uploaded = DateTime.Now;
                                             customerDiscountRule.ValnetiaId = result.Data;
                                             // Update may return null, which is treated as
                                             // success.
                                             var dataR = discountRuleCRUDService.Update(customerDiscountRule);
                                             if (dataR != null && dataR.IsError)
                                             {
                                                out_ResultService.Add(dataR);
                                                // The session is aborted before
                                                // UserErrorContinuation decides whether the run goes
                                                // on; when it allows continuing, control reaches
                                                // EndSession below.
                                                discountRuleCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                                if (!UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService))
                                                {
                                                   return false;
                                                }
                                             }

                                             discountRuleCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                           else if (!customerDiscountRule.ProductFamily.IsNullOrEmpty())
                           {
                              // Product-family branch: the rule applies to every product in the
                              // named family for one user.
                              using (IDiscountRuleProductFamilyUserEntity entity = DiscountRuleFactory.NewDiscountRuleProductFamilyUserEntity())
                              {
                                 using (IDiscountRuleEntity discountRuleEntity = DiscountRuleFactory.NewDiscountRuleEntity())
                                 {
                                    this.createDiscountRuleEntity(customerDiscountRule, discountRuleEntity);

                                    entity.DiscountRuleEntity = discountRuleEntity;
                                    // The family is sent by name; no product lookup or store-id
                                    // check is made in this branch.
                                    entity.FamilyName = customerDiscountRule.ProductFamily;

                                    entity.UserIdEntity = UserFactory.NewUserIdEntity();
                                    // As in the product branch, only active rules reach this
                                    // point, so Active is true here.
                                    entity.DiscountRuleEntity.Active = customerDiscountRule.Active;

                                    // The user is selected again by the same id. A load error here
                                    // also stops the whole run.
                                    dataUser = (DataUser)userService.NewDataUser(OxSecurityPrincipal.Principal.Identity);
                                    dataUser.Id = customerDiscountRule.UserID.Value;

                                    selectDataUserR = userService.SelectUser(dataUser);
                                    if (selectDataUserR.IsError)
                                    {
                                       out_ResultService.Add(selectDataUserR);
                                       return false;
                                    }

                                    dataUser = selectDataUserR.ExtractData<DataUser>();

                                    // The user's store id is not checked in this branch, but rules
                                    // whose user has store id 0 were already sent to the delete
                                    // branch.
                                    entity.UserIdEntity.OxId = dataUser.ValnetiaId;
                                    // Same "Name [storeUserId]" suffix as the product branch, for
                                    // example "Winter" becoming "Winter [42]".
                                    entity.DiscountRuleEntity.Name = entity.DiscountRuleEntity.Name + " [" + entity.UserIdEntity.OxId.ToString() + "]";

                                    // Validation failure skips the remote call and progress report
                                    // and goes on to the cancellation check.
                                    var v = ServiceValidatorHelper.ValidateEntity(entity);
                                    if (v.IsError)
                                    {
                                       out_ResultService.Add(v);
                                       UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService);
                                    }
                                    else
                                    {
                                       discountRuleService.AppId = dataUser.AppID;
                                       _dataToDisplay = entity.DiscountRuleEntity.Name;

                                       startDateTime = DateTime.Now;
                                       // As in the product branch, AppId is set on the proxy just
                                       // before the call, so the rule goes under its user's application id.
                                       IDataResult<int> result = discountRuleService.DiscountRuleProductFamilyUserUpdate(OxSecurityPrincipal.Principal.Identity, entity);
                                       endDateTime = DateTime.Now;
                                       _uploadTime += ((endDateTime - startDateTime).TotalSeconds);

                                       // Progress is reported the same way as in the product
                                       // branch: progressCount with the rule type, or 201 when
                                       // continueOnError is set.
                                       if (backgroundWorker != null && continueOnError == false)
                                          backgroundWorker.ReportProgress(progressCount++, customerDiscountRule.GetType());
                                       else if (backgroundWorker != null && continueOnError == true)
                                          backgroundWorker.ReportProgress(201);

                                       // Maintenance or error mode counts as failure here too, so
                                       // the rule is left unstamped.
                                       if (result.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                                       {
                                          out_ResultService.Add(result);
                                          UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService);
                                       }
                                       else
                                       {
                                          _uploadCustomerDiscountRuleCount++;
                                          if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && this._DisplayRunningTasks == true)
                                             InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(Resources.SR.DiscountRules + " " + STRUtils.Format("{0}/{1}", _uploadCustomerDiscountRuleCount, _customerDiscountRulesCount));

                                          // Write-back mirrors the product branch: Uploaded and
                                          // the returned store id are saved in one session and
                                          // aborted on error.
                                          discountRuleCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                          customerDiscountRule.Uploaded = DateTime.Now;
                                          customerDiscountRule.ValnetiaId = result.Data;
                                          var dataR = discountRuleCRUDService.Update(customerDiscountRule);
                                          if (dataR != null && dataR.IsError)
                                          {
                                             out_ResultService.Add(dataR);
                                             discountRuleCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);

                                             if (!UserErrorContinuation(continueOnError, userService, dataUser.Id, out_ResultService))
                                             {
                                                return false;
                                             }
                                          }

                                          discountRuleCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                       }
                                    }
                                 }
                              }
                           }

                           // Cancellation is checked only after a rule has been fully handled, so
                           // the current rule is never interrupted. The canceled result uses
                           // cst_RemoteURLength as its code.
                           if (backgroundWorker != null && backgroundWorker.CancellationPending == true)
                           {
                              ResultService result = new ResultService(cst_RemoteURLength, Resources.SR.TaskCanceled);
                              out_ResultService.Add(result);
                              return false;
                           }
                        }
                     }
                  }//if
               }//using
            }//using
         }
         finally
         {
            // Being in finally, the scheduler summary is added on every exit path: normal end,
            // early return false, or an exception, which still propagates afterwards.
            if (_scheduler)
               out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultCustomerDiscountRules()));
         }

         // Reached after all selected rules are handled, or when no account was found.
         return true;
      }
      //======================================================================

      /// <summary>
      /// Creates the discount rule entity.
      /// </summary>
      /// <param name="dataDiscountRule">The data discount rule.</param>
      /// <param name="discountRuleEntity">The customer discount rule entity.</param>
      private IDiscountRuleEntity createDiscountRuleEntity(DataDiscountRules dataDiscountRule, IDiscountRuleEntity discountRuleEntity)
      {
         // ValnetiaId is the rule's store id, passed so the remote side can update an existing
         // rule; a rule that has never been uploaded passes 0.
         discountRuleEntity.OxId = dataDiscountRule.ValnetiaId;
         discountRuleEntity.DiscountCoupon = dataDiscountRule.DiscountCoupon;

         // DiscountType is copied only together with a value. Without a DiscountValue both keep
         // whatever the new entity starts with.
         if (dataDiscountRule.DiscountValue.HasValue)
         {
            discountRuleEntity.DiscountType = (Ox.InternalConstants.Enum.ProductDiscountType)dataDiscountRule.DiscountType;
            discountRuleEntity.DiscountValue = dataDiscountRule.DiscountValue.Value;
         }

         discountRuleEntity.StartDate = dataDiscountRule.DateBegin;
         discountRuleEntity.EndDate = dataDiscountRule.DateEnd;
         // DiscountType and GridDiscountType are cast straight to the enums, so the stored numbers
         // must match the enum values.
         discountRuleEntity.GridDiscountType = (Ox.InternalConstants.Enum.GridDiscountType)dataDiscountRule.GridDiscountType;

         discountRuleEntity.Name = dataDiscountRule.Name;
         discountRuleEntity.Active = dataDiscountRule.Active;

         discountRuleEntity.OriginalDiscount = dataDiscountRule.OriginalDiscount;
         discountRuleEntity.ShowStrikePrice = dataDiscountRule.ShowStrikePrice;
         // The ten grid steps shift by one: local step 0 becomes entity step 1 and local step 9
         // becomes step 10, each with its threshold (DGridLowerStepN) and result
         // (DGridDiscountLSN).
         discountRuleEntity.GridLowerStep1Value = dataDiscountRule.DGridLowerStep0;
         discountRuleEntity.GridLowerStep1Result = dataDiscountRule.DGridDiscountLS0;
         discountRuleEntity.GridLowerStep2Value = dataDiscountRule.DGridLowerStep1;
         discountRuleEntity.GridLowerStep2Result = dataDiscountRule.DGridDiscountLS1;
         discountRuleEntity.GridLowerStep3Value = dataDiscountRule.DGridLowerStep2;
         discountRuleEntity.GridLowerStep3Result = dataDiscountRule.DGridDiscountLS2;
         discountRuleEntity.GridLowerStep4Value = dataDiscountRule.DGridLowerStep3;
         discountRuleEntity.GridLowerStep4Result = dataDiscountRule.DGridDiscountLS3;
         discountRuleEntity.GridLowerStep5Value = dataDiscountRule.DGridLowerStep4;
         discountRuleEntity.GridLowerStep5Result = dataDiscountRule.DGridDiscountLS4;
         discountRuleEntity.GridLowerStep6Value = dataDiscountRule.DGridLowerStep5;
         discountRuleEntity.GridLowerStep6Result = dataDiscountRule.DGridDiscountLS5;
         discountRuleEntity.GridLowerStep7Value = dataDiscountRule.DGridLowerStep6;
         discountRuleEntity.GridLowerStep7Result = dataDiscountRule.DGridDiscountLS6;
         discountRuleEntity.GridLowerStep8Value = dataDiscountRule.DGridLowerStep7;
         discountRuleEntity.GridLowerStep8Result = dataDiscountRule.DGridDiscountLS7;
         discountRuleEntity.GridLowerStep9Value = dataDiscountRule.DGridLowerStep8;
         discountRuleEntity.GridLowerStep9Result = dataDiscountRule.DGridDiscountLS8;
         discountRuleEntity.GridLowerStep10Value = dataDiscountRule.DGridLowerStep9;
         discountRuleEntity.GridLowerStep10Result = dataDiscountRule.DGridDiscountLS9;
         discountRuleEntity.StopProcessingDiscount = dataDiscountRule.StopProcessingDiscount;

         // The same instance that was passed in is returned, already filled.
         return discountRuleEntity;
      }
      //======================================================================

      /// <summary>
      /// Deletes the shipping address.
      /// </summary>
      /// <param name="dataUserAddresses">The data user addresses.</param>
      /// <param name="out_ResultService">The out_ result service.</param>
      /// <returns></returns>
      public bool DeleteShippingAddress(DataUserAddresses dataUserAddresses, IList<IResult> out_ResultService)
      {
         // The address is removed remotely when it has a store id and then from the local table;
         // only a failed local delete returns false.
         using (UserAddressesCRUDService userService = new UserAddressesCRUDService())
         {
            using (ProxyUserApplicationService proxyUserService = new ProxyUserApplicationService())
            {
               using (IUserShippingAddressIdEntity entity = UserFactory.NewUserAddressIdEntity())
               {
                  // The label is shown as the current item for progress display.
                  _dataToDisplay = dataUserAddresses.AddrLabel;

                  entity.OxId = dataUserAddresses.ValnetiaId;

                  bool deleteEntity = true;
                  // An address with store id 0 was never uploaded, so no remote call is made and
                  // only the local row is deleted.
                  if (entity.OxId != 0)
                  {
                     startDateTime = DateTime.Now;
                     IDataResult<int> dataResult = proxyUserService.UserDeleteShippingAddress(OxSecurityPrincipal.Principal.Identity, entity);
                     endDateTime = DateTime.Now;
                     _uploadTime += ((endDateTime - startDateTime).TotalSeconds);

                     // A result with StatusSubCode 1001 never blocks the local delete. Any other
                     // result in error or maintenance mode is recorded and keeps the local row,
                     // and the method still returns true.
                     if (dataResult.StatusSubCode != 1001 && ResultServiceHelper.IsMaintenanceOrErrorMode(dataResult))
                     {
                        out_ResultService.Add(dataResult);
                        deleteEntity = false;
                     }
                  }

                  if (deleteEntity)
                  {
                     // The local delete runs in its own session, aborted on error and ended on
                     // success.
                     userService.StartSession(OxSecurityPrincipal.Principal.Identity);

                     var dataR = userService.Delete(dataUserAddresses);
                     // A null result from Delete counts as success.
                     if (dataR != null && dataR.IsError)
                     {
                        out_ResultService.Add(dataR);
                        userService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                        return false;
                     }

                     userService.EndSession(OxSecurityPrincipal.Principal.Identity);
                  }
               }
            }
         }

         // Reached both when the address was deleted and when a remote failure kept the local row.
         return true;
      }
      //======================================================================
   }
}
