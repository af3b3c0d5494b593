using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Helpers = Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la BDD de gestion pour le plugin Sage UK
    /// </summary>
    internal sealed class _5_51_DataSageUKSettingsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête pour connaitre l'existence ou non des colonnes qui vont être rajouté
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageUKSettings' and Column_Name='OverwriteCustomerInfos'";

        /// <summary>
        /// Flag interne pour savoir si la MAJ doit se déclarer faite ou non
        /// </summary>
        private bool _Exists;

        /// <summary>
        /// Requête d'ajout de colonne de mise à jour des infos clients
        /// </summary>
        private const string cst_AlterAddOverwriteCustomerInfos = @"ALTER TABLE [SageUKSettings] ADD OverwriteCustomerInfos bit NULL";
        
        /// <summary>
        /// <para>Initialisation de la mise à jour verX</para>
        /// <para>Regarde si la colonne à rajouter existe ou non . Valeur retournée sous _Exists</para>
        /// </summary>
        /// <param name="sender">Inutilisé</param>
        /// <param name="args">Callback de mise à jour de la BDD de gestion</param>
        /// <returns>Résultat positif ou d'erreur</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The probe returns 0 or 1 for the OverwriteCustomerInfos column of SageUKSettings.
            // Init must precede Execute.
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // A null or non-Int32 scalar keeps _Exists false, so the column add is attempted.
                Nullable<Int32> RetVal = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Nullable<Int32>;
                if (RetVal.HasValue)
                {
                    // Only an exact count of 1 marks the column as already added.
                    if (RetVal == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// <para>Si la colonne n'existe pas</para>
        /// <para>Execution de la requête de mise à jour de la table en rajoutant la/les colonne(s)</para>
        /// </summary>
        /// <param name="sender">Inutilisé</param>
        /// <param name="args">Callback de mise à jour de la BDD de gestion</param>
        /// <returns>Résultat positif ou d'erreur</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The column is added only when absent. The new bit column is nullable, so existing
            // rows receive NULL.
            if (_Exists == false)
            {
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterAddOverwriteCustomerInfos, System.Data.CommandType.Text, ITCTypeRequete.Query))
                {
                    // Success requires a non-zero return. Any zero result, including one after the
                    // using block ends, falls through to the error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        return Helpers.ResultServiceHelper.NewResultOK();
                    }
                }
                return Helpers.ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }
    }
}
