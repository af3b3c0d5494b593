using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    ///     Last release : 11.40
    /// </summary>
    internal sealed class _3_91_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_AlterCurrencyISOCode = "ALTER TABLE Orders ADD CurrencyISOCode [NVARCHAR](3) NULL";
        /// <summary>
        /// This drop runs last, after CurrencyISOCode is added.
        /// </summary>
        private const string cst_DropCurrencyCode = "ALTER TABLE Orders DROP COLUMN CurrencyCode";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _3_91_DataOrdersUpdate()
        {
        }
        #endregion

        #region Method(s) Public/Interface

        /// <summary>
        ///     <para>Init</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        /// <exception cref="InvalidCastException"></exception>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // CurrencyISOCode is added, and only then is CurrencyCode dropped. If the add returns
            // zero, nothing else runs.
            ITCSQLCommande myCommande = new ITCSQLCommande(cst_AlterCurrencyISOCode);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
            {
                // CurrencyISOCode holds up to 3 characters and is nullable, so existing orders
                // start with no value in it; the numeric CurrencyCode is not an ISO code.
                myCommande = new ITCSQLCommande(cst_DropCurrencyCode);
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    // Success only when both commands return a nonzero value.
                    return ResultServiceHelper.NewResultOK();
                }
            }
            // A failure before the drop leaves CurrencyCode in place.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        ///     <para>Execute</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        ///     <para>Finish</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        ///     <para>RollBack</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // A rollback does not bring back CurrencyCode.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
