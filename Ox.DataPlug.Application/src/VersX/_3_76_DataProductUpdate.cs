/*
 * Adds a RealtedItemsNeedToUpdate bit column to the Products table as a database version upgrade
 * step. Init runs the single ALTER and maps a nonzero driver result to success and zero to the
 * ErrorUpdatingDatabase error. Execute, Finish and RollBack perform no work and always return
 * success, so a rollback leaves the column in place.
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
    internal sealed class _3_76_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// No NULL or NOT NULL is given, so the new column's nullability follows the database's
        /// default for added columns; existing rows get no value supplied here.
        /// </summary>
        private const string cst_AlterAddRealtedItemsNeedToUpdate = "ALTER TABLE Products ADD RealtedItemsNeedToUpdate [bit]";
        #endregion

        #region Object

        //------------------------------------------------------------------------------------------------------------------------
        public _3_76_DataProductUpdate()
        {
        }

        #endregion

        #region Methods
        #region Public

        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Disposed by the using block whichever result is returned.
            using (ITCSQLCommande l_ProductsCommande = new ITCSQLCommande(_3_76_DataProductUpdate.cst_AlterAddRealtedItemsNeedToUpdate, CommandType.Text))
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_ProductsCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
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
