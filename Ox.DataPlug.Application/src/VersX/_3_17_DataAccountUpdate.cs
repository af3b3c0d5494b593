/*
 * Adds one nullable bit column, SageSortOnCategoryCode, to the Accounts table. Init sends a single
 * ALTER TABLE through args.ManagerDriver and turns a zero result into an SR.ErrorUpdatingDatabase
 * error. Execute, Finish and RollBack only return success.
 */
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;


namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la [Table] Accounts
    /// </summary>
    internal sealed class _3_17_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Query

        /// <summary>
        /// Rows already in Accounts read NULL here. That is a third state beside 1 and 0, and
        /// readers of the flag must handle it.
        /// </summary>
        private const string cst_AlterColSageSortOnCategoryCode = "ALTER TABLE Accounts ADD SageSortOnCategoryCode [bit] NULL";
        #endregion

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande _Command;

            #region Alter Account

            #region SageSortOnCategoryCode

            // Tri sur le code catégorie
            _Command = new ITCSQLCommande(cst_AlterColSageSortOnCategoryCode, CommandType.Text, ITCTypeRequete.Other);
            // Only a return of exactly zero counts as failure; any other value reaches the success
            // result.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion            

            #endregion


            return ResultServiceHelper.NewResultOK();
        }

        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns success and does not drop the column.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
    }
}
