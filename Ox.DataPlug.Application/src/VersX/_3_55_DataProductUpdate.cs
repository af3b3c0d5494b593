
/*
 * Adds two nullable INT columns, SageNoGamme1 and SageNoGamme2, to the Products table. Init runs
 * the first ALTER statement and runs the second only if the first ExecuteNonQuery call returned a
 * nonzero value. Execute, Finish and RollBack return OK without touching the database.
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
    sealed class _3_55_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// Both columns are nullable INT with no default, so existing products hold NULL in them
        /// after the change.
        /// </summary>
        const string cst_SageNoGamme1 = "ALTER TABLE Products ADD SageNoGamme1 [INT] NULL";
        const string cst_SageNoGamme2 = "ALTER TABLE Products ADD SageNoGamme2 [INT] NULL";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public _3_55_DataProductUpdate() : base(typeof(_3_55_DataProductUpdate)) { }
        #endregion

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande tSQLCommande = new ITCSQLCommande(cst_SageNoGamme1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

            // A zero return skips the SageNoGamme2 statement entirely and goes straight to the
            // error result.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
            {

                tSQLCommande = new ITCSQLCommande(cst_SageNoGamme2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0) return ResultServiceHelper.NewResultOK();
            }

            // This is reached when either call returns zero. If only the second call failed,
            // SageNoGamme1 is already in place.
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
        /// This returns OK without SQL; it does not drop either column.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
