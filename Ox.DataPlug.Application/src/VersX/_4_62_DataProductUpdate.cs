/*
 * Adds the nullable RemoteURL (nvarchar 200) and RemoteURLNeedToUpdate (bit) columns to the
 * Products table during the Execute step of a versioned database update. Init does nothing, and
 * Finish and RollBack come from AbstractDbVerXCallBack. The second ALTER runs only when the first
 * returns a nonzero result.
 */
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Produits mise à jour data version 4.6.2
    /// </summary>
    sealed class _4_62_DataProductUpdate : AbstractDbVerXCallBack
    {
        #region IOxDbVersXCallBack Membres
        const string cst_AlterAddRemoteURL = "ALTER TABLE Products ADD RemoteURL [nvarchar](200) NULL";
        const string cst_AlterAddRemoteURLNeedToUpdate = "ALTER TABLE Products ADD RemoteURLNeedToUpdate [bit] NULL";
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterAddRemoteURL, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    using (ITCSQLCommande cmdneedtoupdateColumn = new ITCSQLCommande(cst_AlterAddRemoteURLNeedToUpdate, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
                    {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdneedtoupdateColumn) != 0)
                        {
                            return ResultServiceHelper.NewResultOK();
                        }
                    }
                }
                // Reached when either ALTER returns zero; if only the second one failed, RemoteURL
                // has already been added and is left in place.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
        }

        #endregion
    }
}
