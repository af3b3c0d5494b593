/*
 * Widens the BundleItemSKU and BundledItemSKU columns of OrdersBundleDetails to nullable
 * nvarchar(40) as a database version step. Init does no checking and reports success. Execute runs
 * the two ALTER statements from CommandList in that order and stops at the first one whose
 * ExecuteNonQuery count is zero.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_00_DataOrderBundleDetailsUpdate : AbstractDbVerXCallBack
    {
        private const string cst_AlterBundleItemSKU = "ALTER TABLE OrdersBundleDetails ALTER COLUMN BundleItemSKU [nvarchar](40) NULL";
        private const string cst_AlterBundledItemSKU = "ALTER TABLE OrdersBundleDetails ALTER COLUMN BundledItemSKU [nvarchar](40) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande command in CommandList())
            {
                // A zero return counts as failure: the remaining ALTER is skipped and
                // ErrorUpdatingDatabase is returned. An ALTER that already ran stays applied,
                // since this method does no rollback.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                { //S'il ya eu un souci avec le 1er, PAS la peine de passer au 2ème, on devrait lever une erreur
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();

        }
        /// <summary>
        /// Builds a new list on each call, so every Execute gets fresh command objects in a fixed
        /// order.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            List<ITCSQLCommande> result = new List<ITCSQLCommande>();
            result.Add(new ITCSQLCommande(cst_AlterBundleItemSKU));
            result.Add(new ITCSQLCommande(cst_AlterBundledItemSKU));

            return result;
        }
    }
}
