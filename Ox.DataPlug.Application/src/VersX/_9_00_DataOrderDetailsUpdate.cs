/*
 * Widens the ItemSKU and ItemSKUOriginal columns of OrdersDetail to nullable nvarchar(60) as a
 * database version step. Init reports success without querying anything. Execute runs the two
 * ALTER statements from CommandList in that order and stops at the first one whose ExecuteNonQuery
 * count is zero.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_00_DataOrderDetailsUpdate : AbstractDbVerXCallBack
    {
        private const string cst_AlterItemSKU = "ALTER TABLE OrdersDetail ALTER COLUMN ItemSKU [nvarchar](60) NULL";
        private const string cst_AlterItemSKUOriginal = "ALTER TABLE OrdersDetail ALTER COLUMN ItemSKUOriginal [nvarchar](60) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande command in CommandList())
            {
                // A zero count ends the loop with ErrorUpdatingDatabase, so ItemSKUOriginal is
                // left untouched if the ItemSKU statement returned zero. No rollback of an earlier
                // ALTER happens here.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                { //S'il ya eu un souci avec le 1er, PAS la peine de passer au 2ème, on devrait lever une erreur
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();

        }
        /// <summary>
        /// The list order is the order Execute applies the statements.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            List<ITCSQLCommande> result = new List<ITCSQLCommande>();
            result.Add(new ITCSQLCommande(cst_AlterItemSKU));
            result.Add(new ITCSQLCommande(cst_AlterItemSKUOriginal));
            return result;
        }
    }
}
