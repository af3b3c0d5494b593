using System.Linq;
using Ox.Sys;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Ajout des colonnes Bundles (ntext) et BundlesNeedToUpdate (bit) pour les listes de composition de produits
    /// </summary>
    internal sealed class _4_83_DataProductUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête sql permettant d'ajouter la colonne Bundles
        /// </summary>
        private const string cst_AlterAddBundles = "ALTER TABLE Products ADD Bundles [nText] NULL";

        /// <summary>
        /// Requête sql permettant d'ajouter la colonne BundlesNeedToUpdate
        /// </summary>
        private const string cst_AlterAddBundlesNeedToUpdate = "ALTER TABLE Products ADD BundlesNeedToUpdate [bit] NULL";

        /// <summary>
        /// Requête SQL permettant de savoir si la colonne bundles existe dans la table Products
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Products' and column_name = 'bundles')) then 1 else 0 end";

        /// <summary>
        /// Champ privé permettant de savoir si la colonne bundles existe dans la table Products
        /// </summary>
        private bool _Exists = false;

        #region Methods
        /// <summary>
        /// Runs before Execute and checks only for the bundles column. Its presence is taken to
        /// mean that both columns of this step are already in Products.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Normal))
            {
                // A non-int scalar yields null, which leaves _Exists false and leads Execute to
                // add the columns.
                int? aExist = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, aITCSQLCommande) as int?;
                if (aExist != null)
                {
                    if (aExist == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Adds Bundles first and BundlesNeedToUpdate second. The second ALTER runs only after the
        /// first reports a non-zero count.
        /// </summary>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // When bundles is already present, neither ALTER runs and the step succeeds.
            if (!_Exists)
            {
                using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_AlterAddBundles, System.Data.CommandType.Text, ITCTypeRequete.Normal))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, aITCSQLCommande) != 0)
                    {
                        using (ITCSQLCommande aITCSQLCommande2 = new ITCSQLCommande(cst_AlterAddBundlesNeedToUpdate, System.Data.CommandType.Text, ITCTypeRequete.Normal))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, aITCSQLCommande2) != 0)
                            {
                                return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                    // Reached when either ALTER reports zero. If the second ALTER reports zero,
                    // Bundles has already been added when the error is returned.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase); 
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
        #endregion

    }
}
