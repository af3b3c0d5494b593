/*
 * Updates tax classes and tax rates only when a record with the same ID is already stored, and
 * looks a tax rate up by ID. Each method takes a CRUD service from InnerServicesHelper and hands
 * it back through OxAbstractService.FreeService in a finally block, so the service is freed on
 * return and on exception alike. A missing record is not an error: both updates then return an OK
 * result without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using ox = Ox.CommonCRUDServices.Contracts;
using ox2 = Ox.WinCRUDServices;

namespace Ox.WinApplicationServices.Services
{
    public class TaxApplicationService : WinApplicationServices
    {
		/// <summary>
		/// Existence is checked by ID; when at least one row matches, the incoming object is
		/// written exactly as given, with no fields merged from the stored row.
		/// </summary>
		public IResult Update(IWSIdentity identity, ox.IDataProductTaxClasses dataProductTaxClass)
        {
            ox2.Services.ProductTaxClassesCRUDService productTaxClassCRUDService = InnerServicesHelper.ProductTaxClassesCRUDService();
            try
            {
                using (ITCEqualExpression whereExpr = new ITCEqualExpression("ID", dataProductTaxClass.Id))
                {
                    IList<ox.IDataProductTaxClasses> lstTaxClass = productTaxClassCRUDService.Select(identity, whereExpr);
                    if (lstTaxClass.Count > 0)
                    {
                        IDataResult<int> result = productTaxClassCRUDService.Update(dataProductTaxClass);
                        return result;
                    }
                    else
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }
            }
            finally
            {
                OxAbstractService.FreeService(productTaxClassCRUDService);
            }
        }

        /// <summary>
        /// Update of an existing tax rate
        /// The stored ids, creation date, name, rate, type and app are kept,
        /// every other attribute takes the new value
        /// </summary>
        /// <param name="identity">Identity for crud service</param>
        /// <param name="dataTaxRates">Tax rate to update</param>
        /// <returns>Result of the CRUD service, OK if the tax rate does not exist</returns>
        public IResult Update(IWSIdentity identity, ox.IDataTaxRatesV2 dataTaxRates)
        {
            ox2.Services.TaxRatesCRUDService taxRatesCRUDService = InnerServicesHelper.TaxRatesCRUDService();
            try
            {
                using (ITCEqualExpression whereExpr = new ITCEqualExpression("ID", dataTaxRates.Id))
                {
                    IList<ox.IDataTaxRatesV2> lstTaxRates = taxRatesCRUDService.Select(identity, whereExpr);
                    if (lstTaxRates.Count > 0)
                    {
                        // The kept values come from the first stored row, so if several rows share
                        // the ID the others are ignored.
                        dataTaxRates.ValnetiaId = lstTaxRates[0].ValnetiaId;
                        dataTaxRates.Created = lstTaxRates[0].Created;
                        // Modified takes DateTime.Now, the local clock time, not a UTC value.
                        dataTaxRates.Modified = DateTime.Now;
                        dataTaxRates.Name = lstTaxRates[0].Name;
                        dataTaxRates.TaxRate = lstTaxRates[0].TaxRate;
                        dataTaxRates.TaxType = lstTaxRates[0].TaxType;
                        dataTaxRates.TaxTypeName = lstTaxRates[0].TaxTypeName;
                        ((ox2.BaseExternalData)dataTaxRates).AppID = ((ox2.BaseExternalData)lstTaxRates[0]).AppID;
                        // Uploaded is cleared on every update, so each rewritten rate carries a
                        // null Uploaded.
                        dataTaxRates.Uploaded = null;
                        IDataResult<int> result = taxRatesCRUDService.Update(dataTaxRates);
                        return result;
                    }
                    else
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }
            }
            finally
            {
                OxAbstractService.FreeService(taxRatesCRUDService);
            }
        }

        /// <summary>
        /// Return tax rate if it exists in DB
        /// </summary>
        /// <param name="identity">Identity for crud service</param>
        /// <param name="dataTaxRatesV2">Tax rate to check if it exists</param>
        /// <returns>Tax rate if it exists</returns>
        public ox.IDataTaxRatesV2 TaxRateExist(IWSIdentity identity, ox.IDataTaxRatesV2 dataTaxRatesV2)
        {
            ox2.Services.TaxRatesCRUDService taxRatesCRUDService = InnerServicesHelper.TaxRatesCRUDService();
            try
            {
                using (ITCEqualExpression whereExpr = new ITCEqualExpression("ID", dataTaxRatesV2.Id))
                {
                    IList<ox.IDataTaxRatesV2> lstTaxRates = taxRatesCRUDService.Select(identity, whereExpr);
                    // Exactly one match is required; with no match, or with several rows sharing
                    // the ID, null is returned.
                    if (lstTaxRates.Count == 1)
                    {
                        return lstTaxRates[0];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            finally
            {
                OxAbstractService.FreeService(taxRatesCRUDService);
            }
        }
    }
}
