/*
 * Deletes database records through CRUD services, each public method calling
 * SessionHelper.StartSession with the identity before its deletes, AbortSession before any return
 * that follows a failed delete, and EndSession before returning on success. Orders and quotations
 * delete the header row first and then the detail, tax detail and bundle detail rows that share
 * its ValnetiaID. Orders also delete their progress history rows and those rows' attached files.
 * Users have discount rules, addresses and packaging rows matched by UserID removed before the
 * user row itself. Image deletion also removes files under the desktop data path and keeps a
 * shared source file while other gallery rows still reference it. A failing child delete's result
 * is passed into the returned IDataResult<int> through SetResult, so the caller gets one result
 * object.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices.Services;
using System.Collections.Generic;
using System.IO;
using IxdeNia.Sys.Utils;

namespace Ox.WinCRUDServices.Helpers
{
    /// <summary>
    /// Static helper with no fields; callers pass in the identity and, for the main entity, their
    /// own CRUD service, which is used but not disposed here, while services for child tables are
    /// created and disposed locally in using blocks.
    /// </summary>
    public class ResetData
    {
        /// <summary>
        /// Function ID= WS2017062800000139
        /// delete data Order  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteOrder(IWSIdentity identity, IDataOrder dtOrder, OrderCRUDService orderCRUDService)
        {
            // This fresh result object is replaced on the next line but one, so the object
            // returned is the one produced by the header delete.
            IDataResult<int> result = new DataResultService<int>();
            // The session is opened before the header delete so that it and all child deletes
            // below run in one session, and every return after this point is preceded by
            // AbortSession or EndSession.
            SessionHelper.StartSession(identity);
            // From here on result is the header delete's own result object; later child failures
            // are written into it with SetResult rather than into a new object.
            result = orderCRUDService.Delete(dtOrder);
            // A failed header delete stops at once, so no child table is read or changed.
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            // Each child table gets its own service, and the using block disposes it even when an
            // early return leaves the block.
            using (OrderDetailCRUDService orderDetailCRUDService = new OrderDetailCRUDService())
            {
                // The key comes from the in-memory dtOrder, which is why the children can still be
                // matched by ValnetiaId after the header row was deleted.
                IITCCritere critere = new ITCEqualExpression("ValnetiaID", dtOrder.ValnetiaId);
                IList<IDataOrderDetail> lstOrderDetail = orderDetailCRUDService.Select(identity, critere);
                // The loop runs only when IsElementListe accepts the selection, and an empty match
                // set deletes nothing and counts as success.
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstOrderDetail))
                {
                    // Rows are deleted one at a time: with three details where the second delete
                    // fails, the first has already been deleted in this session, the third is
                    // never tried, and AbortSession is called before returning.
                    for (int i = 0; i < lstOrderDetail.Count; i++)
                    {
                        IDataOrderDetail orderDetail = lstOrderDetail[i];
                        IDataResult<int> resultDataOrderDetail = orderDetailCRUDService.Delete(orderDetail);
                        if (resultDataOrderDetail.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            // The failing detail's result is handed to SetResult on the header's
                            // result object, so the caller sees the child failure through the
                            // single returned value.
                            result.SetResult(resultDataOrderDetail);
                            return result;
                        }
                    }
                }
            }

            // Tax details use the same select-by-ValnetiaID and delete-each steps, and they are
            // reached only after every order detail was deleted without error.
            using (OrderTaxDetailCRUDService orderTaxDetailCRUDService = new OrderTaxDetailCRUDService())
            {
                IITCCritere critere = new ITCEqualExpression("ValnetiaID", dtOrder.ValnetiaId);
                IList<IDataOrderTaxDetail> lstOrderTaxDetail = orderTaxDetailCRUDService.Select(identity, critere);
                // As with details, the loop runs only when IsElementListe accepts the selection.
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstOrderTaxDetail))
                {
                    for (int i = 0; i < lstOrderTaxDetail.Count; i++)
                    {
                        IDataOrderTaxDetail orderTaxDetail = lstOrderTaxDetail[i];
                        IDataResult<int> resultDataOrderTaxDetail = orderTaxDetailCRUDService.Delete(orderTaxDetail);
                        if (resultDataOrderTaxDetail.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            // The tax detail failure is recorded in the same header result object,
                            // and no bundle or history rows are touched.
                            result.SetResult(resultDataOrderTaxDetail);
                            return result;
                        }
                    }
                }
            }

            // Bundle details are third; an error here leaves details and tax details already
            // deleted in the aborted session.
            using (OrderBundleDetailsCRUDService orderBundleDetailsCRUDService = new OrderBundleDetailsCRUDService())
            {
                IITCCritere critere = new ITCEqualExpression("ValnetiaID", dtOrder.ValnetiaId);
                IList<IDataOrderBundleDetails> lstOrderBundleDetail = orderBundleDetailsCRUDService.Select(identity, critere);
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstOrderBundleDetail))
                {
                    for (int i = 0; i < lstOrderBundleDetail.Count; i++)
                    {
                        IDataOrderBundleDetails orderBundleDetail = lstOrderBundleDetail[i];
                        IDataResult<int> resultDataOrderBundleDetail = orderBundleDetailsCRUDService.Delete(orderBundleDetail);
                        if (resultDataOrderBundleDetail.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            // The failing bundle detail's result is given to SetResult before
                            // returning.
                            result.SetResult(resultDataOrderBundleDetail);
                            return result;
                        }
                    }
                }
            }
            // Progress history rows can name an attached file, so each row's file is removed from
            // disk before its database row is deleted.
            using (OrderProgressStatesHistoryCRUDService orderProgressStatesHistoryCRUDService = new OrderProgressStatesHistoryCRUDService())
            {
                IITCCritere critere = new ITCEqualExpression("ValnetiaID", dtOrder.ValnetiaId);
                IList<IDataOrderProgressStatesHistory> lstOrderProgressStatesHistory = orderProgressStatesHistoryCRUDService.Select(identity, critere);
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstOrderProgressStatesHistory))
                {
                    for (int i = 0; i < lstOrderProgressStatesHistory.Count; i++)
                    {
                        IDataOrderProgressStatesHistory orderProgressStatesHistory = lstOrderProgressStatesHistory[i];
                        // The path is built by Misc.orderProgressStateCRUDFileName from the
                        // identity and this row's AttachedFileName, and a null or empty path is
                        // treated as no file to remove.
                        string attachedFile = Misc.orderProgressStateCRUDFileName(identity, lstOrderProgressStatesHistory[i].AttachedFileName);
                        // Any exception from the file removal is caught and ignored, so a missing,
                        // locked or unreadable file does not stop the history row from being
                        // deleted or abort the session.
                        try
                        {
                            if (!STRUtils.IsNullOrEmpty(attachedFile) && FilesUtils.Exists(attachedFile))
                            {
                                FileInfo info = new FileInfo(attachedFile);
                                // The read-only flag is cleared first because FileInfo.Delete
                                // throws UnauthorizedAccessException on a read-only file.
                                if (info.IsReadOnly)
                                {
                                    FilesUtils.SetReadOnlyFile(info.FullName, false);
                                }
                                info.Delete();
                            }
                        }
                        catch
                        {
                        }
                        // The history row is deleted even when its file could not be removed,
                        // since those errors were discarded above.
                        IResult resultOrderProgressStatesHistory = orderProgressStatesHistoryCRUDService.Delete(orderProgressStatesHistory);
                        if (resultOrderProgressStatesHistory.IsError)
                        {
                            // Database errors, unlike file errors, abort the session and return
                            // the failing history row's result.
                            SessionHelper.AbortSession(identity);
                            result.SetResult(resultOrderProgressStatesHistory);
                            return result;
                        }
                    }
                }
            }
            // This point is reached only after the header and all four child groups were deleted
            // without error, and result still holds the header delete's result.
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2017062800000140
        /// DeleteOrderDetail data OrderDetail  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteOrderDetail(IWSIdentity identity, IDataOrderDetail dtOrderDetail, OrderDetailCRUDService orderDetailCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Only this one detail row is deleted; unlike DeleteOrder, no header, tax or bundle
            // rows are touched.
            result = orderDetailCRUDService.Delete(dtOrderDetail);
            if (result.IsError)
            {
                // On failure the session is aborted and the service's result is returned
                // unchanged.
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2017062800000141
        /// DeleteOrderTaxDetail data OrderTaxDetail  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteOrderTaxDetail(IWSIdentity identity, IDataOrderTaxDetail dtOrderTaxDetail, OrderTaxDetailCRUDService orderTaxDetailCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Deletes just the given tax detail row inside its own session, returning the
            // service's result as is.
            result = orderTaxDetailCRUDService.Delete(dtOrderTaxDetail);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2017112100000252
        /// DeleteUser data User  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteUser(IWSIdentity identity, IDataPlugUser dtUser, UserCRUDService userCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Rows that point at the user through UserID are deleted before the user row, which is
            // the reverse of DeleteOrder where the header goes first, and a failure in any group
            // aborts before the user row is deleted.
            using (DiscountRulesCRUDService discountRulesCRUDService = new DiscountRulesCRUDService())
            {
                // The criterion is disposed by its own using block once the select and the deletes
                // for this table are done.
                using (ITCEqualExpression critere = new ITCEqualExpression("UserID", dtUser.Id))
                {
                    IList<IDataDiscountRules> lstDiscountRules = discountRulesCRUDService.Select(identity, critere);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstDiscountRules))
                    {
                        // With, for example, two discount rules where the first delete fails, the
                        // second is never tried and the user row stays in place.
                        foreach (IDataDiscountRules itDicountRules in lstDiscountRules)
                        {
                            IDataResult<int> resultIdataDiscountRules = discountRulesCRUDService.Delete(itDicountRules);
                            if (resultIdataDiscountRules.IsError)
                            {
                                SessionHelper.AbortSession(identity);
                                // The failing rule's result goes into the fresh result object
                                // created at the start, which is then returned.
                                result.SetResult(resultIdataDiscountRules);
                                return result;
                            }
                        }
                    }
                }
            }
            // Addresses are second; by now all of the user's discount rules were deleted in this
            // session.
            using (UserAddressesCRUDService userAddressesCRUDService = new UserAddressesCRUDService())
            {
                using (ITCEqualExpression critere = new ITCEqualExpression("UserID", dtUser.Id))
                {
                    IList<IDataPlugUserAddresses> lstUserAddress = userAddressesCRUDService.Select(identity, critere);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstUserAddress))
                    {
                        foreach (IDataPlugUserAddresses itUserAddress in lstUserAddress)
                        {
                            IDataResult<int> resultIdataUserAddress = userAddressesCRUDService.Delete(itUserAddress);
                            if (resultIdataUserAddress.IsError)
                            {
                                SessionHelper.AbortSession(identity);
                                result.SetResult(resultIdataUserAddress);
                                return result;
                            }
                        }
                    }
                }
            }
            // Product packaging rows are the last dependents matched by the user's Id.
            using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
            {
                using (ITCEqualExpression critere = new ITCEqualExpression("UserID", dtUser.Id))
                {
                    IList<IDataProductPackaging> lstProductPackaging = productPackagingCRUDService.Select(identity, critere);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstProductPackaging))
                    {
                        foreach (IDataProductPackaging itProductPackaging in lstProductPackaging)
                        {
                            IDataResult<int> resultIdataProductPackaging = productPackagingCRUDService.Delete(itProductPackaging);
                            if (resultIdataProductPackaging.IsError)
                            {
                                SessionHelper.AbortSession(identity);
                                result.SetResult(resultIdataProductPackaging);
                                return result;
                            }
                        }
                    }
                }
            }
            // The user row is deleted last, and this assignment replaces the fresh result object,
            // so on success the caller receives the user service's result.
            result = userCRUDService.Delete(dtUser);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2017120800000264
        /// DeleteTaskRequested data TaskRequested  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteTaskRequested(IWSIdentity identity, IDataTaskRequested dtTaskRequested, TaskRequestedCRUDService taskRequestedCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Instead of deleting dtTaskRequested directly, rows whose ID equals its Id are
            // selected again and each one returned is deleted.
            using (ITCEqualExpression critere = new ITCEqualExpression("ID", dtTaskRequested.Id))
            {
                IList<IDataTaskRequested> lstDataTaskRequested = taskRequestedCRUDService.Select(identity, critere);
                // If no row matches, nothing is deleted and the fresh result object created at the
                // start is returned after EndSession.
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstDataTaskRequested))
                {
                    foreach (IDataTaskRequested itTaskRequested in lstDataTaskRequested)
                    {
                        IDataResult<int> resultIDataTaskRequested = taskRequestedCRUDService.Delete(itTaskRequested);
                        if (resultIDataTaskRequested.IsError)
                        {
                            // The first failed delete aborts the session, and any remaining
                            // matched rows are left in place.
                            SessionHelper.AbortSession(identity);
                            result.SetResult(resultIDataTaskRequested);
                            return result;
                        }
                    }
                }
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018040300001823
        /// DeleteAllUserData Data Delete in database and return result
        /// </summary>
        public static IDataResult<int> DeleteAllUserData(IWSIdentity identity)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // This criterion selects every address row with a non-null UserID, across all users,
            // not one user's rows.
            using (ITCNotNullExpression critere = new ITCNotNullExpression("UserID"))
            {
                using (UserAddressesCRUDService userAddressesCRUDService = new UserAddressesCRUDService())
                {
                    // Addresses are handled before discount rules here, the opposite of the order
                    // used in DeleteUser.
                    IList<IDataPlugUserAddresses> lstUserAddress = userAddressesCRUDService.Select(identity, critere);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstUserAddress))
                    {
                        foreach (IDataPlugUserAddresses itUserAddress in lstUserAddress)
                        {
                            IDataResult<int> resultIdataUserAddress = userAddressesCRUDService.Delete(itUserAddress);
                            if (resultIdataUserAddress.IsError)
                            {
                                SessionHelper.AbortSession(identity);
                                result.SetResult(resultIdataUserAddress);
                                return result;
                            }
                        }
                    }
                }
            }
            // A new not-null criterion is built for discount rules because the earlier one was
            // disposed when its using block ended.
            using (ITCNotNullExpression critere = new ITCNotNullExpression("UserID"))
            {
                using (DiscountRulesCRUDService discountRulesCRUDService = new DiscountRulesCRUDService())
                {
                    IList<IDataDiscountRules> lstDiscountRules = discountRulesCRUDService.Select(identity, critere);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstDiscountRules))
                    {
                        foreach (IDataDiscountRules itDicountRules in lstDiscountRules)
                        {
                            IDataResult<int> resultIdataDiscountRules = discountRulesCRUDService.Delete(itDicountRules);
                            if (resultIdataDiscountRules.IsError)
                            {
                                SessionHelper.AbortSession(identity);
                                result.SetResult(resultIdataDiscountRules);
                                return result;
                            }
                        }
                    }
                }
            }
            using (SalesRepCRUDService salesRepCRUDService = new SalesRepCRUDService())
            {
                // The sales rep selection is given null instead of a criterion object, so no
                // UserID filter is applied to this table.
                IList<IDataSalesRep> lstSalesRep = salesRepCRUDService.Select(identity, null);
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstSalesRep))
                {
                    foreach (IDataSalesRep itSalesRep in lstSalesRep)
                    {
                        IDataResult<int> resultIdataSalesRep = salesRepCRUDService.Delete(itSalesRep);
                        if (resultIdataSalesRep.IsError)
                        {
                            // A sales rep delete error aborts after all address and discount rule
                            // deletes have already run in this session.
                            SessionHelper.AbortSession(identity);
                            result.SetResult(resultIdataSalesRep);
                            return result;
                        }
                    }
                }
            }
            // On success the fresh result object from the start is returned unchanged, because no
            // step here assigns a service result to it.
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2017120500000251
        /// DeleteAccount data Account  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteAccount(IWSIdentity identity, IDataAccount dtAccount, AccountCRUDService accountCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Single-row delete where the caller's service does the work and this method only adds
            // the session start, abort and end around it.
            result = accountCRUDService.Delete(dtAccount);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// DeleteShippingType data ShippingType  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteShippingType(IWSIdentity identity, IDataShippingType dtShippingType, ShippingTypeCRUDService shippingTypeCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Same single-delete shape as DeleteAccount, with no dependent rows looked up or
            // removed.
            result = shippingTypeCRUDService.Delete(dtShippingType);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// DeletePaymentType data PaymentType  in database and return result
        /// </summary>
        public static IDataResult<int> DeletePaymentType(IWSIdentity identity, IDataPaymentType dtPaymentType, PaymentTypeCRUDService paymentTypeCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Only the given payment type row is deleted; the service's result is passed back
            // whether it failed or not.
            result = paymentTypeCRUDService.Delete(dtPaymentType);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2017121400000258
        /// DeleteOrderSourceType data OrderSourceType  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteOrderSourceType(IWSIdentity identity, IDataOrderSourceType dtShippingType, OrderSourceTypeCRUDService orderSourceTypeCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // The parameter named dtShippingType holds an IDataOrderSourceType, and it is that
            // order source type row that is deleted.
            result = orderSourceTypeCRUDService.Delete(dtShippingType);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018040300001821
        /// DeleteMappingPaymentMethod data MappingPaymentMethod  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteMappingPaymentMethod(IWSIdentity identity, IDataMappingPaymentMethod dtMappingPaymentMethod, MappingPaymentMethodCRUDService mappingPaymentMethodCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Single-row delete through the caller's mapping service, wrapped in the same session
            // handling.
            result = mappingPaymentMethodCRUDService.Delete(dtMappingPaymentMethod);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018040300001826
        /// DeleteMappingTitle data MappingTitle  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteMappingTitle(IWSIdentity identity, IDataMappingTitle dtMappingTitle, MappingTitleCRUDService mappingTitleCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // As with the other mapping deletes, only the passed row is removed, and the result
            // comes straight from the service.
            result = mappingTitleCRUDService.Delete(dtMappingTitle);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018040300001818
        /// DeleteMappingCountry data MappingCountry  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteMappingCountry(IWSIdentity identity, IDataMappingCountry dtMappingCountry, MappingCountryCRUDService mappingCountryCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Deletes the given country mapping, aborting the session if the service reports an
            // error.
            result = mappingCountryCRUDService.Delete(dtMappingCountry);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018040300001824
        /// DeleteMappingLanguage data MappingLanguage  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteMappingLanguage(IWSIdentity identity, IDataMappingLanguage dtMappingLanguage, MappingLanguageCRUDService mappingLanguageCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Deletes the given language mapping in its own session, returning the service's
            // result.
            result = mappingLanguageCRUDService.Delete(dtMappingLanguage);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018050400001944
        /// DeleteSyncTables data SyncTables  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteSyncTables(IWSIdentity identity, IDataSyncTables dtSyncTables, SyncTablesCRUDService syncTablesCRUDService)
        {
            SessionHelper.StartSession(identity);
            // No fresh result object is created in this method; the service's result is returned
            // directly on both the error and success paths.
            IDataResult<int> result = syncTablesCRUDService.Delete(dtSyncTables);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID=WS2017122700000278
        /// Delete the file of the image
        /// </summary>
        private static void DeleteImageFile(IWSIdentity identity, IDataImageGallery dtImageGallery, ImageGalleryCRUDServices imageGalleryCRUDServices, string fieldname)
        {
            // Without an ImageSource there is nothing to look up, so no rows are selected and no
            // file is deleted.
            if (!STRUtils.IsNullOrEmpty(dtImageGallery.ImageSource))
            {
                // Gallery rows whose fieldname column equals this row's ImageSource are selected,
                // and fieldname is OrgFileName or ImageSource depending on the caller's
                // dynamic-images flag.
                using (ITCEqualExpression critereEqual = new ITCEqualExpression(fieldname, dtImageGallery.ImageSource))
                {
                    IList<IDataImageGallery> lstDataImageGalleries = imageGalleryCRUDServices.Select(identity, critereEqual);
                    // The file is deleted only when exactly one row references it; since this runs
                    // before the row itself is deleted, two rows sharing one source file give a
                    // count of 2 and the file is kept for the other row.
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstDataImageGalleries) && lstDataImageGalleries.Count == 1)
                    {
                        // The path is the desktop data path with ImageSource appended by plain
                        // string concatenation, with no separator added between them.
                        if (!STRUtils.IsNullOrEmpty(dtImageGallery.ImageSource) && FilesUtils.Exists(Misc.DeskTopDataPathFileName(identity) + dtImageGallery.ImageSource))
                        {
                            FileInfo info = new FileInfo(Misc.DeskTopDataPathFileName(identity) + dtImageGallery.ImageSource);
                            if (info.IsReadOnly)
                            {
                                // The read-only flag is cleared so that FileInfo.Delete does not
                                // throw UnauthorizedAccessException.
                                FilesUtils.SetReadOnlyFile(info.FullName, false);
                            }
                            info.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Function id : WS2017122700000279
        /// Delete the data in the image gallery crudservice
        /// </summary>
        public static IDataResult<int> DeleteImage(IWSIdentity identity, IDataImageGallery dtImageGallery, ImageGalleryCRUDServices imageGalleryCRUDServices)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // File cleanup runs before the gallery row is deleted, because DeleteImageFile's
            // reference count relies on this row still being in the table.
            DeleteImageFile(identity, dtImageGallery, imageGalleryCRUDServices, Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true ? "OrgFileName" : "ImageSource");
            // The gallery row is deleted after the shared-file check; if this delete fails, the
            // session is aborted and the service's result is returned.
            result = imageGalleryCRUDServices.Delete(dtImageGallery);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            // The file named by ImageGalleryHelper.ImageCRUDFileName for this row is removed
            // whenever it exists, with no reference count check.
            if (IxdeNia.Sys.Utils.FilesUtils.Exists(ImageGalleryHelper.ImageCRUDFileName(identity, dtImageGallery)))
            {
                FileInfo info = new FileInfo(ImageGalleryHelper.ImageCRUDFileName(identity, dtImageGallery));
                if (info.IsReadOnly)
                {
                    FilesUtils.SetReadOnlyFile(info.FullName, false);
                }
                info.Delete();
            }
            // When the dynamic-images flag is not true, the desktop copies named by OrgFileName
            // and ImageSource are removed too, and the Exists checks skip a file that
            // DeleteImageFile already deleted.
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages != true)
            {
                // Here blank and whitespace-only names are also skipped, while DeleteImageFile
                // only checks for null or empty.
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dtImageGallery.OrgFileName) && FilesUtils.Exists(Misc.DeskTopDataPathFileName(identity) + dtImageGallery.OrgFileName))
                {
                    FileInfo info = new FileInfo(Misc.DeskTopDataPathFileName(identity) + dtImageGallery.OrgFileName);
                    if (info.IsReadOnly)
                    {
                        FilesUtils.SetReadOnlyFile(info.FullName, false);
                    }
                    info.Delete();
                }
                // The ImageSource file is removed here without the reference count used in
                // DeleteImageFile.
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dtImageGallery.ImageSource) && FilesUtils.Exists(Misc.DeskTopDataPathFileName(identity) + dtImageGallery.ImageSource))
                {
                    FileInfo info = new FileInfo(Misc.DeskTopDataPathFileName(identity) + dtImageGallery.ImageSource);
                    if (info.IsReadOnly)
                    {
                        FilesUtils.SetReadOnlyFile(info.FullName, false);
                    }
                    info.Delete();
                }
            }
            // Reached after the row and every existing file were deleted, and result holds the
            // gallery service's delete result.
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018011500001621
        /// DeleteQuotation data Quotation  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteQuotation(IWSIdentity identity, IDataOrder dataQuotation, QuotationCRUDService quotationCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Same order as DeleteOrder: the quotation header is deleted first, then the detail,
            // tax and bundle rows matched by ValnetiaID, with no progress history or file step.
            result = quotationCRUDService.Delete(dataQuotation);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            // The quotation detail service works with the order data interfaces, so its rows are
            // typed as IDataOrderDetail.
            using (QuotationDetailCRUDService orderDetailCRUDService = new QuotationDetailCRUDService())
            {
                // The key is read from the in-memory dataQuotation, so it is still available after
                // the header row was deleted.
                IITCCritere critere = new ITCEqualExpression("ValnetiaID", dataQuotation.ValnetiaId);
                IList<IDataOrderDetail> lstOrderDetail = orderDetailCRUDService.Select(identity, critere);
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstOrderDetail))
                {
                    // The first failing detail stops the loop, aborts the session, and its result
                    // is passed to SetResult on the header's result object.
                    for (int i = 0; i < lstOrderDetail.Count; i++)
                    {
                        IDataOrderDetail orderDetail = lstOrderDetail[i];
                        IDataResult<int> resultDataOrderDetail = orderDetailCRUDService.Delete(orderDetail);
                        if (resultDataOrderDetail.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            result.SetResult(resultDataOrderDetail);
                            return result;
                        }
                    }
                }
            }

            // Tax details are deleted only after every quotation detail was deleted without error.
            using (QuotationTaxDetailCRUDService orderTaxDetailCRUDService = new QuotationTaxDetailCRUDService())
            {
                IITCCritere critere = new ITCEqualExpression("ValnetiaID", dataQuotation.ValnetiaId);
                IList<IDataOrderTaxDetail> lstOrderTaxDetail = orderTaxDetailCRUDService.Select(identity, critere);
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstOrderTaxDetail))
                {
                    for (int i = 0; i < lstOrderTaxDetail.Count; i++)
                    {
                        IDataOrderTaxDetail orderTaxDetail = lstOrderTaxDetail[i];
                        IDataResult<int> resultDataOrderTaxDetail = orderTaxDetailCRUDService.Delete(orderTaxDetail);
                        if (resultDataOrderTaxDetail.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            result.SetResult(resultDataOrderTaxDetail);
                            return result;
                        }
                    }
                }
            }

            // Bundle details come last, and a failure here leaves the earlier quotation deletes in
            // the aborted session.
            using (QuotationBundleDetailsCRUDService orderBundleDetailsCRUDService = new QuotationBundleDetailsCRUDService())
            {
                IITCCritere critere = new ITCEqualExpression("ValnetiaID", dataQuotation.ValnetiaId);
                IList<IDataOrderBundleDetails> lstOrderBundleDetail = orderBundleDetailsCRUDService.Select(identity, critere);
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lstOrderBundleDetail))
                {
                    for (int i = 0; i < lstOrderBundleDetail.Count; i++)
                    {
                        IDataOrderBundleDetails orderBundleDetail = lstOrderBundleDetail[i];
                        IDataResult<int> resultDataOrderBundleDetail = orderBundleDetailsCRUDService.Delete(orderBundleDetail);
                        if (resultDataOrderBundleDetail.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            result.SetResult(resultDataOrderBundleDetail);
                            return result;
                        }
                    }
                }
            }
            // On success result still holds the quotation header delete's result.
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018011500001622
        /// DeleteQuotationDetail data QuotationDetail  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteQuotationDetail(IWSIdentity identity, IDataOrderDetail dtQuotationDetail, QuotationDetailCRUDService QuotationDetailCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Only this quotation detail row is deleted, through the service instance passed in by
            // the caller.
            result = QuotationDetailCRUDService.Delete(dtQuotationDetail);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018011500001623
        /// DeleteQuotationTaxDetail data QuotationTaxDetail  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteQuotationTaxDetail(IWSIdentity identity, IDataOrderTaxDetail dtQuotationTaxDetail, QuotationTaxDetailCRUDService QuotationTaxDetailCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Deletes a single quotation tax detail in its own session, returning the service's
            // result.
            result = QuotationTaxDetailCRUDService.Delete(dtQuotationTaxDetail);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

        /// <summary>
        /// Function ID= WS2018011500001624
        /// DeleteQuotationBundleDetail data QuotationBundleDetail  in database and return result
        /// </summary>
        public static IDataResult<int> DeleteQuotationBundleDetail(IWSIdentity identity, IDataOrderBundleDetails dtQuotationBundleDetail, QuotationBundleDetailsCRUDService QuotationBundleDetailCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();
            SessionHelper.StartSession(identity);
            // Deletes a single quotation bundle detail, aborting the session if the service
            // reports an error.
            result = QuotationBundleDetailCRUDService.Delete(dtQuotationBundleDetail);
            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }
            SessionHelper.EndSession(identity);
            return result;
        }

    }
}
