/*
 * Adds Category1NameExt, a nullable nText column, to the Products table, as one step of a
 * versioned schema update. Init sends the ALTER through the manager driver from the callback
 * arguments and returns success for a nonzero return or the ErrorUpdatingDatabase error for zero.
 * The other three callbacks run no SQL and return success.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;

    internal sealed class _3_92_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_AlterAddCategory1Ext = "ALTER TABLE Products ADD Category1NameExt [nText] NULL";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _3_92_DataProductUpdate()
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
            // The command is disposed when the using block exits, including through the early
            // return inside it.
            using (ITCSQLCommande myCommande = new ITCSQLCommande(cst_AlterAddCategory1Ext))
            {
                // Zero is the only value treated as failure.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
            }
            // Reached only when the ALTER returned zero. Existing rows are untouched by this
            // method.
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
            // Nothing remains for this stage after Init, so success is returned directly.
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
            // Runs no SQL, so Category1NameExt is not dropped on rollback.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
