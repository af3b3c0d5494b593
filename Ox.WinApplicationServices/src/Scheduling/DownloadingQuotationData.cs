/*
 * Downloads quotations from a remote service into the local store, together with the users,
 * shipping types and products they refer to. DownloadQuotations creates the helper services in
 * fields. It then either builds a list request from the saved download settings or takes a list
 * the caller supplies, and passes that list through QuotationListCount and
 * DownloadProcessQuotations. DownloadQuotation fetches each quotation's details, skips any already
 * stored locally, adds the rest, and then runs the Import methods. The counters for quotations,
 * downloads and progress, and the last display message, are shared by all these methods. The
 * Import methods use service fields that exist only while DownloadQuotations runs.
 */
#region
using Valnetia.Framework;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ComposantModel;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinApplicationServices.Services;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.Sys.OxSecurity;
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
#endregion

#pragma warning disable 1591

namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// Holds the counters and the message across calls, so one instance follows a single download
    /// run at a time.
    /// </summary>
    public sealed class DownloadingQuotationData : OxObject
	{
        #region
        /// <summary>
        /// Set by DownloadQuotation to the export message of the quotation being added, and read
        /// through DataToDisplay.
        /// </summary>
        private string _dataToDisplay = null;

        /// <summary>
        /// Gets one entry per list request built in DownloadQuotations; that method builds exactly
        /// one request, so the array has length one.
        /// </summary>
        private IDataResult<IQuotationListEntity>[] _quotationListResultArray = null;

        /// <summary>
        /// These service fields are created at the start of DownloadQuotations and freed in its
        /// finally block, so they are null outside that call.
        /// </summary>
        private ProductApplicationService _productApplicationService = null;
        private ProductCRUDService _productCRUDService = null;
        private MappingPaymentMethodApplicationService _mappingPaymentMethodApplicationService = null;
        private MappingTitleApplicationService _mappingTitleApplicationService = null;
        private MappingCountryApplicationService _mappingCountryApplicationService = null;
        private ShippingTypeApplicationService _shippingTypeApplicationService = null;
        private MappingLanguageApplicationService _mappingLanguageApplicationService = null;
        private UserCRUDService _userCRUDService = null;
        private UserApplicationService _userApplicationService = null;
        private OrderSourceTypeApplicationService _orderSourceTypeApplicationService = null;
        #endregion


        /// <summary>
        ///  Recupere le nombre de devis integrables
        /// </summary>
        /// <param name="pListQuotationEntity"></param>
        /// <returns></returns>
        public IDataResult<IQuotationListEntity> QuotationListCount(IOxBackgroundWorker pBackgroundWorker, IQuotationListEntity pListQuotationEntity, bool? pCumulQuotationsCount = null)
        {
            // reset quotations count
            if (pCumulQuotationsCount == null)
                _quotationsCount = 0;

            // Counts remote quotations not yet stored locally. A null pCumulQuotationsCount resets
            // the count first, while any non-null value, false included, adds to the running
            // total.
            using (ProxyQuotationApplicationService proxyQuotationApplicationService = new ProxyQuotationApplicationService())
            {
                try
                {
                    IDataResult<IQuotationListEntity> quotationListEntity = proxyQuotationApplicationService.QuotationGetList(OxSecurityPrincipal.Principal.Identity, pListQuotationEntity);

                    // On error the count is left unchanged and the error result is still returned
                    // to the caller.
                    if (!quotationListEntity.IsError)
                    {
                        // compute quotations count
                        this._quotationsCount += quotationListEntity.Data.QuotationList.Length;

                        using (QuotationCRUDService quotationCRUDService = new QuotationCRUDService())
                        {
                            // Example: the remote list holds 5 ids and 2 of them already match a
                            // local row, so the count goes up by 5 and then down twice, giving 3.
                            foreach (IQuotationIdEntity quotationIdEntity in quotationListEntity.Data.QuotationList)
                            {
                                using (IITCCritere criteriaOrderID = new ITCEqualExpression("ValnetiaID", quotationIdEntity.OxId))
                                {
                                    // already stored locally
                                    IList<IDataOrder> results = quotationCRUDService.Select(OxSecurityPrincipal.Principal.Identity, criteriaOrderID);
                                    // A quotation counts as stored when any local row has its
                                    // remote id in ValnetiaID. The same rule is used by
                                    // DownloadQuotation to skip it.
                                    if (CollectionUtils.IsElementListe(results))
                                    {
                                        // decrement quotations count
                                         this._quotationsCount--;
                                     }   
                                }
                            }
                        }
                    }

                    return quotationListEntity;
                }
                finally
                {
                }
            }
        }

        public IList<IResult> DownloadQuotations(IOxBackgroundWorker pbackgroundWorker, IDataResult<IQuotationListEntity> pQuotationList, bool pDownloadProducts, bool pDownloadUsers, bool pDownloadOrderWithDelayedPayment)
        {
            // A null list means "fetch the list from the saved settings", and a supplied list is
            // processed as it is.
            bool loopThroughQuotationsList = (pQuotationList == null);
            this._productApplicationService = new ProductApplicationService();
            this._productCRUDService = new ProductCRUDService();
            this._mappingPaymentMethodApplicationService = new MappingPaymentMethodApplicationService();
            this._mappingTitleApplicationService = new MappingTitleApplicationService();
            this._mappingCountryApplicationService = new MappingCountryApplicationService();
            this._shippingTypeApplicationService = new ShippingTypeApplicationService();
            this._mappingLanguageApplicationService = new MappingLanguageApplicationService();
            this._userCRUDService = new UserCRUDService();
            this._userApplicationService = new UserApplicationService();
            this._orderSourceTypeApplicationService = new OrderSourceTypeApplicationService();

            try
            {
                if (loopThroughQuotationsList)
                {
                    // Only the settings branch resets the counters; a caller that supplies its own
                    // list resets them through InitProgressCount, InitDownloadedQuotationsCount
                    // and QuotationListCount.
                    this._progressCount = 1;
                    this._quotationsCount = 0;
                    this._downloadedQuotationsCount = 0;

                    // Settings are loaded per account; if loading fails, the helper's default
                    // settings are used instead.
                    IDataResult<SettingDownloadQuotations> result = SettingDownloadQuotations.LoadDownloadSettings(OxSecurityPrincipal.Principal.Identity.AccountId);
                    if (result.IsOk)
                    {
                        this._settingDownloadQuotations = result.ExtractData<SettingDownloadQuotations>();

                        // Both ends of the range start at now, and then the start is moved by the
                        // helper according to IntervalTimeValue, so the range ends at the moment
                        // of the call.
                        this._settingDownloadQuotations.StartRangeDate = this._settingDownloadQuotations.EndRangeDate = DateTime.Now;
                        this._settingDownloadQuotations.StartRangeDate = DownloadQuotationsHelper.ComputeDateTime(this._settingDownloadQuotations.IntervalTimeValue, this._settingDownloadQuotations.StartRangeDate, false);
                    }
                    else this._settingDownloadQuotations = DownloadQuotationsHelper.CreateSettingDownloadQuotations();
                    
                    // Only one list request is added, built from the current settings.
                    IList<QuotationListEntity> quotationListList = new List<QuotationListEntity>();

                        quotationListList.Add(DownloadQuotationsHelper.CreateQuotationList(this._settingDownloadQuotations, true));

                    List<IResult> lOut = new List<IResult>();

                    this._quotationListResultArray = new IDataResult<IQuotationListEntity>[quotationListList.Count];
                    for (int i = 0; i < quotationListList.Count; i++)
                    {
                        // Passing true keeps the running count across requests. The result also
                        // replaces pQuotationList, so it is the list processed on the next line.
                        pQuotationList = this._quotationListResultArray[i] = this.QuotationListCount(pbackgroundWorker, quotationListList[i], true);
                        // No worker is passed here, so this branch reports no progress and checks
                        // no cancellation; progress goes to the view events service instead, when
                        // task display is enabled.
                        IList<IResult> res = this.DownloadProcessQuotations(null, pQuotationList, pDownloadProducts, pDownloadUsers);
                        lOut.AddRange(res);
                        // A list error is appended after whatever processing returned, so its
                        // entry follows those results.
                        if (pQuotationList.IsError)
                        {
                            lOut.Add(pQuotationList);
                        }
                    }
                    
                    // The output of this branch always ends with an OK result carrying the summary
                    // text, even when nothing was downloaded.
                    lOut.Add(ResultServiceHelper.NewResultOK(FormatResult(false)));
                    return lOut;
                }
                else
                {
                    // With a supplied list, the caller's worker is passed through, so progress
                    // reporting and cancellation apply.
                    return this.DownloadProcessQuotations(pbackgroundWorker, pQuotationList, pDownloadProducts, pDownloadUsers);
                }
            }
            finally
            {
                // Frees every service field, whether the download succeeded or threw, so the
                // Import methods cannot be used after this point.
                ClassUtils.FreeAndNull(ref this._productApplicationService);
                ClassUtils.FreeAndNull(ref this._productCRUDService);
                ClassUtils.FreeAndNull(ref this._mappingPaymentMethodApplicationService);
                ClassUtils.FreeAndNull(ref this._mappingTitleApplicationService);
                ClassUtils.FreeAndNull(ref this._mappingCountryApplicationService);
                ClassUtils.FreeAndNull(ref this._shippingTypeApplicationService);
                ClassUtils.FreeAndNull(ref this._mappingLanguageApplicationService);
                ClassUtils.FreeAndNull(ref this._userCRUDService);
                ClassUtils.FreeAndNull(ref this._userApplicationService);
                ClassUtils.FreeAndNull(ref this._orderSourceTypeApplicationService);
                // The quotation view is refreshed only for runs with no worker, for the current
                // application id.
                if (pbackgroundWorker == null && InnerServicesHelper.ViewEventsService != null)
                    InnerServicesHelper.ViewEventsService.RefreshQuotation(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
            }
        }
		
		/// <summary>
		/// Example: with 3 downloaded out of 5 counted, the downloaded-quotations text is formatted
		/// with 3 and 5. With 0 downloaded, the no-downloads text is returned, or null when pNoText
		/// is true.
		/// </summary>
		public string FormatResult(bool pNoText)
		{
            // The total comes from QuotationsCount, so it is the count of quotations not stored
            // locally at the time of listing.
            if (this._downloadedQuotationsCount != 0)
                return STRUtils.Format(SR.DownloadedQuotations, this._downloadedQuotationsCount, this.QuotationsCount);
            else if (!pNoText)
                return STRUtils.Format(SR.NoQuotationsDownloaded);

            return null;
		}

        /// <summary>
        /// Returns the error and cancel results gathered while processing. The list is empty when
        /// everything succeeded.
        /// </summary>
        public IList<IResult> DownloadProcessQuotations(IOxBackgroundWorker pBackgroundWorker, IDataResult<IQuotationListEntity> pQuotationList, bool pDownloadProducts, bool pDownloadUsers)
		{
            List<IResult> out_result = new List<IResult>();

            // A zero count means QuotationListCount found nothing new, so the whole list is
            // skipped without any remote calls.
            if (this._quotationsCount != 0)
            {
                using (QuotationCRUDService quotationCRUDService =
                    new QuotationCRUDService())
                {
                    foreach (IQuotationIdEntity quotationIdEntity in pQuotationList.Data.QuotationList)
                    {
                        // Each id is expected to have a value. Processing stops at the first
                        // false, which DownloadQuotation returns only when the worker has a
                        // cancellation pending.
                        if (!this.DownloadQuotation(pBackgroundWorker, quotationIdEntity.OxId.Value, pDownloadProducts,
                                                    pDownloadUsers, out_result))
                        {
                            break;
                        }
                    }
                }
            }
            return out_result;
		}


        /// <summary>
        /// Errors are appended to pOut_result and true is returned so the loop goes on; false means
        /// only that the run was cancelled.
        /// </summary>
        private bool DownloadQuotation(IOxBackgroundWorker pbackgroundWorker, int pQuotationId, bool pDownloadProducts, bool pDownloadUsers, List<IResult> pOut_result)
        {
            using (ProxyQuotationV2ApplicationService proxyQuotationV2ApplicationService = new ProxyQuotationV2ApplicationService())
            {
                using (QuotationCRUDService quotationCRUDService = new QuotationCRUDService())
                {
                    using (IQuotationV2Entity quotationIdEntity = QuotationFactory.NewQuotationV2Entity())
                    {
                        using (QuotationApplicationService quotationApplicationService = new QuotationApplicationService())
                        {
                            quotationIdEntity.OxId = pQuotationId;
                            // The list carries only ids, so the full quotation, with its lines and
                            // customer email, is fetched here one at a time.
                            IDataResult<IQuotationV2Entity> quotationEntity = proxyQuotationV2ApplicationService.Quotation_GetDetails(OxSecurityPrincipal.Principal.Identity, quotationIdEntity);
                            if (!quotationEntity.IsError)
                            {
                                // The same remote-id lookup as in QuotationListCount, so a
                                // quotation counted as stored there is skipped here.
                                using (ITCEqualExpression criteriaQuotationID = new ITCEqualExpression("ValnetiaID", quotationEntity.Data.OxId))
                                {
                                    // already stored locally
                                    IList<IDataOrder> results = quotationCRUDService.Select(criteriaQuotationID);
                                    if (!CollectionUtils.IsElementListe(results))
                                    {
                                        // The date is read with Value, so a quotation with no date
                                        // would throw here.
                                        this._dataToDisplay = STRUtils.Format(SR.QuotationExport, quotationEntity.Data.OxId.ToString(), DateUtils.DateTimeToString(quotationEntity.Data.Date.Value));

                                        // The progress value starts at 1 and goes up only for
                                        // quotations that are actually added, not for skipped
                                        // ones.
                                        if (pbackgroundWorker != null)
                                            pbackgroundWorker.ReportProgress(this._progressCount++);

                                        // The remote-id criterion is passed along with the entity
                                        // to the local add.
                                        IDataResult<int> result = quotationApplicationService.AddQuotations(OxSecurityPrincipal.Principal.Identity, criteriaQuotationID, (QuotationV2Entity)quotationEntity.Data);
                                        
                                        // Any status other than DownloadQuotationOk counts as a
                                        // failure and is recorded. The downloaded count grows by
                                        // result.Data only when both the add and the detail fetch
                                        // report that status.
                                        if (result.IsError || result.StatusCode != (int)ApplicationServiceStatusCode.DownloadQuotationOk)
                                        {
                                            pOut_result.Add(result);
                                        }
                                        else if (quotationEntity.StatusCode == (int)ApplicationServiceStatusCode.DownloadQuotationOk) 
                                        {
                                            this._downloadedQuotationsCount += result.Data;
                                        }

                                        // User, shipping and product imports run even when the add
                                        // failed.
                                        ImportUserInfos(pbackgroundWorker, quotationEntity.Data.UserEmail, pOut_result, pDownloadUsers);

                                        ImportMappingShippingInfos(quotationEntity.Data, pOut_result);

                                        foreach (QuotationDetailV2Entity quotationbDetailEntity in quotationEntity.Data.QuotationDetails)
                                        {
                                            ImportProductInfos(pbackgroundWorker, quotationbDetailEntity, pOut_result, pDownloadProducts);
                                            
                                        }
                                    }
                                    // The view shows the text "downloaded/total", for example
                                    // "2/3". It is updated for skipped quotations too, but only
                                    // when there is no worker and task display is enabled.
                                    if (pbackgroundWorker == null 
                                        && (InnerServicesHelper.ViewEventsService != null)
                                        && _DisplayRunningTasks)
                                        InnerServicesHelper.ViewEventsService.DownloadQuotationProcessOnProgress(STRUtils.Format("{0}/{1}", this._downloadedQuotationsCount, this._quotationsCount));

                                    // Cancellation is checked after each quotation, whether added
                                    // or skipped. A cancel result is then added and the caller's
                                    // loop stops.
                                    if (pbackgroundWorker != null && pbackgroundWorker.CancellationPending)
                                    {
                                        ResultService result = new ResultService((int)ApplicationServiceStatusCode.OperationCanceled, SR.TaskCanceled);
                                        pOut_result.Add(result);
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                pOut_result.Add(quotationEntity);
                            }
                        }
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Needs _shippingTypeApplicationService, so it may be called only during
        /// DownloadQuotations.
        /// </summary>
        internal void ImportMappingShippingInfos(IQuotationV2Entity quotationEntity, IList<IResult> out_result)
        {
            // A null or zero shipping id means there is no shipping type to update; only errors
            // from the update are recorded.
            if (quotationEntity.ShippingID != 0 && quotationEntity.ShippingID != null)
            {
                IDataResult<int> result = _shippingTypeApplicationService.UpdateFromQuotationEntity(OxSecurityPrincipal.Principal.Identity, quotationEntity);
                if (result.IsError)
                {
                    out_result.Add(result);
                }
            }
        }

        /// <summary>
        /// Does nothing unless users are requested. A user found locally by email is not fetched
        /// again.
        /// </summary>
        internal void ImportUserInfos(IOxBackgroundWorker backgroundWorker, String userEmail, IList<IResult> out_result, bool downloadUsers)
        {
            if (downloadUsers)
            {
                using (ProxyUserApplicationService proxyUserApplicationService = new ProxyUserApplicationService())
                {
                    using (ITCEqualExpression criteriaUsersWithItemSKU = new ITCEqualExpression("Email", userEmail))
                    {
                        // Needs _userCRUDService and _userApplicationService, which exist only
                        // during DownloadQuotations.
                        IList<IDataPlugUser> userEntityList = this._userCRUDService.Select(OxSecurityPrincipal.Principal.Identity, criteriaUsersWithItemSKU);
                        if (!CollectionUtils.IsElementListe(userEntityList))
                        {
                            using (IUserIdEntity userIdEntity = UserFactory.NewUserIdEntity())
                            {
                                userIdEntity.Email = userEmail;
                                // The remote user is looked up by email alone. If that lookup
                                // fails, nothing is added to out_result and the import is skipped.
                                IDataResult<IUserEntity> result = proxyUserApplicationService.UserGet(OxSecurityPrincipal.Principal.Identity, userIdEntity);
                                if (!result.IsError)
                                {
                                    // The local save is keyed on the remote user id from the
                                    // fetched user, not on the email.
                                    IITCCritere criteriaUserID = new ITCEqualExpression("ValnetiaID", result.Data.OxId);
                                    IDataResult<int> nbUsers = this._userApplicationService.DownloadUser(OxSecurityPrincipal.Principal.Identity, criteriaUserID, result.Data);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Does nothing unless products are requested. It is called once per quotation line, so a
        /// product used by several lines is looked up again each time.
        /// </summary>
        internal void ImportProductInfos(IOxBackgroundWorker pbackgroundWorker, IQuotationDetailV2Entity pQuotationbDetailEntity, IList<IResult> pOut_result, bool pDownloadProducts)
        {
            if (pDownloadProducts)
            {
                using (ProxyProductV2ApplicationService proxyProductV2ApplicationService = new ProxyProductV2ApplicationService())
                {
                    using (ITCEqualExpression criteriaUsersWithItemSKU = new ITCEqualExpression("ItemSKU", pQuotationbDetailEntity.ItemSKUOriginal))
                    {
                        // The local check matches the line's original SKU against ItemSKU, while
                        // the remote fetch below uses the line's item id.
                        IList<IDataProduct> olduserEntityList = this._productCRUDService.Select(OxSecurityPrincipal.Principal.Identity, criteriaUsersWithItemSKU, null, null);
                        if (!CollectionUtils.IsElementListe(olduserEntityList))
                        {
                            using (IProductIdEntity productIdEntity = ProductFactory.NewProductIdEntity())
                            {
                                productIdEntity.OxId = pQuotationbDetailEntity.ItemOxID;
                                IDataResult<IProductV2Entity> result = proxyProductV2ApplicationService.Product_Get(OxSecurityPrincipal.Principal.Identity, productIdEntity);
                                // A failed remote lookup is skipped, and nothing is added to
                                // pOut_result from this method.
                                if (!result.IsError)
                                {
                                    IITCCritere criteriaProductID = new ITCEqualExpression("ValnetiaID", pQuotationbDetailEntity.ItemOxID);

                                    // The result of the product download is not checked.
                                    IDataResult<int> nbProducts = this._productApplicationService.DownloadProduct(OxSecurityPrincipal.Principal.Identity, criteriaProductID, result.Data);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the message of the quotation most recently added, or null before any has been
        /// added.
        /// </summary>
        public string DataToDisplay
        {
            get { return this._dataToDisplay; }
        }

        /// <summary>
        /// For callers that supply their own list to DownloadQuotations, since only the settings
        /// branch resets the counters itself.
        /// </summary>
        public void InitProgressCount()
        {
            this._progressCount = 1;
        }

        public void InitDownloadedQuotationsCount()
        {
            this._downloadedQuotationsCount = 0;
        }

        /// <summary>
        /// Settable so a caller can fix the total used by FormatResult and by the progress text.
        /// </summary>
        public int QuotationsCount
        {
            get { return this._quotationsCount; }
            set { this._quotationsCount = value; }
        }
        /// <summary>
        /// Raised and lowered by QuotationListCount, and checked by DownloadProcessQuotations to
        /// decide whether to process at all.
        /// </summary>
        private int _quotationsCount = 0;

        #region variables privées
        /// <summary>
        /// Starts at 1 so the first ReportProgress call gets 1; it is passed to ReportProgress and
        /// then increased.
        /// </summary>
        private int _progressCount = 1;
        /// <summary>
        /// Summed from the row counts returned by the add call, so it counts rows reported by the
        /// service.
        /// </summary>
        private int _downloadedQuotationsCount = 0;

        /// <summary>
        /// Loaded or defaulted in DownloadQuotations; only its date range and interval are used
        /// here.
        /// </summary>
        private SettingDownloadQuotations _settingDownloadQuotations = null;
        /// <summary>
        /// Read once when the object is created, so a change to the setting later does not affect
        /// an existing instance.
        /// </summary>
        private bool _DisplayRunningTasks = DataApplicationHelper.IsDisplayRunningTasks();
        #endregion
    }
}
