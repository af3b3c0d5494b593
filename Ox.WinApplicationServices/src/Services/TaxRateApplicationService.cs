/*
 * Keeps tax rate records in step with incoming tax rate entities and answers lookups over the
 * stored rates. UpdateTaxRate finds a stored row by its external keys through the private
 * TaxRateRecordExists. It fills a fresh row with CopyEntitytoData and compares the two rows by
 * CompareHash. It then inserts, updates or leaves the row alone. Each public method opens and
 * disposes its own TaxRatesCRUDService, and the Session methods only forward to the base class's
 * session calls.
 */
using System.Collections.Generic;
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

namespace Ox.WinApplicationServices.Services {
    public class TaxRateApplicationService : WinApplicationServices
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
        /// Builds the combined key from the two external parts. For example, "A" and "B" give "A
        /// [B]", "A" and blank give "A", and blank and "B" give " [B]" because concatenating a null
        /// string adds nothing. If both parts are blank, the result is null.
        /// </summary>
        public string GetTaxRateExternalID(string externalID1, string externalID2)
        {
            string externalID = null;
            if (!string.IsNullOrWhiteSpace(externalID1)) externalID = externalID1;
            if (!string.IsNullOrWhiteSpace(externalID2)) externalID = externalID + " [" + externalID2 + "]";
            return externalID;
        }
        /// <summary>
        /// Writes every mapped field of the entity onto the row, so the same call serves both to
        /// fill an empty row for hashing and to overwrite the stored row.
        /// </summary>
        private void CopyEntitytoData(IAdvancedTaxRateEntity taxRateEntity, DataTaxRates dataTaxRates, string externalID1, string externalID2, string externalID, short? geographicZone)
        {
            dataTaxRates.CountryISOCode = taxRateEntity.CountryISOCode;
            // An explicit non-blank externalID wins; otherwise the key is built from the two
            // parts.
            dataTaxRates.ExternalID = !string.IsNullOrWhiteSpace(externalID) ? externalID : GetTaxRateExternalID(externalID1, externalID2);            
            dataTaxRates.ExternalID1 = externalID1;
            dataTaxRates.ExternalID2 = externalID2;
            // Only the first element returned by Cut(100) on the French name is stored.
            dataTaxRates.Name = taxRateEntity.NameFR.Cut(100)[0];
            dataTaxRates.TaxRate = taxRateEntity.TaxRate;
            dataTaxRates.State = taxRateEntity.State;
            dataTaxRates.TaxType = (byte)taxRateEntity.TaxType;

            // Tax types not listed here leave TaxTypeName as it was on the row.
            switch (taxRateEntity.TaxType)
            {
                case Ox.InternalConstants.Enum.TaxType.FixedAmount: dataTaxRates.TaxTypeName = SR.FixedAmount; break;
                case Ox.InternalConstants.Enum.TaxType.Percentage: dataTaxRates.TaxTypeName = SR.Percentage; break;
                case Ox.InternalConstants.Enum.TaxType.ProductFixedAmount: dataTaxRates.TaxTypeName = SR.ProductFixedAmount; break;
                case Ox.InternalConstants.Enum.TaxType.ProductProportionalAmount: dataTaxRates.TaxTypeName = SR.ProductProportionalAmount; break;
                case Ox.InternalConstants.Enum.TaxType.ProportionalAmount: dataTaxRates.TaxTypeName = SR.ProportionalAmount; break;
            }

            // The zip filter bounds and rule are only copied when present, so a stored value is
            // kept when the entity has none.
            if (taxRateEntity.ZipCodeFilterMax.HasValue) dataTaxRates.ZipCodeFilterMax = taxRateEntity.ZipCodeFilterMax;
            if (taxRateEntity.ZipCodeFilterMin.HasValue) dataTaxRates.ZipCodeFilterMin = taxRateEntity.ZipCodeFilterMin;
            if (taxRateEntity.ZipCodeFilterRule != null) dataTaxRates.ZipCodeFilterRule = taxRateEntity.ZipCodeFilterRule;
            dataTaxRates.ZipCodeIsRange = taxRateEntity.ZipCodeFilterType == Ox.InternalConstants.Enum.ZipCodeFilter.Range ? true : false;
            // Without a geographic zone, the row's existing GeographicZone is left untouched.
            if (geographicZone.HasValue)  dataTaxRates.GeographicZone= geographicZone.Value;            
        }
        /// <summary>
        /// On return, modified is false after an insert and true after an update. It stays null
        /// when the stored row already matched, and in that case only the existing Id is put into
        /// the result's Data.
        /// </summary>
        public IDataResult<int> UpdateTaxRate(IWSIdentity identity, 
                                              IAdvancedTaxRateEntity taxRateEntity, 
                                              string externalID1,
                                              string externalID2, 
                                              string externalID,
                                              ref bool? modified,
                                              short? geographicZone = null
                                              )
        {
            modified = null;

            using (TaxRatesCRUDService taxCrudService = InnerServicesHelper.TaxRatesCRUDService())
            {
                // Starts at -1 so a result that never receives SetResult or Data still carries
                // that value.
                DataResultService<int> result = new DataResultService<int>(-1);
                DataTaxRates dataTaxRates = (DataTaxRates)TaxRateRecordExists(identity, taxCrudService, externalID1, externalID2);

                if (dataTaxRates == null)
                {
                    dataTaxRates = (DataTaxRates)taxCrudService.NewDataTaxRates(identity);
                    CopyEntitytoData(taxRateEntity, dataTaxRates, externalID1, externalID2, externalID, geographicZone);
                    
                    result.SetResult(taxCrudService.Add(dataTaxRates));

                    modified = false;
                }
                else
                {
                    // The candidate row is built separately so the stored row is only written to
                    // when its hash differs.
                    DataTaxRates dataTaxRatesNew = (DataTaxRates)taxCrudService.NewDataTaxRates(identity);
                    CopyEntitytoData(taxRateEntity, dataTaxRatesNew, externalID1, externalID2, externalID, geographicZone);
                    string dataTaxRatesNewHash = dataTaxRatesNew.CompareHash(false);
                    string dataTaxRatesHash = dataTaxRates.CompareHash(false);

                    if (dataTaxRatesNewHash != dataTaxRatesHash)
                    {
                        CopyEntitytoData(taxRateEntity, dataTaxRates, externalID1, externalID2, externalID, geographicZone);

                        // Clearing Uploaded puts the row back among those that
                        // IsAnyTaxRateUploaded does not count.
                        dataTaxRates.Uploaded = null;
                        result.SetResult(taxCrudService.Update(dataTaxRates));

                        modified = true;
                    }
                    result.Data = dataTaxRates.Id;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the stored row only when the filter matches exactly one row; zero or several
        /// matches both give null.
        /// </summary>
        private IDataTaxRatesV2 TaxRateRecordExists(IWSIdentity identity, TaxRatesCRUDService TaxRatesCRUDService, string externalID1, string externalID2)
        {
           using(ITCEqualExpression equalExpExternalID1 = new ITCEqualExpression("ExternalID1", externalID1))
           {
               using (ITCEqualExpression equalExpExternalID2 = new ITCEqualExpression("ExternalID2", externalID2))
               {
                   using (ITCAndJunction junctionExp = new ITCAndJunction()) {
                       junctionExp.Add(equalExpExternalID1);
                       // ExternalID2 joins the filter only when it is non-blank, so a blank second
                       // key matches rows on ExternalID1 alone, whatever their ExternalID2.
                       if(!string.IsNullOrWhiteSpace(externalID2)) junctionExp.Add(equalExpExternalID2);
                   
                       IList<IDataTaxRatesV2> dataTaxRatesList = TaxRatesCRUDService.Select(identity, junctionExp, null, null);
                       if (dataTaxRatesList.Count == 1)
                       {
                           return dataTaxRatesList[0];
                       }
                       return null;
                   }
               }
           }
        }

        /// <summary>
        /// Looks the rate up by its ValnetiaID, not by its external keys.
        /// </summary>
        public IDataTaxRatesV2 TaxRateRecordExists(IWSIdentity identity, int id)
        {
            using (TaxRatesCRUDService taxCrudService = InnerServicesHelper.TaxRatesCRUDService())
            {
                using (ITCEqualExpression equalExpExternalID = new ITCEqualExpression("ValnetiaID", id))
                {
                    IList<IDataTaxRatesV2> dataTaxRatesList = taxCrudService.Select(identity, equalExpExternalID, null, null);
                    // As with the key lookup, several matching rows give null.
                    if (dataTaxRatesList.Count == 1)
                    {
                        return dataTaxRatesList[0];
                    }
                    return null;
                }
           }
        } 

        /// <summary>
        /// Reports whether at least one stored rate has a non-null Uploaded value.
        /// </summary>
        public bool IsAnyTaxRateUploaded(IWSIdentity identity)
        {
            using (TaxRatesCRUDService taxCrudService = InnerServicesHelper.TaxRatesCRUDService())
            {
                using (ITCNotNullExpression uploadedNotNull = new ITCNotNullExpression("Uploaded"))
                {
                    IList<IDataTaxRatesV2> dataTaxRatesList = taxCrudService.Select(identity, uploadedNotNull, null, null);
                    return (dataTaxRatesList.Count > 0);
                }
            }
        }
    }
}
