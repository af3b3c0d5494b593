/*
 * Widens the Name, ExternalID, ExternalID1 and ExternalID2 columns of TaxRates to nullable
 * nvarchar(100). Only Execute is overridden here. It runs the four ALTERs from CommandList in that
 * order, with no existence check.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_20_DataTaxRatesUpdate : AbstractDbVerXCallBack
    {
        private const string cst_AlterName = "ALTER TABLE TaxRates ALTER COLUMN Name [nvarchar](100) NULL";
        private const string cst_AlterExternalID = "ALTER TABLE TaxRates ALTER COLUMN ExternalID [nvarchar](100) NULL";
        private const string cst_AlterExternalID1 = "ALTER TABLE TaxRates ALTER COLUMN ExternalID1 [nvarchar](100) NULL";
        private const string cst_AlterExternalID2 = "ALTER TABLE TaxRates ALTER COLUMN ExternalID2 [nvarchar](100) NULL";
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande command in CommandList())
            {
                // The first ALTER whose ExecuteNonQuery count is zero ends the loop with
                // ErrorUpdatingDatabase. ALTERs already run remain applied, and the later ones are
                // skipped.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                {
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Builds a new list per call, so each run of Execute gets fresh command objects in a fixed
        /// order.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            List<ITCSQLCommande> result = new List<ITCSQLCommande>();
            result.Add(new ITCSQLCommande(cst_AlterName));
            result.Add(new ITCSQLCommande(cst_AlterExternalID));
            result.Add(new ITCSQLCommande(cst_AlterExternalID1));
            result.Add(new ITCSQLCommande(cst_AlterExternalID2));

            return result;
        }
    }
}
