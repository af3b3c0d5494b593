using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Helpers = Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la BDD de gestion pour la connexion à EBP pour l'export de commandes 5.45
    /// </summary>
    internal sealed class _5_45_EBPUpdateSettings : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête pour connaitre l'existence ou non des colonnes qui vont être rajouté
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPSettings' and Column_Name='TaxFRCountryISOCode'";

        /// <summary>
        /// Flag interne pour savoir si la MAJ doit se déclarer faite ou non
        /// </summary>
        private bool _Exists;

        /// <summary>
        /// Requête d'ajout de colonne de lieu de taxe
        /// </summary>
        private const string cst_AlterAddTaxFRCountryISOCode = @"ALTER TABLE [EBPSettings] Add [TaxFRCountryISOCode] nvarchar(5) NULL";
        /// <summary>
        /// The six tax-location columns share one shape: nullable nvarchar(5), one per country
        /// code. Only the FR column is probed in Init, so it stands for the whole group.
        /// </summary>
        private const string cst_AlterAddTaxENCountryISOCode = @"ALTER TABLE [EBPSettings] Add [TaxENCountryISOCode] nvarchar(5) NULL";
        private const string cst_AlterAddTaxESCountryISOCode = @"ALTER TABLE [EBPSettings] Add [TaxESCountryISOCode] nvarchar(5) NULL";
        private const string cst_AlterAddTaxDECountryISOCode = @"ALTER TABLE [EBPSettings] Add [TaxDECountryISOCode] nvarchar(5) NULL";
        private const string cst_AlterAddTaxNLCountryISOCode = @"ALTER TABLE [EBPSettings] Add [TaxNLCountryISOCode] nvarchar(5) NULL";
        private const string cst_AlterAddTaxITCountryISOCode = @"ALTER TABLE [EBPSettings] Add [TaxITCountryISOCode] nvarchar(5) NULL";        


        /// <summary>
        /// <para>Initialisation de la mise à jour verX</para>
        /// <para>Regarde si les colonnes à rajouter existent ou non . Valeur retournée sous _Exists</para>
        /// </summary>
        /// <param name="sender">Inutilisé</param>
        /// <param name="args">Callback de mise à jour de la BDD de gestion</param>
        /// <returns>Résultat positif ou d'erreur</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The Count(1) probe on information_schema.columns returns 0 or 1 for this table and
            // column name. Init must run before Execute so that _Exists is set.
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // A null or non-Int32 scalar leaves _Exists false, which lets Execute attempt the
                // ALTER statements.
                Nullable<Int32> RetVal = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Nullable<Int32>;
                if (RetVal.HasValue)
                {
                    // Only an exact count of 1 marks the column as present. Any other value is
                    // treated as absent.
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
        /// <para>Execution de la requête de mise à jour de la table en rajoutant la/les colonnes</para>
        /// </summary>
        /// <param name="sender">Inutilisé</param>
        /// <param name="args">Callback de mise à jour de la BDD de gestion</param>
        /// <returns>Résultat positif ou d'erreur</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // All six columns are skipped as soon as the FR column exists. A database with FR but
            // missing another tax column is not completed by this step.
            if (_Exists == false)
            {
                // Commands run in list order and stop at the first one reporting zero. Columns
                // added before that point are not removed here.
                foreach (ITCSQLCommande cmdt in CommandList())
                {
                    // A zero return is treated as failure and ends the step with an error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdt) == 0)
                    {
                        return Helpers.ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// <para>Récupere la liste des commandes à choisir</para>
        /// </summary>
        /// <returns>List de ITCSQLCommande</returns>
        private List<ITCSQLCommande> CommandList()
        {
            // FR comes first because it is the column probed by Init. If FR is added but a later
            // one fails, a rerun sees FR and skips the rest.
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddTaxFRCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterAddTaxENCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterAddTaxESCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterAddTaxDECountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterAddTaxNLCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterAddTaxITCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.Query)
            };
        }
    }
}
