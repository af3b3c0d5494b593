
/*
 * Adds four nullable columns to the Orders table: FiscalCode, BillingTitle, ShippingTitle and
 * FollowUp. Init sends one plain-text statement per column through args.ManagerDriver, in the
 * order the constants are listed. Each statement runs only if the previous ExecuteNonQuery call
 * returned a nonzero value. Execute, Finish and RollBack do no database work and simply report
 * success.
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
    sealed class _3_50_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        const string cst_AlterFiscalCode = "ALTER TABLE Orders ADD FiscalCode [NVARCHAR](30) NULL";
        const string cst_AlterBillingTitle = "ALTER TABLE Orders ADD BillingTitle [NVARCHAR](30) NULL";
        const string cst_AlterShippingTitle = "ALTER TABLE Orders ADD ShippingTitle [NVARCHAR](30) NULL";
        /// <summary>
        /// FollowUp is a nullable bit with no default, so existing orders read NULL rather than
        /// false once the column exists.
        /// </summary>
        const string cst_AlterFollowUp = "ALTER TABLE Orders ADD FollowUp [bit] NULL";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public _3_50_DataOrdersUpdate() : base(typeof(_3_50_DataOrdersUpdate)) { }
        #endregion

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande tSQLCommande = new ITCSQLCommande(cst_AlterFiscalCode, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

            // A zero return counts as failure and skips every later statement. For example, if
            // BillingTitle returns 0, neither ShippingTitle nor FollowUp is attempted, but
            // FiscalCode stays added.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
            {
                tSQLCommande = new ITCSQLCommande(cst_AlterBillingTitle, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                {
                    tSQLCommande = new ITCSQLCommande(cst_AlterShippingTitle, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                    {
                        tSQLCommande = new ITCSQLCommande(cst_AlterFollowUp, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0) return ResultServiceHelper.NewResultOK();
                    }
                }
            }


            // This is reached from any of the four failing checks. The shared
            // SR.ErrorUpdatingDatabase text does not say which column stopped the chain.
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
        /// This issues no SQL, so columns that Init has already added are not dropped here.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
