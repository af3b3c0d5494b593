/*
 * Adds two nullable columns, SourceTypeID and SourceOrderID, to the Orders table as one step of a
 * database version upgrade. All the work happens in Init, which runs the two ALTER statements in
 * sequence and stops at the first one whose driver result is zero. Execute, Finish and RollBack do
 * nothing and report success.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _3_68_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// Both ALTER statements declare their columns NULL, so existing Orders rows need no value
        /// when the columns are added.
        /// </summary>
        private const string cst_AlterSourceTypeID = "ALTER TABLE Orders ADD SourceTypeID [TINYINT] NULL";
        private const string cst_AlterSourceOrderID = "ALTER TABLE Orders ADD SourceOrderID [NVARCHAR](32) NULL";
        #endregion

        #region Object

        //------------------------------------------------------------------------------------------------------------------------
        public _3_68_DataOrdersUpdate()
        {
        }

        #endregion

        #region Methods
        #region Public

        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande l_Commande = new ITCSQLCommande(_3_68_DataOrdersUpdate.cst_AlterSourceTypeID, CommandType.Text);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
            {
                // cst_AlterSourceOrderID
                l_Commande = new ITCSQLCommande(_3_68_DataOrdersUpdate.cst_AlterSourceOrderID, CommandType.Text);
                // The second ALTER runs only after the first returned nonzero; if this one returns
                // zero, SourceTypeID has already been added and stays, since RollBack does
                // nothing.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
            }

            // Reached when either driver call returns zero.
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

        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
        #endregion
    }
}
