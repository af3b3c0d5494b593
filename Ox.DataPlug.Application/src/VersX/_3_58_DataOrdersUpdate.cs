
/*
 * Adds one nullable column, TrackingNumber, to the Orders table. Init runs the ALTER statement
 * through args.ManagerDriver and returns OK only if ExecuteNonQuery returns a nonzero value.
 * Execute, Finish and RollBack perform no database work and report success.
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
    sealed class _3_58_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// TrackingNumber allows at most 10 characters, so a longer tracking value will not fit in
        /// this column.
        /// </summary>
        const string cst_AlterTrackingNumber = "ALTER TABLE Orders ADD TrackingNumber [NVARCHAR](10) NULL";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public _3_58_DataOrdersUpdate() : base(typeof(_3_58_DataOrdersUpdate)) { }
        #endregion

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande tSQLCommande = new ITCSQLCommande(cst_AlterTrackingNumber, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

            // With only one statement there is no chain: a nonzero result returns OK at once, and
            // zero falls through to the error below.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0) return ResultServiceHelper.NewResultOK();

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
        /// This returns OK without SQL, so it does not remove the TrackingNumber column.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
