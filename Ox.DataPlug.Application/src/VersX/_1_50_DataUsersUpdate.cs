using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Application.VersX._1_50_DataUsersUpdate.
    /// Classe de mise à jour des données.
    /// (oOo) DataPlug - Juil. 2017 -
    /// Class   : _1_50_DataUsersUpdate
    /// Ajoute le colonne ExternalID dans la table des Users.
    /// </summary>
    internal sealed class _1_50_DataUsersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region SQL commands
        /// <summary>
        /// Running this on a table that already has ExternalID makes the ALTER fail, because no
        /// existence check is made first.
        /// </summary>
        private const string cst_AlterColExternalID = @"ALTER TABLE Users ADD ExternalID [NVARCHAR] (20) NULL";
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public _1_50_DataUsersUpdate()
        { }
        #endregion

        #region IOxDbVersXCallBack
        /// <summary>
        /// Méthode Init.
        /// Ajoute la colonne ExternalID dans la table des Users.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            var command = new ITCSQLCommande(cst_AlterColExternalID, CommandType.Text);
            // Any non-zero return counts as success, and only zero leads to ErrorUpdatingDatabase.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
            {
                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// Méthode Execute.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // All the work is done in Init, so the remaining phases just report success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Méthode Finish.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Méthode RollBack.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXRollBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
	    {
		    // Nothing is undone here, so a column added in Init is kept if the upgrade is rolled
		    // back.
		    return ResultServiceHelper.NewResultOK();
	    }
        #endregion
    }
}
