/*
 * Adds a nullable Comment column of type nText to the Users table, as one step of a versioned
 * schema update. Init sends the ALTER through the manager driver taken from the callback
 * arguments. It maps a nonzero return to success and zero to the ErrorUpdatingDatabase error. The
 * other three callbacks return success without running SQL.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using Ox.Sys;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    internal sealed class _3_78_DataUsersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_AlterComment = "ALTER TABLE Users ADD Comment [nText] NULL";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _3_78_DataUsersUpdate()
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
            // Both branches below assign this before it is returned.
            IResult myResult = null;

            // Only one statement runs, so this single driver call decides the result.
            ITCSQLCommande myCommande = new ITCSQLCommande(cst_AlterComment);
            // Zero from the driver is treated as failure. Any other value, including a negative
            // one, counts as success.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
            {
                myResult = ResultServiceHelper.NewResultOK();
            }
            else
            {
                myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            return myResult;
        }

        /// <summary>
        ///     <para>Execute</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Reports success with no database work, because Init carries the whole change.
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
            // Nothing is left to finish once Init has run, so success is returned directly.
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
            // Returns success without dropping Comment, so the column stays after a rollback.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
