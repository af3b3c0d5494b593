/*
 * Adds a nullable INT column named ExternalShippingTypeID to the ShippingType table, as one step
 * of a versioned schema update. Init runs this single ALTER through the manager driver from the
 * callback arguments. It returns success on a nonzero return and the ErrorUpdatingDatabase error
 * on zero. Execute, Finish and RollBack return success without running SQL, so a rollback leaves
 * the column.
 */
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
    internal sealed class _3_91_DataShippingTypeUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_AlterColExternalShippingTypeID = "ALTER TABLE ShippingType ADD ExternalShippingTypeID [INT] NULL";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _3_91_DataShippingTypeUpdate()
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
            // The using block disposes the command on both the early success return and the
            // fall-through to the error.
            using (ITCSQLCommande myCommande = new ITCSQLCommande(cst_AlterColExternalShippingTypeID))
            {
                // Any nonzero value, including a negative one, counts as success.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
            }
            // Reached only when the driver returned zero, after the command has been disposed.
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
            // Init has made the whole change, so this stage only reports success.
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
            // No SQL runs, so ExternalShippingTypeID stays after a rollback.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
