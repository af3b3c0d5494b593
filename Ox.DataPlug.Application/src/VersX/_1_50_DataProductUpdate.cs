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
    /// Application.VersX._1_50_DataProductUpdate
    /// Classe de mise à jour des données.
    /// (oOo) DataPlug - Juil. 2017 -
    /// Class   : _1_50_DataProductUpdate
    /// Ajoute le colonne ExternalItemID dans la table Products.
    /// Ajoute le colonne ExternalCategoryID dans la table Products.
    /// </summary>
    internal sealed class _1_50_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region SQL commands
        /// <summary>
        /// ExternalItemID is limited to 18 characters and ExternalCategoryID to 10. Longer values
        /// are rejected by the database on write.
        /// </summary>
        private const string cst_AlterColExternalItemID = @"ALTER TABLE Products ADD ExternalItemID [NVARCHAR] (18) NULL";
        private const string cst_AlterColExternalCategoryID = @"ALTER TABLE Products ADD ExternalCategoryID [NVARCHAR] (10) NULL";
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public _1_50_DataProductUpdate()
        { }
        #endregion

        #region IOxDbVersXCallBack

        /// <summary>
        /// Ajoute la colonne ExternalItemID dans la table Products.
        /// Ajoute la colonne ExternalCategoryID dans la table Products.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The second ALTER runs only if the first returned non-zero. If the second returns
            // zero, ExternalItemID stays added while the step still reports an error.
            var command = new ITCSQLCommande(cst_AlterColExternalItemID, CommandType.Text);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
            {
                command = new ITCSQLCommande(cst_AlterColExternalCategoryID, CommandType.Text);
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }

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
            // Both columns are added in Init, so this phase has nothing left to do.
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
            // Rollback keeps any columns added in Init.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
