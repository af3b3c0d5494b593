using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using System.Data;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Application.VersX._1_10_DataAccountUpdate
    /// Classe de mise à jour des données.
    /// (oOo) DataPlug - Juin. 2016 -
    /// Class   : _1_10_DataAccountUpdate
    /// </summary>
    internal sealed class _1_10_DataAccountUpdate : AbstractDbVerXCallBack
    {
        #region SQL commands 
        /// <summary>
        /// The four columns are nullable, so existing Accounts rows keep NULL in each of them after
        /// the upgrade.
        /// </summary>
        private const string cst_AlterColSageDataSourceName = @"ALTER TABLE Accounts ADD SageDataSourceName [NVARCHAR] (50) NULL";
        private const string cst_AlterColSageSaveUserPassword = @"ALTER TABLE Accounts ADD SageSaveUserPassword [BIT] NULL";
        private const string cst_AlterColSageUserPassword = @"ALTER TABLE Accounts ADD SageUserPassword [NVARCHAR](50) NULL";
        private const string cst_AlterColSageUserName = @"ALTER TABLE Accounts ADD SageUserName [NVARCHAR](35) NULL";
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public _1_10_DataAccountUpdate()
        { }
        #endregion

        #region AbstractDbVerXCallBack

        /// <summary>
        /// Méthode Init.
        /// Ajoute la colonne SageDataSourceName a la table des Accounts.
        /// Ajoute la colonne SageSaveUserPassword a la table des Accounts.
        /// Ajoute la colonne SageUserPassword a la table des Accounts.
        /// Ajoute la colonne SageUserName a la table des Accounts.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Each ALTER runs only if the previous one returned non-zero. The first zero return
            // stops the chain and reports ErrorUpdatingDatabase, leaving any columns already added
            // in place.
            var command = new ITCSQLCommande(cst_AlterColSageDataSourceName, CommandType.Text);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
            {
                command = new ITCSQLCommande(cst_AlterColSageSaveUserPassword, CommandType.Text);
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                {
                    command = new ITCSQLCommande(cst_AlterColSageUserPassword, CommandType.Text);
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {
                        command = new ITCSQLCommande(cst_AlterColSageUserName, CommandType.Text);
                        // This is reached only when all four ALTERs returned non-zero.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                        {
                            return ResultServiceHelper.NewResultOK();
                        }

                    }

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
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // All the schema changes happen in Init, so this phase has nothing left to do.
            return ResultServiceHelper.NewResultOK();
        }


        #endregion
    }
}
