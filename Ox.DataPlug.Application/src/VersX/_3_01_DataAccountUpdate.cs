/*
 * Adds two nullable columns to the Accounts table: a text column of up to 17 characters for a
 * paying customer account and a bit flag for its assignment. Init runs the two ALTER TABLE
 * statements in order. It returns an SR.ErrorUpdatingDatabase error as soon as one call returns
 * zero. The other callbacks only return success.
 */
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using Ox.Sys;


namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la [Table] Accounts
    /// </summary>
    internal sealed class _3_01_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Query

        /// <summary>
        /// NVARCHAR(17) means the column holds at most 17 characters.
        /// </summary>
        private const string cst_AlterColSageMapPayingCustomerAccount = "ALTER TABLE Accounts ADD SageMapPayingCustomerAccount  [NVARCHAR](17)  NULL";      
        /// <summary>
        /// The verbatim prefix changes nothing, since the text has no escapes or line breaks. [bit]
        /// NULL gives three states: 1, 0, or NULL for rows that already exist.
        /// </summary>
        private const string cst_AlterColSageMapAssignPayingCustomerAccount = @"ALTER TABLE Accounts ADD SageMapAssignPayingCustomerAccount [bit] NULL";                       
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

            #region SageMapPayingCustomerAccount

            // Compte client payeur
            _Command = new ITCSQLCommande(cst_AlterColSageMapPayingCustomerAccount, CommandType.Text, ITCTypeRequete.Other);
            // If this first statement returns zero, Init returns before the flag column is
            // attempted.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region SageMapAssignPayingCustomerAccount

            // Affectation du compte client payeur
            _Command = new ITCSQLCommande(cst_AlterColSageMapAssignPayingCustomerAccount, CommandType.Text, ITCTypeRequete.Other);
            // A zero here comes after the account column was added, and the early error return
            // leaves that column in place.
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
        /// Reports success without removing either column.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
    }
}
