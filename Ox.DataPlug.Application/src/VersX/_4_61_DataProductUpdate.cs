/*
 * Adds three nullable integer columns, CategoryParentID, CategoryParentID1 and CategoryParentID2,
 * to the Products table during the Init step of a versioned database update callback. Each ALTER
 * runs only when the one before it returned a nonzero result from ExecuteNonQuery, so the chain
 * stops at the first zero and Init reports SR.ErrorUpdatingDatabase. Execute, Finish and RollBack
 * do no work and report success, so the whole schema change happens in Init.
 */
using Ox.Sys;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Implements IOxDbVersXCallBack directly instead of deriving from AbstractDbVerXCallBack, so
    /// it must supply all four callback members itself.
    /// </summary>
    sealed class _4_61_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        const string cst_AlterColCategoryParentID = "ALTER TABLE Products ADD CategoryParentID [INT] NULL";
        const string cst_AlterColCategoryParentID1 = "ALTER TABLE Products ADD CategoryParentID1 [INT] NULL";
        const string cst_AlterColCategoryParentID2 = "ALTER TABLE Products ADD CategoryParentID2 [INT] NULL";
        #region IOxDbVersXCallBack Membres

        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterColCategoryParentID, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
            {
                // Zero is the only failure value here; any other result, negative ones included,
                // lets the next column be added.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    using (ITCSQLCommande cmd1 = new ITCSQLCommande(cst_AlterColCategoryParentID1, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
                    {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd1) != 0)
                        {
                            using (ITCSQLCommande cmd2 = new ITCSQLCommande(cst_AlterColCategoryParentID2, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
                            {
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                                {
                                    return ResultServiceHelper.NewResultOK();
                                }
                            }
                        }
                    }
                }
            }

            // Reached when any of the three ALTERs returns zero; columns added before that point
            // stay, since RollBack does nothing.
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
    }
}
