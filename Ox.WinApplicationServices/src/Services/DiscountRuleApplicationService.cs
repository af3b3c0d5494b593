/*
 * Turns discount rule entities into DataDiscountRules records and stores them through the
 * discount-rules CRUD service, either as plain inserts or as upserts. Each upsert looks up a
 * stored record by a key pair: product and price index, product and user, or product family and
 * user. It then builds a scratch record from the input and compares the two hashes, writing only
 * when they differ; otherwise it reactivates an inactive record or just reports a value. The
 * CopyEntityToData overloads set the key fields for each entity kind, then share one overload that
 * copies the rule fields and checks the grid step quantities. UpdateCustumerPriceRules separately
 * deactivates customer-specific rules of a product by comparing each user's MPriceIdx with a price
 * index.
 */
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;

namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// The class keeps no fields of its own, so its calls share no state through it. Each method
    /// fetches its CRUD services from InnerServicesHelper when it runs.
    /// </summary>
    public class DiscountRuleApplicationService : WinApplicationServices
    {
        #region Session

        /// <summary>
        /// The three session methods only pass the identity on to the matching session method of
        /// the base class.
        /// </summary>
        public void SessionAbort(IWSIdentity identity)
        {
            AbortSession(identity);
        }

        public void SessionStart(IWSIdentity identity)
        {
            StartSession(identity);
        }

        public void SessionEnd(IWSIdentity identity)
        {
            EndSession(identity);
        }

        #endregion

        /// <summary>
        /// Always inserts a new record and never checks for an existing one with the same product
        /// and price index. UpdateDiscountRuleProduct is the path that does that check. On success
        /// the result of Add is returned unchanged.
        /// </summary>
        public Sys.OxServices.Contracts.IDataResult<int> AddDiscountRuleProduct(IWSIdentity identity, IDataPlugDiscountRuleLinkToProductPriceEntity discountRuleLinkToProductPriceEntity)
        {
            var dataService = InnerServicesHelper.DiscountRulesCRUDService();
            // NewDataDiscountRules is typed as an interface, and the cast to DataDiscountRules
            // throws InvalidCastException if it yields another implementation.
            var data = (DataDiscountRules)dataService.NewDataDiscountRules(identity);

            var resultCopy = CopyEntityToData(identity, data, discountRuleLinkToProductPriceEntity);

            // A failed copy becomes an empty invalid-data result carrying that copy's single
            // ErrorDetails, and nothing is added.
            if (resultCopy.IsError)
                return Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_InvalidData<int>(new[] { resultCopy.ErrorDetails });

            var returnResult = dataService.Add(data);	
			
            return returnResult;
        }

        /// <summary>
        /// Deactivates the customer-specific rules of one product. It selects every rule with this
        /// ProductID and a non-null UserID, loads each rule's user, and switches off the rule when
        /// that user's MPriceIdx plus one equals priceIndex. For example, a user with MPriceIdx 2
        /// matches priceIndex 3, and that user's rule is set inactive. The method never reactivates
        /// anything.
        /// </summary>
        public Sys.OxServices.Contracts.IDataResult<int> UpdateCustumerPriceRules(IWSIdentity identity, int productID, int priceIndex)
        {
            using (var userCRUDService = InnerServicesHelper.UserCRUDService())
            {
                using (var discountRulesCRUDService = InnerServicesHelper.DiscountRulesCRUDService())
                {
                    // The query expressions are disposable, so each one is wrapped in using and
                    // freed when its block ends.
                    using (var expProductID = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ProductID", productID))
                    {
                        using (var expUserID = new IxdeNia.Sys.ITCData.Data.Expression.ITCNotNullExpression("UserID"))
                        {
                            // The AND junction means that only rows matching both the product and
                            // a present UserID are returned.
                            using (var exp = new IxdeNia.Sys.ITCData.Data.Expression.ITCAndJunction())
                            {
                                exp.Add(expProductID);
                                exp.Add(expUserID);
                                var data = discountRulesCRUDService.Select(identity, exp);

                                // Each selected element is cast to DataDiscountRules, because the
                                // method needs its UserID and Active members.
                                foreach (DataDiscountRules dataDiscount in data)
                                {
                                    // The user is looked up by primary key ID, using the UserID
                                    // stored on the rule.
                                    using (var exp1 = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ID", dataDiscount.UserID))
                                    {
                                        var dataUsers = userCRUDService.Select(identity, exp1);
                                        // Rules whose Active is already false are skipped, so no
                                        // update is issued for them. Only the first row returned
                                        // for the user is consulted.
                                        if (dataUsers[0].MPriceIdx + 1 == priceIndex && dataDiscount.Active != false)
                                        {
                                            dataDiscount.Active = false;
                                            var resultDiscount = discountRulesCRUDService.Update(dataDiscount);
                                            // Stops at the first failed update and returns that
                                            // result. Rules deactivated earlier in the loop stay
                                            // saved.
                                            if (resultDiscount.IsError)
                                                return resultDiscount;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // Success always carries 0, however many rules were deactivated, including none.
            return Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultOk(0);
        }

        /// <summary>
        /// Upserts a product price-index rule keyed by ProductID (entity.OxId) and PriceIndex.
        /// entity.OxId must have a value, because Value on an empty nullable throws
        /// InvalidOperationException. The entity must also be the concrete
        /// DataPlugDiscountRuleLinkToProductPriceEntity, or the cast throws.
        /// </summary>
        public Sys.OxServices.Contracts.IDataResult<int> UpdateDiscountRuleProduct(IWSIdentity identity, IDataPlugDiscountRuleLinkToProductPriceEntity discountRuleLinkToProductPriceEntity)
        {
            using (var discountRulesCRUDService = InnerServicesHelper.DiscountRulesCRUDService())
            {
                var entity = (DataPlugDiscountRuleLinkToProductPriceEntity)discountRuleLinkToProductPriceEntity;

                // Starts with -1 as its data value. Each branch below either hands another result
                // to SetResult or sets Data directly.
                var resultService = new Sys.OxServices.DataResultService<int>(-1);

                // The lookup returns a record only when exactly one row matches. With zero or
                // several matches it returns null, and a new record is added. For example, if two
                // rows exist for product 5 with price index 2, a third is inserted.
                var dataRecord = (DataDiscountRules)DataDiscountRulesProductRecordExists(identity, discountRulesCRUDService, entity.OxId.Value, entity.PriceIndex);

                if (dataRecord == null)
                {
                    dataRecord = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);

                    var resultCopy = CopyEntityToData(identity, dataRecord, discountRuleLinkToProductPriceEntity);

                    if (resultCopy.IsError)
                    {
                        resultService.SetResult(resultCopy);
                        return resultService;
                    }

                    resultService.SetResult(discountRulesCRUDService.Add(dataRecord));
                }
                else
                {
                    // The scratch record is filled from the input only so its hash can be compared
                    // with the stored one. It is never saved.
                    var dataNew = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);
                    var resultCopy = CopyEntityToData(identity, dataNew, discountRuleLinkToProductPriceEntity);

                    if (resultCopy.IsError)
                    {
                        resultService.SetResult(resultCopy);
                        return resultService;
                    }

                    // When the hashes differ, the input is copied onto the stored record itself,
                    // so the update keeps that record's identity.
                    if (dataNew.CompareHash() != dataRecord.CompareHash())
                    {
                        resultCopy = CopyEntityToData(identity, dataRecord, discountRuleLinkToProductPriceEntity);

                        if (resultCopy.IsError)
                        {
                            resultService.SetResult(resultCopy);
                            return resultService;
                        }

                        // Content changes clear Uploaded, while the reactivation path below leaves
                        // Uploaded as it was.
                        dataRecord.Uploaded = null;

                        resultService.SetResult(discountRulesCRUDService.Update(dataRecord));
                    }
                    else
                    {
                        // Hashes are equal: an inactive stored record is switched back on and 0 is
                        // reported. An active one is left untouched and its Id is reported.
                        if (dataRecord.Active == false)
                        {
                            dataRecord.Active = true;
                            resultService.SetResult(discountRulesCRUDService.Update(dataRecord));
                            // Data is assigned after SetResult, so 0 is what the caller receives
                            // in this branch.
                            resultService.Data = 0;
                        }

                        else
                        {
                            resultService.Data = dataRecord.Id;
                        }
                    }
                }

                return resultService;
            }
        }

        /// <summary>
        /// Inserts a customer price rule whose key fields are UserID and ProductID. Like the other
        /// add methods, it performs no duplicate check and maps a copy failure to an invalid-data
        /// error.
        /// </summary>
        public Sys.OxServices.Contracts.IDataResult<int> AddDiscountRuleCustomPrice(IWSIdentity identity, IDataPlugDiscountRuleCustomPriceEntity discountRuleProductCustomerEntity)
        {
            using (var discountRulesCRUDService = InnerServicesHelper.DiscountRulesCRUDService())
            {
                var data = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);

                var resultCopy = CopyEntityToData(identity, data, discountRuleProductCustomerEntity);

                if (resultCopy.IsError)
                    return Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_InvalidData<int>(new[] { resultCopy.ErrorDetails });

                var result = discountRulesCRUDService.Add(data);

                return result;
            }
        }

        /// <summary>
        /// Upserts a customer price rule keyed by ProductID (entity.OxId) and the user's OxId. Both
        /// nullable ids must have values. The flow matches UpdateDiscountRuleProduct, except that
        /// both equal-hash branches report 0 rather than the stored Id.
        /// </summary>
        public Sys.OxServices.Contracts.IDataResult<int> UpdateDiscountRuleCustomPrice(IWSIdentity identity, IDataPlugDiscountRuleCustomPriceEntity discountRuleProductCustomerEntity)
        {
            using (var discountRulesCRUDService = InnerServicesHelper.DiscountRulesCRUDService())
            {
                var entity = (DataPlugDiscountRuleCustomPriceEntity)discountRuleProductCustomerEntity;

                // The lookup returns the single match, or null when there are zero or several
                // matches. The null case leads to an insert.
                var dataRecord = (DataDiscountRules)DataDiscountRulesCustomPriceRecordExists(identity, discountRulesCRUDService, entity.OxId.Value, entity.UserIdEntity.OxId.Value);

                var resultService = new Sys.OxServices.DataResultService<int>(-1);

                if (dataRecord == null)
                {
                    dataRecord = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);

                    var resultCopy = CopyEntityToData(identity, dataRecord, discountRuleProductCustomerEntity);

                    if (resultCopy.IsError)
                    {
                        resultService.SetResult(resultCopy);
                        return resultService;
                    }

                    resultService.SetResult(discountRulesCRUDService.Add(dataRecord));
                }
                else
                {
                    var dataNew = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);
                    // The scratch copy exists only for the hash comparison below and is discarded
                    // afterwards.
                    var resultCopy = CopyEntityToData(identity, dataNew, discountRuleProductCustomerEntity);

                    if (resultCopy.IsError)
                    {
                        resultService.SetResult(resultCopy);
                        return resultService;
                    }

                    // A differing hash means the stored record is rewritten from the input, and
                    // Uploaded is reset before the update.
                    if (dataNew.CompareHash() != dataRecord.CompareHash())
                    {
                        resultCopy = CopyEntityToData(identity, dataRecord, discountRuleProductCustomerEntity);

                        if (resultCopy.IsError)
                        {
                            resultService.SetResult(resultCopy);
                            return resultService;
                        }

                        dataRecord.Uploaded = null;

                        resultService.SetResult(discountRulesCRUDService.Update(dataRecord));
                    }
                    else
                    {
                        // An unchanged but inactive record is reactivated with an update, and 0 is
                        // reported.
                        if (dataRecord.Active == false)
                        {
                            dataRecord.Active = true;
                            resultService.SetResult(discountRulesCRUDService.Update(dataRecord));
                            resultService.Data = 0;
                        }
                        else
                        {
                            // An unchanged active record causes no write, and 0 is reported as
                            // well.
                            resultService.Data = 0;
                        }
                    }
                }

                return resultService;
            }
        }

        /// <summary>
        /// Inserts a product-family customer rule whose key fields are UserID and ProductFamily.
        /// ProductID is not set by this path.
        /// </summary>
        public Sys.OxServices.Contracts.IDataResult<int> AddDiscountRuleProductFamilyCustomPrice(IWSIdentity identity, IDataPlugDiscountRuleProductFamilyCustomPriceEntity discountRuleProductCategoryCustomerEntity)
        {
            using (var discountRulesCRUDService = InnerServicesHelper.DiscountRulesCRUDService())
            {
                var data = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);

                var resultCopy = CopyEntityToData(identity, data, discountRuleProductCategoryCustomerEntity);

                if (resultCopy.IsError)
                    return Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_InvalidData<int>(new[] { resultCopy.ErrorDetails });

                var result = discountRulesCRUDService.Add(data);

                return result;
            }
        }

        /// <summary>
        /// Upserts a product-family rule keyed by FamilyName and the user's OxId. It is the only
        /// upsert that reports the record Id after a content update. Unchanged active records also
        /// report the Id, and reactivation reports 0.
        /// </summary>
        public Sys.OxServices.Contracts.IDataResult<int> UpdateDiscountRuleProductFamilyCustomPrice(IWSIdentity identity, IDataPlugDiscountRuleProductFamilyCustomPriceEntity discountRuleProductCategoryCustomerEntity)
        {
            using (var discountRulesCRUDService = InnerServicesHelper.DiscountRulesCRUDService())
            {
                var entity = (DataPlugDiscountRuleProductFamilyCustomPriceEntity)discountRuleProductCategoryCustomerEntity;

                // The same exactly-one-match rule applies, so several stored rows for this family
                // and user lead to a new insert.
                var dataRecord = (DataDiscountRules)DataDiscountRulesProductFamilyCustomPriceRecordExists(identity, discountRulesCRUDService, entity.FamilyName, entity.UserIdEntity.OxId.Value);

                var resultService = new Sys.OxServices.DataResultService<int>(-1);

                if (dataRecord == null)
                {
                    dataRecord = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);

                    var resultCopy = CopyEntityToData(identity, dataRecord, discountRuleProductCategoryCustomerEntity);

                    if (resultCopy.IsError)
                    {
                        resultService.SetResult(resultCopy);
                        return resultService;
                    }

                    resultService.SetResult(discountRulesCRUDService.Add(dataRecord));
                }
                else
                {
                    var dataNew = (DataDiscountRules)discountRulesCRUDService.NewDataDiscountRules(identity);
                    // The scratch record is built from the same input so its hash can be compared
                    // with the stored record's hash.
                    var resultCopy = CopyEntityToData(identity, dataNew, discountRuleProductCategoryCustomerEntity);

                    if (resultCopy.IsError)
                    {
                        resultService.SetResult(resultCopy);
                        return resultService;
                    }

                    if (dataNew.CompareHash() != dataRecord.CompareHash())
                    {
                        resultCopy = CopyEntityToData(identity, dataRecord, discountRuleProductCategoryCustomerEntity);

                        if (resultCopy.IsError)
                        {
                            resultService.SetResult(resultCopy);
                            return resultService;
                        }

                        dataRecord.Uploaded = null;

                        resultService.SetResult(discountRulesCRUDService.Update(dataRecord));
                        // Data is set after SetResult, so the caller receives the stored record's
                        // Id even when the update reports an error.
                        resultService.Data = dataRecord.Id;
                    }
                    else
                    {

                        // Equal hashes: only the Active flag may change here. No other field is
                        // rewritten, and Uploaded is left as it was.
                        if (dataRecord.Active == false)
                        {
                            dataRecord.Active = true;
                            resultService.SetResult(discountRulesCRUDService.Update(dataRecord));
                            resultService.Data = 0;
                        }
                        else
                        {
                            resultService.Data = dataRecord.Id;
                        }
                    }
                }

                return resultService;
            }
        }

        /// <summary>
        /// Finds a rule by ProductID and PriceIndex through an AND of two equality expressions. It
        /// returns the row only when the select yields exactly one.
        /// </summary>
        private static CommonCRUDServices.Contracts.IDataDiscountRules DataDiscountRulesProductRecordExists(IWSIdentity identity, DiscountRulesCRUDService discountRulesCRUDService, int productId, int priceIndex)
        {
            using (var criPId = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ProductID", productId))
            {
                using (var criPIn = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("PriceIndex", priceIndex))
                {
                    using (var cri = new IxdeNia.Sys.ITCData.Data.Expression.ITCAndExpression(criPId, criPIn))
                    {
                        var dataOld = discountRulesCRUDService.Select(identity, cri);

                        // A count of zero or more than one both return null, so callers treat an
                        // ambiguous key like a missing one.
                        if (dataOld.Count == 1)
                        {
                            return dataOld[0];
                        }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Finds a rule by ProductID and UserID, using the same exactly-one-match rule as the
        /// product lookup.
        /// </summary>
        private static CommonCRUDServices.Contracts.IDataDiscountRules DataDiscountRulesCustomPriceRecordExists(IWSIdentity identity, DiscountRulesCRUDService discountRulesCRUDService, int productId, int userId)
        {
            using (var criPId = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ProductID", productId))
            {
                using (var criPIn = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("UserID", userId))
                {
                    using (var cri = new IxdeNia.Sys.ITCData.Data.Expression.ITCAndExpression(criPId, criPIn))
                    {
                        var dataOld = discountRulesCRUDService.Select(identity, cri);

                        if (dataOld.Count == 1)
                        {
                            return dataOld[0];
                        }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Finds a rule by ProductFamily and UserID, using the same exactly-one-match rule.
        /// </summary>
        private static CommonCRUDServices.Contracts.IDataDiscountRules DataDiscountRulesProductFamilyCustomPriceRecordExists(IWSIdentity identity, DiscountRulesCRUDService discountRulesCRUDService, string productFamily, int userId)
        {
            using (var criProductFamily = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ProductFamily", productFamily))
            {
                using (var criUserId = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("UserID", userId))
                {
                    using (var cri = new IxdeNia.Sys.ITCData.Data.Expression.ITCAndExpression(criProductFamily, criUserId))
                    {
                        var dataOld = discountRulesCRUDService.Select(identity, cri);

                        if (dataOld.Count == 1)
                        {
                            return dataOld[0];
                        }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Sets UserID and ProductID for a customer price rule, then delegates the shared rule
        /// fields. Which overload runs is chosen at compile time from the entity parameter's
        /// declared type.
        /// </summary>
        private Sys.OxServices.Contracts.IResult CopyEntityToData(IWSIdentity identity,
                                                                  DataDiscountRules data,
                                                                  IDataPlugDiscountRuleCustomPriceEntity entity)
        {
            var localEntity = (DataPlugDiscountRuleCustomPriceEntity)entity;
            data.UserID = localEntity.UserIdEntity.OxId;
            data.ProductID = localEntity.OxId;
            return CopyEntityToData(identity, data, localEntity.DiscountRuleEntity);
        }

        /// <summary>
        /// Sets PriceIndex and ProductID for a product price-index rule. UserID is not assigned
        /// here and keeps whatever NewDataDiscountRules gave it.
        /// </summary>
        private Sys.OxServices.Contracts.IResult CopyEntityToData(IWSIdentity identity,
                                                                  DataDiscountRules data,
                                                                  IDataPlugDiscountRuleLinkToProductPriceEntity entity)
        {
            var localEntity = (DataPlugDiscountRuleLinkToProductPriceEntity)entity;
            data.PriceIndex = localEntity.PriceIndex;
            data.ProductID = localEntity.OxId;
            return CopyEntityToData(identity, data, localEntity.DiscountRuleEntity);
        }

        /// <summary>
        /// Sets UserID and ProductFamily for a family rule. ProductID is not assigned here.
        /// </summary>
        private Sys.OxServices.Contracts.IResult CopyEntityToData(IWSIdentity identity,
                                                                  DataDiscountRules data,
                                                                  IDataPlugDiscountRuleProductFamilyCustomPriceEntity entity)
        {
            var localEntity = (DataPlugDiscountRuleProductFamilyCustomPriceEntity)entity;
            data.UserID = localEntity.UserIdEntity.OxId;
            data.ProductFamily = localEntity.FamilyName;
            return CopyEntityToData(identity, data, localEntity.DiscountRuleEntity);
        }

        /// <summary>
        /// Copies the shared rule fields onto data, leaving the key fields set by the calling
        /// overload alone. Fields are written before validation, so a failed check leaves data
        /// partly filled. The callers shown return without saving it in that case.
        /// </summary>
        private Sys.OxServices.Contracts.IResult CopyEntityToData(IWSIdentity identity,
                                                                  DataDiscountRules data,
                                                                  Ox.CommonApplicationServices.Contracts.IDiscountRuleEntity discountRuleEntity)
        {
            // A rule entity without an id is stored with ValnetiaId 0.
            data.ValnetiaId = discountRuleEntity.OxId.GetValueOrDefault();
            data.Name = discountRuleEntity.Name;
            data.DateBegin = discountRuleEntity.StartDate;
            data.DateEnd = discountRuleEntity.EndDate;
            data.DiscountCoupon = discountRuleEntity.DiscountCoupon;
            data.OriginalDiscount = discountRuleEntity.OriginalDiscount;
            data.Active = discountRuleEntity.Active;
            data.ShowStrikePrice = discountRuleEntity.ShowStrikePrice;
            // The enum values are stored as short, so a DiscountType or GridDiscountType outside
            // the short range would wrap.
            data.DiscountType = (short)discountRuleEntity.DiscountType;
            data.DiscountValue = discountRuleEntity.DiscountValue;
            data.GridDiscountType = (short)discountRuleEntity.GridDiscountType;
            // Only the NotPassed and Threshold grid types check the ten lower-step quantities, and
            // other grid types skip every check. Each step value goes through CheckQtyDecimals
            // with the rule name and the unauthorized-decimal message. The first failure is
            // returned, and the grid fields stay uncopied.
            if (discountRuleEntity.GridDiscountType == InternalConstants.Enum.GridDiscountType.NotPassed || discountRuleEntity.GridDiscountType == InternalConstants.Enum.GridDiscountType.Threshold)
            {
                var resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep1Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep2Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep3Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep4Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep5Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep6Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep7Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep8Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep9Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
                resultCheckQty = InnerServicesHelper.CheckQtyDecimals(identity, discountRuleEntity.Name, discountRuleEntity.GridLowerStep10Value, Resources.SR.DecimalDiscountRuleUnauthorized);

                if (resultCheckQty.IsError)
                    return resultCheckQty;
            }
            // Entity steps are numbered 1 to 10, while data fields are numbered 0 to 9. Step 1's
            // Result goes to DGridDiscountLS0 and its Value to DGridLowerStep0, and step 10 goes
            // to LS9 and LowerStep9. These fields are copied for every grid type.
            data.DGridDiscountLS0 = discountRuleEntity.GridLowerStep1Result;
            data.DGridLowerStep0 = discountRuleEntity.GridLowerStep1Value;
            data.DGridDiscountLS1 = discountRuleEntity.GridLowerStep2Result;
            data.DGridLowerStep1 = discountRuleEntity.GridLowerStep2Value;
            data.DGridDiscountLS2 = discountRuleEntity.GridLowerStep3Result;
            data.DGridLowerStep2 = discountRuleEntity.GridLowerStep3Value;
            data.DGridDiscountLS3 = discountRuleEntity.GridLowerStep4Result;
            data.DGridLowerStep3 = discountRuleEntity.GridLowerStep4Value;
            data.DGridDiscountLS4 = discountRuleEntity.GridLowerStep5Result;
            data.DGridLowerStep4 = discountRuleEntity.GridLowerStep5Value;
            data.DGridDiscountLS5 = discountRuleEntity.GridLowerStep6Result;
            data.DGridLowerStep5 = discountRuleEntity.GridLowerStep6Value;
            data.DGridDiscountLS6 = discountRuleEntity.GridLowerStep7Result;
            data.DGridLowerStep6 = discountRuleEntity.GridLowerStep7Value;
            data.DGridDiscountLS7 = discountRuleEntity.GridLowerStep8Result;
            data.DGridLowerStep7 = discountRuleEntity.GridLowerStep8Value;
            data.DGridDiscountLS8 = discountRuleEntity.GridLowerStep9Result;
            data.DGridLowerStep8 = discountRuleEntity.GridLowerStep9Value;
            data.DGridDiscountLS9 = discountRuleEntity.GridLowerStep10Result;
            data.DGridLowerStep9 = discountRuleEntity.GridLowerStep10Value;
            data.StopProcessingDiscount = discountRuleEntity.StopProcessingDiscount;

            // An OK result is reached only when all applicable quantity checks passed.
            return Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
        }
    }
}
