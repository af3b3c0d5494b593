
/*
 * Adds four nullable columns to the Users table: FiscalCode, BillingTitle, ShippingTitle and
 * BirthDate. Init runs the ALTER statements one after another through args.ManagerDriver. Each
 * statement runs only when the previous ExecuteNonQuery call returned a nonzero value, and any
 * zero ends in the error result. Execute, Finish and RollBack make no schema changes and return
 * OK.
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
    sealed class _3_50_DataUsersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        const string cst_AlterFiscalCode = "ALTER TABLE Users ADD FiscalCode [NVARCHAR](30) NULL";
        const string cst_AlterBillingTitle = "ALTER TABLE Users ADD BillingTitle [NVARCHAR](30) NULL";
        /// <summary>
        /// ShippingTitle is declared 38 characters wide, while the other two text columns in this
        /// class use 30.
        /// </summary>
        const string cst_AlterShippingTitle = "ALTER TABLE Users ADD ShippingTitle [NVARCHAR](38) NULL";
        /// <summary>
        /// BirthDate is a nullable DATETIME with no default, so existing users have NULL until a
        /// date is stored.
        /// </summary>
        const string cst_AlterBirthDate = "ALTER TABLE Users ADD BirthDate [DATETIME] NULL";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public _3_50_DataUsersUpdate() : base(typeof(_3_50_DataUsersUpdate)) { }
        #endregion

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande tSQLCommande = new ITCSQLCommande(cst_AlterFiscalCode, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

            // A zero return here stops the chain before BillingTitle, ShippingTitle and BirthDate.
            // Any column already added by an earlier step is kept.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
            {
                tSQLCommande = new ITCSQLCommande(cst_AlterBillingTitle, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                {
                    tSQLCommande = new ITCSQLCommande(cst_AlterShippingTitle, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                    {
                        tSQLCommande = new ITCSQLCommande(cst_AlterBirthDate, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);
                        // Only this fourth call returning a nonzero value yields OK.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0) return ResultServiceHelper.NewResultOK();
                    }
                }
            }

            // Every failing step lands here with the same SR.ErrorUpdatingDatabase message.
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
        /// No SQL is issued here, so a partial run of Init is not reversed.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
