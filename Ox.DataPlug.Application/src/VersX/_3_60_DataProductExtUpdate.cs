
/*
 * Adds three nullable NVARCHAR(50) columns to the ProductsExt table: OptionTypeSystemName1, 2 and
 * 3. Init runs one ALTER statement per column against args.ManagerDriver. Each later statement
 * runs only if the previous ExecuteNonQuery call returned a nonzero value, and OK is returned only
 * after the third. Execute, Finish and RollBack do nothing but return OK.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using SR = Ox.DataPlug.Application.Resources.SR;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    sealed class _3_60_DataProductExtUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// The three statements differ only in the trailing digit of the column name. Each column
        /// is nullable with no default, so existing rows hold NULL.
        /// </summary>
        const string cst_AlterColOptionTypeSystemName1 = "ALTER TABLE ProductsExt ADD OptionTypeSystemName1 [NVARCHAR](50) NULL";
        const string cst_AlterColOptionTypeSystemName2 = "ALTER TABLE ProductsExt ADD OptionTypeSystemName2 [NVARCHAR](50) NULL";
        const string cst_AlterColOptionTypeSystemName3 = "ALTER TABLE ProductsExt ADD OptionTypeSystemName3 [NVARCHAR](50) NULL";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public _3_60_DataProductExtUpdate() : base(typeof(_3_60_DataProductExtUpdate)) { }
        #endregion

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande tSQLCommande = new ITCSQLCommande(cst_AlterColOptionTypeSystemName1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

            // A zero here prevents the second and third columns from being attempted.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
            {
                tSQLCommande = new ITCSQLCommande(cst_AlterColOptionTypeSystemName2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                // If this call returns zero, OptionTypeSystemName1 is already added but the method
                // still reports an error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                {
                    tSQLCommande = new ITCSQLCommande(cst_AlterColOptionTypeSystemName3, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                    {
                        // This is the only success path; it needs all three calls to return
                        // nonzero.
                        return ResultServiceHelper.NewResultOK();
                    }
                }

            }


            // This is reached from any failed step, with the shared SR.ErrorUpdatingDatabase
            // message.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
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
        /// No SQL runs here, so columns added by Init remain in ProductsExt.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
