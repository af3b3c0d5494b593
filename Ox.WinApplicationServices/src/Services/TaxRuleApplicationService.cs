/*
 * Keeps tax rule records in step with incoming tax rule entities, including the product class,
 * user class and tax rate lists each rule stores. Each list is kept as a string of "[id]" tokens.
 * CopyEntitytoData merges an entity's ids into those strings and rejects a rule if any list ends
 * up empty. UpdateTaxRule, UpdateTaxClasses and CompareOldTaxRules then decide whether a stored
 * rule is added, updated or left alone, and they clear Uploaded on each rule they change. Each
 * method opens and disposes its own CRUD services.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices;

using Ox.CommonCRUDServices.Contracts;

using Ox.WinCRUDServices;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.CommonApplicationServices.Contracts;

using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.WinCRUDServices;


namespace Ox.WinApplicationServices.Services
{
    public class TaxRuleApplicationService : WinApplicationServices
    {
        #region Session

        public void SessionAbort(IWSIdentity identity)
        {
            WinApplicationServices.AbortSession(identity);
        }

        public void SessionStart(IWSIdentity identity)
        {
            WinApplicationServices.StartSession(identity);
        }

        public void SessionEnd(IWSIdentity identity)
        {
            WinApplicationServices.EndSession(identity);
        }

        #endregion

        /// <summary>
        /// Inserts a new rule with only its name and external key set, without checking for an
        /// existing rule and without copying any class or rate ids.
        /// </summary>
        public IDataResult<int> AddTaxRule(IWSIdentity identity, ITaxRuleEntity TaxRuleEntity, string externalID)
        {
            using (TaxRulesCRUDService taxCrudService = InnerServicesHelper.TaxRulesCRUDService())
            {
                DataTaxRules dataTaxRules = (DataTaxRules)taxCrudService.NewDataTaxRules(identity);

                dataTaxRules.Name = TaxRuleEntity.Name;
                dataTaxRules.ExternalID = externalID;
               
                return taxCrudService.Add(dataTaxRules);
            }
        }
        /// <summary>
        /// Returns an error naming the rule for the first list that stays empty, checked in the
        /// order product classes, user classes, tax rates. The fields are filled in before the
        /// check, so the row is changed even when an error is returned.
        /// </summary>
        private IResult CopyEntitytoData(ITaxRuleEntity taxRuleEntity, DataTaxRules dataTaxRules, string externalID, bool initTaxRateClass = false)
        {
            // The external key and name go through STRUtils.Cut with 50 and only the first element
            // is kept; a blank entity name leaves the stored name as it was.
            dataTaxRules.ExternalID = STRUtils.Cut(externalID, 50, true)[0];
            if (!string.IsNullOrWhiteSpace(taxRuleEntity.Name)) dataTaxRules.Name = STRUtils.Cut(taxRuleEntity.Name, 50, true)[0];
            dataTaxRules.Priority = taxRuleEntity.Priority;

            // Ids of 0 are skipped and an id already present as "[id]" is not appended again. For
            // example, existing "[3]" plus ids 3 and 5 gives "[3][5]".
            foreach (ITaxClassOxIdEntity taxClassOxIdEntity in taxRuleEntity.ProductTaxClasses) if (taxClassOxIdEntity.OxId != 0) { string prodRule = STRUtils.Format("[{0}]", taxClassOxIdEntity.OxId); if (dataTaxRules.ProductTaxClasses == null || !STRUtils.Contains(dataTaxRules.ProductTaxClasses, prodRule)) dataTaxRules.ProductTaxClasses += prodRule; }
            foreach (ITaxClassOxIdEntity taxClassOxIdEntity in taxRuleEntity.UserTaxClasses) if (taxClassOxIdEntity.OxId != 0) { string userRule = STRUtils.Format("[{0}]", taxClassOxIdEntity.OxId); if (dataTaxRules.UserTaxClasses == null || !STRUtils.Contains(dataTaxRules.UserTaxClasses, userRule)) dataTaxRules.UserTaxClasses += userRule; }
            // With initTaxRateClass the rate list is rebuilt from the entity alone, whereas
            // product and user classes are always merged into what the row already holds.
            if (initTaxRateClass) dataTaxRules.TaxRates = null;
            foreach (ITaxRateOxIdEntity taxRateOxIdEntity in taxRuleEntity.TaxRates) if (taxRateOxIdEntity.OxId != 0) { string rateRule = STRUtils.Format("[{0}]", taxRateOxIdEntity.OxId); if (dataTaxRules.TaxRates == null || !STRUtils.Contains(dataTaxRules.TaxRates, rateRule)) dataTaxRules.TaxRates += rateRule; }

            if (dataTaxRules.ProductTaxClasses == null || dataTaxRules.ProductTaxClasses.Length == 0) return ResultServiceHelper.NewError(STRUtils.Format(SR.ProductTaxClassUndefined, dataTaxRules.Name));
            else if (dataTaxRules.UserTaxClasses == null || dataTaxRules.UserTaxClasses.Length == 0) return ResultServiceHelper.NewError(STRUtils.Format(SR.UserTaxClassUndefined, dataTaxRules.Name));
            else if (dataTaxRules.TaxRates == null || dataTaxRules.TaxRates.Length == 0) return ResultServiceHelper.NewError(STRUtils.Format(SR.TaxRateUndefined, dataTaxRules.Name));

            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Sets modified in the same way as UpdateTaxRate, and returns early with the validation
        /// error when CopyEntitytoData rejects the rule.
        /// </summary>
        public IDataResult<int> UpdateTaxRule(IWSIdentity identity, ITaxRuleEntity taxRuleEntity, string externalID, ref bool? modified, bool diffName = true, string prefixRuleName = null, bool initTaxRateClass = false)
        {
            modified = null;

            using (TaxRulesCRUDService taxCrudService = InnerServicesHelper.TaxRulesCRUDService())
            {
                DataResultService<int> result = new DataResultService<int>(-1);
                DataTaxRules dataTaxRules = (DataTaxRules)TaxRuleRecordExists(identity, taxCrudService, externalID);

                if (dataTaxRules == null)
                {
                    dataTaxRules = (DataTaxRules)taxCrudService.NewDataTaxRules(identity);
                    IResult updateResult = CopyEntitytoData(taxRuleEntity, dataTaxRules, externalID);
                    if (updateResult.IsError) { result.SetResult(updateResult); return result; }

                    result.SetResult(taxCrudService.Add(dataTaxRules));

                    // After the insert, the rule is renamed from its new Id with a second Update.
                    // For example, prefix "Rule" and Id 42 give the name "Rule42".
                    if (!updateResult.IsError && !string.IsNullOrWhiteSpace(prefixRuleName))
                    {
                        dataTaxRules.Name = prefixRuleName + dataTaxRules.Id;
                        result.SetResult(taxCrudService.Update(dataTaxRules));
                    }

                    modified = false;
                }
                else
                {
                    DataTaxRules dataTaxRulesNew = (DataTaxRules)taxCrudService.NewDataTaxRules(identity);

                    // Setting the caller's entity Name to null makes CopyEntitytoData keep the
                    // stored name. Because the entity itself is changed, the later copy onto the
                    // stored row also keeps it.
                    if (!diffName) taxRuleEntity.Name = null;
                    // The validation result of this copy is ignored; it only feeds the comparison,
                    // and the copy onto the stored row is validated again below.
                    CopyEntitytoData(taxRuleEntity, dataTaxRulesNew, externalID, initTaxRateClass);
                    bool isDataDifferent = dataTaxRulesNew.IsDataDifferent(dataTaxRules, diffName, initTaxRateClass);

                    if (isDataDifferent)
                    {
                        IResult updateResult = CopyEntitytoData(taxRuleEntity, dataTaxRules, externalID, initTaxRateClass);
                        if (updateResult.IsError) { result.SetResult(updateResult); return result; }

                        dataTaxRules.Uploaded = null;
                        result.SetResult(taxCrudService.Update(dataTaxRules));

                        modified = true;
                    }
                    result.Data = dataTaxRules.Id;
                }
                return result;
            }
        }

        /// <summary>
        /// As with tax rates, a rule is found only when exactly one row has that ExternalID.
        /// </summary>
        private IDataTaxRules TaxRuleRecordExists(IWSIdentity identity, TaxRulesCRUDService TaxRulesCRUDService, string externalID)
        {
           using(ITCEqualExpression equalExpExternalID = new ITCEqualExpression("ExternalID", externalID))
           {
                IList<IDataTaxRules> dataTaxRulesList = TaxRulesCRUDService.Select(identity, equalExpExternalID, null, null);
                if (dataTaxRulesList.Count == 1)
                {
                    return dataTaxRulesList[0];
                }
                return null;
           }
        } 

        /// <summary>
        /// Adds every stored product tax class id and tax rate id that a rule lacks, appending each
        /// one to the matching ToExclude string as well. Each rule is saved inside its own session,
        /// and the session is aborted and the error returned at the first failing update, leaving
        /// earlier rules saved.
        /// </summary>
        public IResult UpdateTaxClasses(IWSIdentity identity)
        {
            bool modified = false;
            using (ProductTaxClassesCRUDService productTaxClassesCRUDService = new ProductTaxClassesCRUDService())
            {
                using (TaxRatesCRUDService taxRatesCRUDService = new TaxRatesCRUDService())
                {
                    using (TaxRulesCRUDService taxCrudService = InnerServicesHelper.TaxRulesCRUDService())
                    {
                        IList<IDataTaxRules> dataTaxRulesList = TaxRuleGetList(identity);

                        foreach (IDataTaxRules dataTaxRules in dataTaxRulesList)
                        {
                            // The product classes and rates are read again for every rule.
                            IList<IDataProductTaxClasses> productTaxClassesList = productTaxClassesCRUDService.Select(identity, null, null, null);
                            foreach (IDataProductTaxClasses productTaxClasses in productTaxClassesList)
                            {
                                // The whole "[id]" token is matched, so id 2 does not count as
                                // present when "[12]" is stored. A null ProductTaxClasses
                                // counts as empty.
                                if (dataTaxRules.ProductTaxClasses == null || !STRUtils.Contains(dataTaxRules.ProductTaxClasses, STRUtils.Format("[{0}]", productTaxClasses.Id)))
                                {
                                    string contains = STRUtils.Format("[{0}]", productTaxClasses.Id);
                                    dataTaxRules.ProductTaxClasses += contains;
                                    dataTaxRules.ProductTaxClassesToExclude += contains;
                                    modified = true;
                                }
                            }

                            IList<IDataTaxRatesV2> taxRatesList = taxRatesCRUDService.Select(identity, null, null, null );
                            foreach (IDataTaxRatesV2 taxRate in taxRatesList)
                            {
                                if (dataTaxRules.TaxRates == null || !STRUtils.Contains(dataTaxRules.TaxRates, STRUtils.Format("[{0}]", taxRate.Id)))
                                {
                                    string contains = STRUtils.Format("[{0}]", taxRate.Id);
                                    dataTaxRules.TaxRates += contains;
                                    dataTaxRules.TaxRatesToExclude += contains;
                                    modified = true;
                                }
                            }

                            if (modified)
                            {
                                SessionStart(identity);
                                IResult result = taxCrudService.Update(dataTaxRules);
                                if (result.IsError) { SessionAbort(identity); return result; }
                                SessionEnd(identity);
                            }
                        }
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        /// Returns every stored tax rule, read with a service instance that is disposed before the
        /// caller uses the list.
        /// </summary>
        public IList<IDataTaxRules> TaxRuleGetList(IWSIdentity identity)
        {
            using (TaxRulesCRUDService taxCrudService = InnerServicesHelper.TaxRulesCRUDService())
            {
                return taxCrudService.Select(identity, null, null, null);
            }
        }

        /// <summary>
        /// Compares each rule in a snapshot taken earlier with the current row of the same
        /// ExternalID, passing false as the third IsDataDifferent argument. It clears Uploaded and
        /// updates each differing row and counts those updates. The first failed update stops the
        /// loop with an error, and rules without exactly one current match are skipped.
        /// </summary>
        public IDataResult<int> CompareOldTaxRules(IWSIdentity identity, IList<IDataTaxRules> oldDataTaxRuleList, bool diffName = true)
        {
            int taxRuleChanged = 0;
            foreach (IDataTaxRules oldDataTaxRule in oldDataTaxRuleList)
            {
                using (TaxRulesCRUDService taxCrudService = InnerServicesHelper.TaxRulesCRUDService())
                {
                    using (ITCEqualExpression equalExpExternalID = new ITCEqualExpression("ExternalID", oldDataTaxRule.ExternalID))
                    {
                        IList<IDataTaxRules> dataTaxRulesList = taxCrudService.Select(identity, equalExpExternalID, null, null);
                        if (dataTaxRulesList.Count == 1)
                        {
                            DataTaxRules dataTaxRules = (DataTaxRules)dataTaxRulesList[0];
                            if (dataTaxRules.IsDataDifferent((DataTaxRules)oldDataTaxRule, diffName, false))
                            {
                                dataTaxRules.Uploaded = null;
                                IResult result = taxCrudService.Update(dataTaxRules);
                                if (result.IsError) return ResultServiceHelper.NewDataResultEmptyError<int>(result.ErrorDetails);
                                else taxRuleChanged++;
                            }
                        }
                    }
                }
            }
            return ResultServiceHelper.NewDataResultOk<int>(taxRuleChanged);
        }


        /// <summary>
        /// Reports whether at least one stored rule has a non-null Uploaded value.
        /// </summary>
        public bool IsAnyTaxRuleUploaded(IWSIdentity identity)
        {
            using (TaxRulesCRUDService taxCrudService = InnerServicesHelper.TaxRulesCRUDService())
            {
                using (ITCNotNullExpression uploadedNotNull = new ITCNotNullExpression("Uploaded"))
                {
                    IList<IDataTaxRules> dataTaxRulesList = taxCrudService.Select(identity, uploadedNotNull, null, null);
                    return (dataTaxRulesList.Count > 0);
                }
            }
        }
    }
}
