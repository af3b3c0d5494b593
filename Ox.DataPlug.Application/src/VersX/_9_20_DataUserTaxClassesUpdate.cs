/*
 * Widens UserTaxClasses.ExternalID to nullable nvarchar(50) with a single unconditional ALTER, run
 * by Execute, the only overridden step.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_20_DataUserTaxClassesUpdate : AbstractDbVerXCallBack
    {
        private const string cst_AlterExternalID = "ALTER TABLE UserTaxClasses ALTER COLUMN ExternalID [nvarchar](50) NULL";
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande command in CommandList())
            {
                // CommandList holds one command, so the loop runs once: a zero ExecuteNonQuery
                // count gives ErrorUpdatingDatabase, and any other count gives success.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                {
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        private List<ITCSQLCommande> CommandList()
        {
            List<ITCSQLCommande> result = new List<ITCSQLCommande>();
            result.Add(new ITCSQLCommande(cst_AlterExternalID));

            return result;
        }
    }
}
