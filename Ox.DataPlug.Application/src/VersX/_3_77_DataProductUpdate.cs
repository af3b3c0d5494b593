/*
 * Adds a nullable MPN column of up to 32 Unicode characters to the Products table, as one step of
 * a versioned schema update. Only Init touches the database: it sends the ALTER through the
 * manager driver taken from the callback arguments and turns the driver's return value into a
 * success or error result. Execute, Finish and RollBack each return success and run no SQL, so a
 * rollback leaves the column in place.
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

    internal sealed class _3_77_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_AlterAddMPN = "ALTER TABLE Products ADD MPN [NVARCHAR](32)  NULL";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _3_77_DataProductUpdate()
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
            // Each branch below assigns this, so it is never null when returned.
            IResult myResult = null;
            // The using block disposes the command after the statement has run, whichever branch
            // is taken.
            using (ITCSQLCommande myCommande = new ITCSQLCommande(cst_AlterAddMPN))
            {
                // Any nonzero return, positive or negative, counts as success. Zero gives the
                // localized ErrorUpdatingDatabase error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    myResult = ResultServiceHelper.NewResultOK();
                }
                else
                {
                    myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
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
            // Init has already made the whole change, so this stage has nothing to do and reports
            // success.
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
            // No SQL runs here, so a rollback reports success while the MPN column stays.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
