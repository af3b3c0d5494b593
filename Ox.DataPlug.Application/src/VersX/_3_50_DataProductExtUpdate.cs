
/*
 * Adds six nullable NVARCHAR(50) columns to the ProductsExt table: OptionValueName1 to 3, then
 * OptionTypeName1 to 3. Init builds one plain-text command per column and runs them in sequence
 * against args.ManagerDriver. Each step runs only if the previous ExecuteNonQuery call returned a
 * nonzero value, which gives the method a single success path at the innermost call. Execute,
 * Finish and RollBack do no database work and return OK.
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
    sealed class _3_50_DataProductExtUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// These columns are nullable with no default, so every existing product row holds NULL in
        /// all six until values are written. Names longer than 50 characters will not fit.
        /// </summary>
        const string cst_AlterColOptionValueName1 = "ALTER TABLE ProductsExt ADD OptionValueName1 [NVARCHAR](50) NULL";
        const string cst_AlterColOptionValueName2 = "ALTER TABLE ProductsExt ADD OptionValueName2 [NVARCHAR](50) NULL";
        const string cst_AlterColOptionValueName3 = "ALTER TABLE ProductsExt ADD OptionValueName3 [NVARCHAR](50) NULL";
        const string cst_AlterColOptionTypeName1 = "ALTER TABLE ProductsExt ADD OptionTypeName1 [NVARCHAR](50) NULL";
        const string cst_AlterColOptionTypeName2 = "ALTER TABLE ProductsExt ADD OptionTypeName2 [NVARCHAR](50) NULL";
        const string cst_AlterColOptionTypeName3 = "ALTER TABLE ProductsExt ADD OptionTypeName3 [NVARCHAR](50) NULL";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public _3_50_DataProductExtUpdate() : base(typeof(_3_50_DataProductExtUpdate)) { }
        #endregion

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The same local command variable is reassigned for each step. Only the constant text
            // changes between statements; the command type and request kind stay the same.
            ITCSQLCommande tSQLCommande = new ITCSQLCommande(cst_AlterColOptionValueName1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

            // The value-name columns run before the type-name columns. If the OptionValueName3
            // call returns 0, the three OptionTypeName statements never run, and OptionValueName1
            // and 2 remain in the table.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
            {
                tSQLCommande = new ITCSQLCommande(cst_AlterColOptionValueName2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                {
                    tSQLCommande = new ITCSQLCommande(cst_AlterColOptionValueName3, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                    {
                        tSQLCommande = new ITCSQLCommande(cst_AlterColOptionTypeName1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                        {
                            tSQLCommande = new ITCSQLCommande(cst_AlterColOptionTypeName2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                            {
                                tSQLCommande = new ITCSQLCommande(cst_AlterColOptionTypeName3, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);
                                // Only a nonzero result from this sixth call produces OK. A zero
                                // at any depth falls through the closing braces to the error
                                // return.
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0) return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                }
            }


            // This single exit covers a failure at any of the six steps, so the caller cannot tell
            // from the result how many columns were added.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase); 
        }
        /// <summary>
        /// All schema changes for this class happen in Init, so Execute has nothing left to do.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK(); 
        }
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK(); 
        }
        /// <summary>
        /// This returns OK without issuing SQL, so it does not remove the columns Init added.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK(); 
        }
        #endregion
    }
}
