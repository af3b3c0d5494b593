/*
 * Adds a nullable bit column, SageUpperCaseCustomerData, to the Accounts table as a
 * version-upgrade callback. The single ALTER statement runs in Init through the manager driver
 * passed in the callback arguments. Execute, Finish and RollBack run no SQL and report success.
 * Init returns success when the driver reports a nonzero count, and otherwise an error built from
 * the shared ErrorUpdatingDatabase resource text. Because the column is nullable and has no
 * default, rows already in Accounts get NULL in it.
 */
namespace Ox.DataPlug.Application.VersX
{
    #region Using Directives

    using System.Data;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;
    #endregion

    /// <summary>
    /// Colonne SageUpperCaseCustomerData dans la table Accounts
    /// </summary>
    internal sealed class _2_00_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region IOxDbVersXCallBack Members
        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The using block disposes the command after the statement runs, on both the success
            // return and the fall-through path.
            using (ITCSQLCommande txSQLCmdAlterColSageUpperCaseCustomerData = new ITCSQLCommande(cst_AlterColSageUpperCaseCustomerData, CommandType.Text, ITCTypeRequete.Normal))
            {
                // Only a nonzero value from ExecuteNonQuery counts as success; zero falls through
                // to the error result below.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColSageUpperCaseCustomerData) != 0)
                    return ResultServiceHelper.NewResultOK();
            }
            // Reached whenever the driver returned 0.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Finish
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// RollBack
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Issues no statement, so nothing that Init added is dropped here.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region SQL
        /// <summary>
        /// Alter de la table Accounts pour SageUpperCaseCustomerData
        /// </summary>
        private const string cst_AlterColSageUpperCaseCustomerData = "ALTER TABLE Accounts ADD SageUpperCaseCustomerData [bit] NULL";
        #endregion
    }
}
