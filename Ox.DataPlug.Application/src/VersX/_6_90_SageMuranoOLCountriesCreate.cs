using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Helpers = Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la BDD de gestion pour la connexion Murano Online
    /// </summary>
    internal sealed class _6_90_SageMuranoOLCountriesCreate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête pour connaitre l'existence ou non de la table qui va être créée
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageMuranoOnlineCountries' and Column_Name='AccountsID'";

        /// <summary>
        /// Flag interne pour savoir si la MAJ doit se déclarer faite ou non
        /// </summary>
        private bool _Exists;

        /// <summary>
        /// Requête de création de la table
        /// </summary>
        private const string cst_createMuranoOLCountries = @"CREATE TABLE [SageMuranoOnlineCountries](
    [AccountsID] [int] NOT NULL,
    [ApplicationId] [nvarchar](12) NOT NULL,
    [Iso] [nvarchar](3) NULL,
    [Name] [nvarchar](50) NULL,
    PRIMARY KEY (AccountsID,ApplicationId))";

        /// <summary>
        /// <para>Initialisation de la mise à jour verX</para>
        /// <para>Regarde si la table à créer existe ou non . Valeur retournée sous _Exists</para>
        /// </summary>
        /// <param name="sender">Inutilisé</param>
        /// <param name="args">Callback de mise à jour de la BDD de gestion</param>
        /// <returns>Résultat positif ou d'erreur</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The table is detected through its AccountsID column. Count 1 means the table exists.
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // A null or non-Int32 scalar leaves _Exists false, so the CREATE TABLE is
                // attempted.
                Nullable<Int32> RetVal = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Nullable<Int32>;
                if (RetVal.HasValue)
                {
                    // Only an exact count of 1 means the table is present.
                    if (RetVal == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// <para>Si la table n'existe pas</para>
        /// <para>Execution de la requête de création de la table</para>
        /// </summary>
        /// <param name="sender">Inutilisé</param>
        /// <param name="args">Callback de mise à jour de la BDD de gestion</param>
        /// <returns>Résultat positif ou d'erreur</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The table is created only when absent, because CREATE TABLE fails on an existing
            // table.
            if (_Exists == false)
            {
                // The primary key (AccountsID, ApplicationId) allows one country row per
                // ApplicationId within each account. Iso and Name may be NULL.
                using (ITCSQLCommande cmdt = new ITCSQLCommande(cst_createMuranoOLCountries, System.Data.CommandType.Text, ITCTypeRequete.Query))
                {
                    // A non-zero return means success. Zero yields the update error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdt) != 0)
                    {
                        return Helpers.ResultServiceHelper.NewResultOK();
                    }
                    return Helpers.ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }
    }
}
