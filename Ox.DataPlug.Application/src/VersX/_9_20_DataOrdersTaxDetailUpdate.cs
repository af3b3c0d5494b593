/*
 * Widens the TaxRateName column of OrdersTaxDetail to a nullable nvarchar(100) as a schema update
 * step. Execute runs the single command from CommandList with no prior check, so the ALTER is
 * issued every time Execute is called.
 */
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
namespace Ox.DataPlug.Application.VersX
{
    sealed class _9_20_DataOrdersTaxDetailUpdate : AbstractDbVerXCallBack
    {
        #region Sql

        private const string cst_AlterTaxRateName = "ALTER TABLE OrdersTaxDetail ALTER COLUMN TaxRateName [nvarchar](100) NULL";

        #endregion Sql
        #region Private member



        #endregion Private member

        #region Constructor

        public _9_20_DataOrdersTaxDetailUpdate()
        {

        }

        #endregion Constructor

        #region AbstractDbVerXCallBack       
      
        /// <summary>
        /// There is no Init override and no existence flag; a zero return from the driver is
        /// treated as failure and yields the error resource.
        /// </summary>
        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            foreach (var command in CommandList())
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        #endregion AbstractDbVerXCallBack

        /// <summary>
        /// Builds a fresh list with a single command on each call; any further ALTER added here is
        /// run by Execute in list order.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>
                    {
                        new ITCSQLCommande(cst_AlterTaxRateName,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                    };
        }

    }
}
