/*
 * Sends locally stored tax data to a remote advanced-tax service in five passes: product tax
 * classes, user tax classes, tax rates, tax rules, then the account's tax engine settings. Each of
 * the first four passes selects its items with a null test on Uploaded. For each item it sends the
 * item, writes the returned remote id into ValnetiaId, stamps Uploaded and saves the item inside a
 * CRUD session. The order matters because a rule carries the remote ids of classes and rates, and
 * those ids are only known once the earlier passes have stored them. Timing, progress and per-kind
 * counters live in fields of the partial class that the passes share.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;

using Ox.CommonCRUDServices.Contracts;

using Ox.CRUDServices.Contracts;

using IxdeNia.Sys.ComposantModel;

using IxdeNia.Sys.ITCData.Data.Expression;

using IxdeNia.Sys.Utils;

using Ox.ProxyApplicationServices.Services;

using Ox.InternalConstants.Enum;

using Ox.Sys;
using Ox.Sys.OxComponentModel;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

using Ox.Sys.OxServices.Helpers;

using Ox.Sys.OxSecurity.OxPrincipal;

using Ox.Sys.OxServices.Data;

using Ox.Sys.OxServices.Entity;

using Ox.WinApplicationServices.Helpers;

using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using static Ox.CommonApplicationServices.EntityFactories;

#endregion

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : OxObject
    {
        /// <summary>
        /// Returns true only when all five passes run to the end. It returns false on the first
        /// remote error, the first failed local save, or a cancellation seen after an item, and the
        /// cause is added to out_ResultService. Rules skipped for a missing link add only a warning
        /// and do not stop the run. Exceptions are not caught and leave the method, but the finally
        /// block still runs.
        /// </summary>
        public bool UploadTaxes(IDataAccount dataAccount, IOxBackgroundWorker backgroundWorker,
                              IList<IResult> out_ResultService)
        {
            // Resets the four success counters so that the "done/total" progress text and the
            // final summary count only this run. The totals they are shown against
            // (_productTaxClassCount and the others) are read here but not set by this method.
            _uploadProductTaxClassCount = _uploadUserTaxClassCount = _uploadTaxRatesCount = _uploadTaxRulesCount = 0;
            try
            {
                // A single proxy carries all remote calls. Its AppId is changed per item in most
                // passes, so whatever value it holds is whatever the last pass left behind.
                using (var proxyAdvancedTaxApplicationService = new ProxyAdvancedTaxApplicationService())
                {
                    // These three CRUD services and the account service stay open for the whole
                    // method. The rule pass looks up classes and rates through them, and the
                    // engine-settings pass updates the account through them. The rule CRUD service
                    // is opened separately, only around its own pass.
                    using (var userTaxClassesCRUDService = new UserTaxClassesCRUDService())
                    using (var taxRatesCRUDService = new TaxRatesCRUDService())
                    using (var productTaxClassesCRUDService = new ProductTaxClassesCRUDService())
                    using (var accountCRUDService = new AccountCRUDService())
                    {
                        #region Upload Product Tax Class

                        // A new null expression on Uploaded is built and disposed for each pass.
                        // Items stamped in one run are not meant to match the same filter on the
                        // next run.
                        using (var nullExpression = new ITCNullExpression("Uploaded"))
                        {
                            // Selects with the current principal's identity and no extra
                            // arguments. Only items whose Uploaded field meets the null filter
                            // come back.
                            var productTaxClassCollection = productTaxClassesCRUDService.Select
                                (OxSecurityPrincipal.Principal.Identity, nullExpression, null, null);

                            // An empty or null selection skips the whole pass, and the method goes
                            // on to the next kind of item.
                            if (CollectionUtils.IsElementListe(productTaxClassCollection))
                            {
                                foreach (var itemToUpload in productTaxClassCollection)
                                {
                                    // Records a label for the item being worked on. This method
                                    // only writes _dataToDisplay and never reads it.
                                    _dataToDisplay =
                                        string.Format
                                            (Resources.SR.ProductTaxClassToDisplay,
                                             itemToUpload.Name);

                                    // With a background worker, progress is reported as a running
                                    // count. Without one, the count-of-total message near the end
                                    // of the item is used instead.
                                    if (backgroundWorker != null)
                                    {
                                        // progressCount is shared by every pass and only goes up.
                                        // The worker therefore sees one rising number across
                                        // classes, rates and rules, not a count that restarts per
                                        // pass.
                                        backgroundWorker.ReportProgress(progressCount++);
                                    }

                                    // The parameter entity is created and disposed per item, so
                                    // nothing sent for one class leaks into the next. Product
                                    // classes, unlike the other kinds, are sent without setting
                                    // AppId on the proxy first.
                                    using (var iDataMethodEntityParameters = AdvancedTaxFactory.NewTaxClassEntity())
                                    {
                                        // A ValnetiaId of zero or unset is sent as is. The remote
                                        // id that comes back replaces it further down, so an
                                        // update and a first upload use the same call.
                                        iDataMethodEntityParameters.OxId = itemToUpload.ValnetiaId;
                                        iDataMethodEntityParameters.Name = itemToUpload.Name;

                                        // Only the remote call is timed. Local selects and saves
                                        // are not part of _uploadTime.
                                        startDateTime = DateTime.Now;
                                        var result =
                                            proxyAdvancedTaxApplicationService.TaxClassProduct_Update
                                                (OxSecurityPrincipal.Principal.Identity, iDataMethodEntityParameters);
                                        endDateTime = DateTime.Now;
                                        // Adds the seconds spent in this call to a running total.
                                        // For example, a call starting at 10:00:01.2 and ending at
                                        // 10:00:03.7 adds 2.5.
                                        _uploadTime += (endDateTime - startDateTime).TotalSeconds;

                                        // A result whose StatusSubCode is 1001 is let through even
                                        // when it reports maintenance or error. Its Data is then
                                        // stored as the remote id like a normal success. Any other
                                        // maintenance or error result ends the method before the
                                        // item is marked as uploaded.
                                        if
                                            (result.StatusSubCode != 1001 &&
                                             ResultServiceHelper.IsMaintenanceOrErrorMode
                                                 (result))
                                        {
                                            out_ResultService.Add(result);
                                            return false;
                                        }

                                        // The local session is opened only after the remote call
                                        // has succeeded. A remote failure therefore never leaves a
                                        // session open.
                                        productTaxClassesCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                        // Stores the id returned by the service. Rules later in
                                        // this same run read it back from the database to link to
                                        // this class.
                                        itemToUpload.ValnetiaId = result.Data;
                                        itemToUpload.Uploaded = DateTime.Now;
                                        // A null result from Update is treated as success. Only a
                                        // non-null result with IsError set stops the run.
                                        var resultUpdate = productTaxClassesCRUDService.Update(itemToUpload);

                                        if (resultUpdate != null && resultUpdate.IsError == true)
                                        {
                                            out_ResultService.Add(resultUpdate);

                                            // Aborts the session so that the ValnetiaId and
                                            // Uploaded values set above are not kept. The item was
                                            // already sent remotely, though, so it is selected and
                                            // sent again on the next run.
                                            productTaxClassesCRUDService.AbortSession(OxSecurityPrincipal.Principal.
                                                                                          Identity);
                                            return false;
                                        }

                                        // Closes the session that saved this item. Each item gets
                                        // its own session, so an error on a later item does not
                                        // undo earlier ones.
                                        productTaxClassesCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                        // Counts only items that were both sent and saved locally.
                                        // This count feeds the "done/total" text and the summary
                                        // built in the finally block.
                                        _uploadProductTaxClassCount++;
                                        // This progress path is used only when there is no
                                        // background worker, a view events service exists and
                                        // _DisplayRunningTasks is set. With 3 of 12 classes done
                                        // it shows the TaxClasses label, then "3/12".
                                        if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null &&
                                            _DisplayRunningTasks)
                                            InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress
                                                (Resources.SR.TaxClasses + " " + _uploadProductTaxClassCount +
                                                 "/" + _productTaxClassCount);
                                    }

                                    // Cancellation is checked only after an item is fully handled,
                                    // so the item in progress is always finished and saved before
                                    // the method stops. The check does not run for an item that
                                    // already returned false above.
                                    if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                    {
                                        // The cancellation result is added like any other failure,
                                        // and false is returned. Items not yet reached stay
                                        // selectable for the next run.
                                        var resultService = new ResultService(cst_RemoteURLength,
                                                                              Resources.SR.TaskCanceled);
                                        out_ResultService.Add(resultService);

                                        return false;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Upload User Tax Class

                        // Same flow as the product pass, with a progress object added and the
                        // proxy AppId taken from each item.
                        using (var nullExpression = new ITCNullExpression("Uploaded"))
                        {
                            var userTaxClassCollection = userTaxClassesCRUDService.Select
                                (OxSecurityPrincipal.Principal.Identity, nullExpression, null, null);

                            if (CollectionUtils.IsElementListe(userTaxClassCollection))
                            {
                                // progressInfos is disposed when this pass ends, whether the pass
                                // ends normally or by an early return.
                                using (ProgressInfos progressInfos = new ProgressInfos())
                                {

                                    // The maximum is the number of selected items. The step is
                                    // added at the start of each item, so after the third of five
                                    // items the counter reads 3 of 5, even if that item then
                                    // fails.
                                    progressInfos.SetMaxCounter1(userTaxClassCollection.Count);
                                    foreach (var itemToUpload in userTaxClassCollection)
                                    {
                                        progressInfos.CurrentCounter1AddStep(1);
                                        progressInfos.TiltleCounter1 = Resources.SR.UploadingTaxes + " " + itemToUpload.Name;

                                        _dataToDisplay =
                                            string.Format
                                                (Resources.SR.UserTaxClassToDisplay,
                                                 itemToUpload.Name);

                                        if (backgroundWorker != null)
                                        {
                                            backgroundWorker.ReportProgress(progressCount++);
                                        }

                                        #region Mise à jour du contexte d'application

                                        // Each user class sets the proxy AppId from its own AppID,
                                        // read through the IMiroVanPlugIn interface. An item that
                                        // does not implement that interface throws
                                        // InvalidCastException here.
                                        proxyAdvancedTaxApplicationService.AppId = ((Ox.WinCRUDServices.Interfaces.IMiroVanPlugIn)itemToUpload).AppID;

                                        #endregion

                                        using (var iDataMethodEntityParameters = AdvancedTaxFactory.NewTaxClassEntity())
                                        {
                                            // As in the product pass, the stored ValnetiaId,
                                            // possibly 0, is sent as it is, and the returned id
                                            // replaces it.
                                            iDataMethodEntityParameters.OxId = itemToUpload.ValnetiaId;
                                            iDataMethodEntityParameters.Name = itemToUpload.Name;

                                            startDateTime = DateTime.Now;
                                            var result =
                                                proxyAdvancedTaxApplicationService.TaxClassUser_Update
                                                    (OxSecurityPrincipal.Principal.Identity, iDataMethodEntityParameters);
                                            endDateTime = DateTime.Now;
                                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                            // Same rule as the product pass: a 1001 sub-code is
                                            // not treated as a stop, and any other maintenance or
                                            // error result returns false.
                                            if
                                                (result.StatusSubCode != 1001 &&
                                                 ResultServiceHelper.IsMaintenanceOrErrorMode
                                                     (result))
                                            {
                                                out_ResultService.Add(result);
                                                return false;
                                            }

                                            // The session brackets only the local save, never the
                                            // remote call.
                                            userTaxClassesCRUDService.StartSession
                                                (OxSecurityPrincipal.Principal.Identity);

                                            // Rules uploaded later in this run read this id
                                            // through userTaxClassesCRUDService to build their
                                            // links.
                                            itemToUpload.ValnetiaId = result.Data;
                                            itemToUpload.Uploaded = DateTime.Now;

                                            var resultUpdate = userTaxClassesCRUDService.Update(itemToUpload);

                                            if (resultUpdate != null && resultUpdate.IsError == true)
                                            {
                                                out_ResultService.Add(resultUpdate);

                                                userTaxClassesCRUDService.AbortSession
                                                    (OxSecurityPrincipal.Principal.Identity);
                                                return false;
                                            }

                                            userTaxClassesCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                            // The user-class message reuses the TaxClasses label.
                                            // It shows this pass's own count against
                                            // _userTaxClassCount.
                                            _uploadUserTaxClassCount++;

                                            if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null &&
                                                _DisplayRunningTasks)
                                                InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress
                                                    (Resources.SR.TaxClasses + " " + _uploadUserTaxClassCount +
                                                     "/" + _userTaxClassCount);
                                        }


                                        // Checked once per item, after progress has been stepped
                                        // and the item saved.
                                        if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                        {
                                            var resultService = new ResultService(cst_RemoteURLength,
                                                                                  Resources.SR.TaskCanceled);
                                            out_ResultService.Add(resultService);

                                            return false;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Upload Tax Rate

                        // Tax rates follow the same flow, with no 1001 exception. Any maintenance
                        // or error result stops the run.
                        using (var nullExpression = new ITCNullExpression("Uploaded"))
                        {
                            var taxRateCollection = taxRatesCRUDService.Select
                                (OxSecurityPrincipal.Principal.Identity, nullExpression, null, null);

                            if (CollectionUtils.IsElementListe(taxRateCollection))
                            {
                                foreach (var itemToUpload in taxRateCollection)
                                {
                                    _dataToDisplay =
                                        string.Format
                                            (Resources.SR.TaxRateToDisplay,
                                             itemToUpload.Name);

                                    if (backgroundWorker != null)
                                    {
                                        backgroundWorker.ReportProgress(progressCount++);
                                    }

                                    #region Mise à jour du contexte d'application

                                    // The proxy AppId is taken from the rate itself, so rates of
                                    // different applications are sent under their own AppId.
                                    proxyAdvancedTaxApplicationService.AppId = ((Ox.WinCRUDServices.Interfaces.IMiroVanPlugIn)itemToUpload).AppID;

                                    #endregion

                                    // Copies the rate's fields into a fresh rate entity. The local
                                    // Name goes into NameFR.
                                    using (var iDataMethodEntityParameters = AdvancedTaxFactory.NewAdvancedTaxRateEntity())
                                    {
                                        iDataMethodEntityParameters.OxId = itemToUpload.ValnetiaId;
                                        iDataMethodEntityParameters.NameFR = itemToUpload.Name;
                                        iDataMethodEntityParameters.CountryISOCode = itemToUpload.CountryISOCode;
                                        iDataMethodEntityParameters.State = itemToUpload.State;
                                        iDataMethodEntityParameters.TaxRate = itemToUpload.TaxRate;
                                        iDataMethodEntityParameters.ZipCodeFilterMax = itemToUpload.ZipCodeFilterMax;
                                        iDataMethodEntityParameters.ZipCodeFilterMin = itemToUpload.ZipCodeFilterMin;
                                        iDataMethodEntityParameters.ZipCodeFilterRule = itemToUpload.ZipCodeFilterRule;
                                        // A true ZipCodeIsRange selects Range filtering, where the
                                        // Min and Max values apply. False selects Rule filtering,
                                        // where ZipCodeFilterRule applies. All three zip fields
                                        // are sent either way.
                                        iDataMethodEntityParameters.ZipCodeFilterType = itemToUpload.ZipCodeIsRange
                                                                                            ? ZipCodeFilter.Range
                                                                                            : ZipCodeFilter.Rule;
                                        // Converts through Int32, so the local and remote enums
                                        // must share numeric values. A local value of 2 becomes
                                        // the remote member with value 2. The cast does not check
                                        // that such a member exists.
                                        iDataMethodEntityParameters.TaxType =
                                            (InternalConstants.Enum.TaxType) ((Int32) itemToUpload.TaxType);
                                        iDataMethodEntityParameters.GeographicZone =
                                            (GeographicZone) ((Int32) itemToUpload.GeographicZone);
                                        // The remote Code is taken from the local ExternalID.
                                        iDataMethodEntityParameters.Code = (itemToUpload.ExternalID);

                                        startDateTime = DateTime.Now;
                                        var result =
                                            proxyAdvancedTaxApplicationService.TaxRate_Update
                                                (OxSecurityPrincipal.Principal.Identity, iDataMethodEntityParameters);
                                        endDateTime = DateTime.Now;
                                        _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                        // Unlike the class passes, no sub-code is exempt. Any
                                        // maintenance or error result ends the method here.
                                        if
                                            (ResultServiceHelper.IsMaintenanceOrErrorMode
                                                (result))
                                        {
                                            out_ResultService.Add(result);
                                            return false;
                                        }

                                        taxRatesCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                        // Rules link to rates by this id. A rate whose upload
                                        // fails keeps its old id, and that id is what rules in
                                        // this run will see.
                                        itemToUpload.ValnetiaId = result.Data;
                                        itemToUpload.Uploaded = DateTime.Now;

                                        // A null result is treated as a successful save.
                                        var resultUpdate = taxRatesCRUDService.Update(itemToUpload);

                                        if (resultUpdate != null && resultUpdate.IsError == true)
                                        {
                                            out_ResultService.Add(resultUpdate);

                                            taxRatesCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                            return false;
                                        }

                                        taxRatesCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

                                        // Counted only after the local session has closed
                                        // successfully.
                                        _uploadTaxRatesCount++;
                                        if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null &&
                                            _DisplayRunningTasks)
                                            InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress
                                                (Resources.SR.TaxRates + " " + _uploadTaxRatesCount +
                                                 "/" + _taxRatesCount);
                                    }

                                    // Cancellation stops the run after this rate. Rules are then
                                    // not sent in this run.
                                    if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                    {
                                        var resultService = new ResultService(cst_RemoteURLength,
                                                                              Resources.SR.TaskCanceled);
                                        out_ResultService.Add(resultService);

                                        return false;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Upload Tax Rule

                        // The rule CRUD service exists only for this pass and is disposed before
                        // the engine settings are handled.
                        using (var taxRulesCRUDService = new TaxRulesCRUDService())
                        {
                            using (var nullExpression = new ITCNullExpression("Uploaded"))
                            {
                                // Selects rules not yet uploaded. A rule held back for missing
                                // links below is not stamped, so it is selected again on later
                                // runs.
                                IList<IDataTaxRules> taxRuleCollection = taxRulesCRUDService.Select
                                    (OxSecurityPrincipal.Principal.Identity, nullExpression, null, null);

                                if (CollectionUtils.IsElementListe(taxRuleCollection))
                                {
                                    // Each rule is sent only with links to classes and rates that
                                    // already have a remote id.
                                    foreach (IDataTaxRules itemToUpload in taxRuleCollection)
                                    {
                                        _dataToDisplay =
                                            string.Format
                                                (Resources.SR.TaxRuleToDisplay,
                                                 itemToUpload.Name);

                                        if (backgroundWorker != null)
                                        {
                                            backgroundWorker.ReportProgress(progressCount++);
                                        }

                                        #region Mise à jour du contexte d'application

                                        // As with rates, the AppId comes from the rule itself and
                                        // stays set on the proxy after this pass.
                                        proxyAdvancedTaxApplicationService.AppId = ((Ox.WinCRUDServices.Interfaces.IMiroVanPlugIn)itemToUpload).AppID;

                                        #endregion

                                        // A fresh rule entity per rule starts with empty link
                                        // lists. The Add calls below fill them.
                                        using (var iDataMethodEntityParameters = AdvancedTaxFactory.NewTaxRuleEntity())
                                        {
                                            iDataMethodEntityParameters.OxId = itemToUpload.ValnetiaId;
                                            iDataMethodEntityParameters.Name = itemToUpload.Name;
                                            iDataMethodEntityParameters.Priority = itemToUpload.Priority;

                                            // ProductTaxClasses is a text field of ids. A null,
                                            // empty or blank value adds no links, and that trips
                                            // the product-class warning below.
                                            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(itemToUpload.ProductTaxClasses))
                                            {
                                                // Each match of _Regex yields one local id in group
                                                // 1.
                                                MatchCollection matches = _Regex.Matches(itemToUpload.ProductTaxClasses);
                                                foreach (Match match in matches)
                                                {
                                                    // If group 1 is not an integer in Int32 range,
                                                    // Convert.ToInt32 throws. The exception leaves the
                                                    // method, with the finally block still run.
                                                    int id = Convert.ToInt32(match.Groups[1].Value);
                                                    using (
                                                        ITCEqualExpression selectCritereProductTaxClass =
                                                            new ITCEqualExpression("ID", id))
                                                    {
                                                        // Looks up the class by its local ID. No match adds
                                                        // nothing. Every row returned is considered.
                                                        var productTaxClass =
                                                            productTaxClassesCRUDService.Select
                                                                (OxSecurityPrincipal.Principal.Identity,
                                                                 selectCritereProductTaxClass, null, null);
                                                        // An id listed twice in the text is looked up twice
                                                        // and passed to AddProductTaxClassOxId twice.
                                                        foreach (IDataProductTaxClasses productTaxClassValue in
                                                            productTaxClass)
                                                        {
                                                            using (ITaxClassOxIdEntity entityProductTaxClass = new TaxClassOxIdEntity())
                                                            {
                                                                entityProductTaxClass.OxId = productTaxClassValue.ValnetiaId;
                                                                // Skips classes with no remote id yet, and classes
                                                                // listed in the exclude text. The bracketed form
                                                                // makes the match exact: for id 7, "[7]" is
                                                                // searched, so an exclude text of "[70]" does not
                                                                // exclude it.
                                                                if (entityProductTaxClass.OxId != 0 &&
                                                                    (itemToUpload.ProductTaxClassesToExclude == null || !STRUtils.Contains(itemToUpload.ProductTaxClassesToExclude,
                                                                            STRUtils.Format("[{0}]", productTaxClassValue.Id))))
                                                                {
                                                                    // Adds the remote id, not the local one, because the
                                                                    // remote service only knows its own ids.
                                                                    iDataMethodEntityParameters.AddProductTaxClassOxId(entityProductTaxClass);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // User classes are linked the same way as product
                                            // classes, with the same exclude rule on the "[id]"
                                            // form.
                                            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(itemToUpload.UserTaxClasses))
                                            {
                                                MatchCollection matches = _Regex.Matches(itemToUpload.UserTaxClasses);
                                                foreach (Match match in matches)
                                                {
                                                    int id = Convert.ToInt32(match.Groups[1].Value);
                                                    using (
                                                        ITCEqualExpression selectCritereUserTaxClass =
                                                            new ITCEqualExpression("ID", id))
                                                    {
                                                        var userTaxClass =
                                                            userTaxClassesCRUDService.Select
                                                                (OxSecurityPrincipal.Principal.Identity,
                                                                 selectCritereUserTaxClass, null, null);
                                                        foreach (IDataUserTaxClasses userTaxClassValue in userTaxClass)
                                                        {
                                                            using (var entityUserTaxClass = new TaxClassOxIdEntity())
                                                            {
                                                                entityUserTaxClass.OxId = userTaxClassValue.ValnetiaId;
                                                                
                                                                // A user class whose upload failed or never happened
                                                                // still has ValnetiaId 0 and is left out of the
                                                                // rule.
                                                                if (entityUserTaxClass.OxId != 0 &&
                                                                    (itemToUpload.UserTaxClassesToExclude == null || !STRUtils.Contains(itemToUpload.UserTaxClassesToExclude,
                                                                            STRUtils.Format("[{0}]", userTaxClassValue.Id))))
                                                                {
                                                                    iDataMethodEntityParameters.AddUserTaxClassOxId(entityUserTaxClass);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Tax rates are linked the same way, checked against
                                            // TaxRatesToExclude.
                                            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(itemToUpload.TaxRates))
                                            {
                                                MatchCollection matches = _Regex.Matches(itemToUpload.TaxRates);
                                                foreach (Match match in matches)
                                                {
                                                    int id = Convert.ToInt32(match.Groups[1].Value);
                                                    using (
                                                        ITCEqualExpression selectCritereTaxRate =
                                                            new ITCEqualExpression("ID", id))
                                                    {
                                                        var taxRate = taxRatesCRUDService.Select
                                                            (OxSecurityPrincipal.Principal.Identity, selectCritereTaxRate,
                                                             null, null);
                                                        foreach (IDataTaxRatesV2 taxRateValue in taxRate)
                                                        {
                                                            using (var entityTaxClass = new TaxRateOxIdEntity())
                                                            {
                                                                entityTaxClass.OxId = taxRateValue.ValnetiaId;
                                                                
                                                                // A rate with remote id 0 or listed as "[id]" in
                                                                // TaxRatesToExclude is not linked.
                                                                if (entityTaxClass.OxId != 0 &&
                                                                    (itemToUpload.TaxRatesToExclude == null || !STRUtils.Contains
                                                                         (itemToUpload.TaxRatesToExclude, STRUtils.Format("[{0}]", taxRateValue.Id))))
                                                                {
                                                                    iDataMethodEntityParameters.AddTaxRateOxId(entityTaxClass);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // A rule needs at least one link of each kind. Only
                                            // the first missing kind, checked in product, user,
                                            // rate order, is reported as a warning. The rule is
                                            // not sent and not stamped, and the loop goes on to
                                            // the next rule.
                                            if (iDataMethodEntityParameters.ProductTaxClasses.Length == 0)
                                            {
                                                out_ResultService.Add(
                                                    ResultServiceHelper.FormatNewWarning(
                                                        STRUtils.Format(Resources.SR.TaxRuleProductTaxClassMustBeIncluded,
                                                                        iDataMethodEntityParameters.Name)));
                                            }
                                            else if (iDataMethodEntityParameters.UserTaxClasses.Length == 0)
                                            {
                                                out_ResultService.Add(
                                                    ResultServiceHelper.FormatNewWarning(
                                                        STRUtils.Format(Resources.SR.TaxRuleUserTaxClassMustBeIncluded,
                                                                        iDataMethodEntityParameters.Name)));
                                            }
                                            else if (iDataMethodEntityParameters.TaxRates.Length == 0)
                                            {
                                                // Reached only when both class lists have links and
                                                // the rate list is empty.
                                                out_ResultService.Add(
                                                    ResultServiceHelper.FormatNewWarning(
                                                        STRUtils.Format(Resources.SR.TaxRuleTaxRateMustBeIncluded,
                                                                        iDataMethodEntityParameters.Name)));
                                            }
                                            else if (iDataMethodEntityParameters.ProductTaxClasses.Length > 0 &&
                                                iDataMethodEntityParameters.UserTaxClasses.Length > 0 &&
                                                iDataMethodEntityParameters.TaxRates.Length > 0)
                                            {
                                                // The rule is only sent once all three lists are
                                                // non-empty. The condition on the branch above is
                                                // then always true.
                                                startDateTime = DateTime.Now;
                                                var result =
                                                    proxyAdvancedTaxApplicationService.TaxRule_Update
                                                        (OxSecurityPrincipal.Principal.Identity, iDataMethodEntityParameters);
                                                endDateTime = DateTime.Now;
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                                // As with rates, any maintenance or error result
                                                // stops the run before the rule is stamped.
                                                if
                                                    (ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                                                {
                                                    out_ResultService.Add(result);
                                                    return false;
                                                }

                                                // Session handling matches the other passes: it
                                                // opens after a remote success, is aborted on a save
                                                // error and ends after a save.
                                                taxRulesCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);

                                                // Stores the remote rule id, so a later change to
                                                // this rule is sent against that id.
                                                itemToUpload.ValnetiaId = result.Data;
                                                itemToUpload.Uploaded = DateTime.Now;

                                                var resultUpdate = taxRulesCRUDService.Update(itemToUpload);

                                                if (resultUpdate != null && resultUpdate.IsError == true)
                                                {
                                                    out_ResultService.Add(resultUpdate);

                                                    taxRulesCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                    return false;
                                                }

                                                // Closes the session before the counter is raised,
                                                // so only saved rules are counted.
                                                taxRulesCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

                                                _uploadTaxRulesCount++;
                                                if (backgroundWorker == null &&
                                                    InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress
                                                        (Resources.SR.TaxRules + " " + _uploadTaxRulesCount +
                                                         "/" + _taxRulesCount);
                                            }
                                        }

                                        // Also reached for rules that were only warned about, so
                                        // cancellation can stop the run after a skipped rule.
                                        if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                        {
                                            var resultService = new ResultService(cst_RemoteURLength,
                                                                                  Resources.SR.TaskCanceled);
                                            out_ResultService.Add(resultService);

                                            return false;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Upload Tax Engine Setting

                        // Engine settings are sent only when the account is flagged. The flag is
                        // cleared only after a successful send.
                        if (dataAccount.TaxEngineSettingsNeedsToUpload)
                        {
                            // Replaces the AppId left on the proxy by the last rule with a fixed
                            // value for the settings call.
                            proxyAdvancedTaxApplicationService.AppId = "YOUR_TAX_SETTINGS_APP_ID";


                            using (var iDataMethodEntityParameters = AdvancedTaxFactory.NewTaxEngineModeEntity())
                            {
                                // Converts through Int32, so the account's TaxEngineVersion must
                                // share numeric values with TaxEngineMode.
                                iDataMethodEntityParameters.EngineMode = (TaxEngineMode) ((Int32) dataAccount.TaxEngineVersion);
                                // An account setting of 0 skips the lookup, and the entity keeps
                                // whatever default OxId it was created with.
                                iDataMethodEntityParameters.CountryISOCodeHoldingSite = dataAccount.CountryHoldingSite;

                                // Each default user class is looked up only when its own account
                                // setting is not 0.
                                if (dataAccount.DefaultUEUserTaxClass != 0)
                                {
                                    using (
                                        ITCEqualExpression expression = new ITCEqualExpression("ID",
                                                                                                dataAccount.
                                                                                                    DefaultUEUserTaxClass))
                                    {
                                        IList<IDataUserTaxClasses> collectionItem =
                                            userTaxClassesCRUDService.Select(OxSecurityPrincipal.Principal.Identity,
                                                                             expression, null, null);

                                        if (CollectionUtils.IsElementListe(collectionItem))
                                        {
                                            // Only the first match is used. If the class was never
                                            // uploaded, its ValnetiaId, possibly 0, is sent as it
                                            // is.
                                            iDataMethodEntityParameters.DefaultEUUserTaxClass.OxId =
                                                collectionItem[0].ValnetiaId;
                                        }
                                    }
                                }

                                // Handled the same way as the EU default class. Only the first
                                // matching row's ValnetiaId is used.
                                if (dataAccount.DefaultUserTaxClass != 0)
                                {
                                    using (
                                        ITCEqualExpression expression = new ITCEqualExpression("ID",
                                                                                                dataAccount.
                                                                                                    DefaultUserTaxClass))
                                    {
                                        IList<IDataUserTaxClasses> collectionItem =
                                            userTaxClassesCRUDService.Select(OxSecurityPrincipal.Principal.Identity,
                                                                             expression, null, null);

                                        if (CollectionUtils.IsElementListe(collectionItem))
                                        {
                                            iDataMethodEntityParameters.DefaultUserTaxClass.OxId =
                                                collectionItem[0].ValnetiaId;
                                        }
                                    }
                                }

                                // The default tax rate does not send a rate id. It supplies the
                                // default user location taken from that rate.
                                if (dataAccount.DefaultTaxRate != 0)
                                {
                                    using (
                                        ITCEqualExpression expression = new ITCEqualExpression("ID",
                                                                                                dataAccount.DefaultTaxRate))
                                    {
                                        IList<IDataTaxRatesV2> collectionItem = taxRatesCRUDService.Select
                                            (OxSecurityPrincipal.Principal.Identity, expression, null, null);

                                        if (CollectionUtils.IsElementListe(collectionItem))
                                        {
                                            // Only the first matching rate is used.
                                            iDataMethodEntityParameters.DefaultUserState = collectionItem[0].State;
                                            // The rate's ZipCodeFilterRule is sent as the default
                                            // zip code, whether the rate filters by rule or by
                                            // range.
                                            iDataMethodEntityParameters.DefaultUserZipCode =
                                                collectionItem[0].ZipCodeFilterRule;
                                            iDataMethodEntityParameters.DefaultUserCountryISOCode =
                                                collectionItem[0].CountryISOCode;
                                        }
                                    }
                                }

                                // Timed like the other remote calls and added to the same
                                // _uploadTime total.
                                startDateTime = DateTime.Now;
                                var result =
                                    proxyAdvancedTaxApplicationService.TaxEngineMode_Update
                                        (OxSecurityPrincipal.Principal.Identity, iDataMethodEntityParameters);
                                endDateTime = DateTime.Now;
                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                // A maintenance or error result returns false with the flag still
                                // set, so the settings are sent again on a later run.
                                if
                                    (ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                                {
                                    out_ResultService.Add(result);
                                    return false;
                                }

                                // The flag is cleared on the in-memory account before saving, so a
                                // failed save below leaves the object cleared but the stored row
                                // unchanged.
                                dataAccount.TaxEngineSettingsNeedsToUpload = false;
                                // Unlike the other passes, this save has no session around it.
                                var resultUpdate = accountCRUDService.Update(dataAccount);
                                // Here the result is not checked for null before IsError is read.
                                if (resultUpdate.IsError == true)
                                {
                                    out_ResultService.Add(resultUpdate);
                                    return false;
                                }
                            }
                        }

                        #endregion
                    }
                }
            }
            finally
            {
                // Runs on every exit, including early false returns and exceptions. In scheduler
                // mode an OK summary from FormatResultTaxes is added, so out_ResultService can
                // hold both a failure and this summary.
                if (_scheduler) out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultTaxes()));
            }
            // Reached only when no pass returned early. Warnings added for skipped rules do not
            // change the result.
            return true;
        }
    }
}
