/*
 * Changes the OptionValue1, OptionValue2 and OptionValue3 columns of OrdersDetail to nvarchar(70)
 * NULL. Unlike an add-column step, it has no existence check. Init does nothing, and Execute sends
 * the three ALTER COLUMN commands every time it runs, in the order CommandList builds them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_65_DataOrderDetailsUpdate : AbstractDbVerXCallBack
    {
        #region String des requetes 
        private const string cst_AlterColOptionValueName1 = @"ALTER TABLE OrdersDetail ALTER COLUMN OptionValue1  [nvarchar](70) NULL";

        private const string cst_AlterColOptionValueName2 = @"ALTER TABLE OrdersDetail ALTER COLUMN OptionValue2  [nvarchar](70) NULL";

        private const string cst_AlterColOptionValueName3 = @"ALTER TABLE OrdersDetail ALTER COLUMN OptionValue3  [nvarchar](70) NULL";
        #endregion

        /// <summary>
        /// There is nothing to inspect beforehand, so Init always reports success.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();

            
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            
            // The commands run one after another; the first that returns zero stops the loop, and
            // the rest are not sent. Example: if OptionValue2 returns zero, OptionValue1 has
            // already been altered and OptionValue3 is skipped.
            foreach (ITCSQLCommande cmdSQL in this.CommandList())
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdSQL) == 0)
                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
            }
            return ResultServiceHelper.NewResultOK();
        }
     
        /// <summary>
        /// Builds fresh command objects on each call, one per column, in the order Execute runs
        /// them.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>{new ITCSQLCommande(cst_AlterColOptionValueName1, CommandType.Text, ITCTypeRequete.SQL),
                                            new ITCSQLCommande(cst_AlterColOptionValueName2, CommandType.Text, ITCTypeRequete.SQL),
                                            new ITCSQLCommande(cst_AlterColOptionValueName3, CommandType.Text, ITCTypeRequete.SQL)};}
    }
}
