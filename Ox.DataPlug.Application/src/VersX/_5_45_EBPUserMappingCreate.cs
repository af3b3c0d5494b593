using System;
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
    internal sealed class _5_45_EBPUserMappingCreate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête pour connaitre l'existence ou non de la table qui va être créée
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPUserMapping' and Column_Name='AccountsID'";

        /// <summary>
        /// Flag interne pour savoir si la MAJ doit se déclarer faite ou non
        /// </summary>
        private bool _Exists;

        /// <summary>
        /// Requête de création de la table
        /// </summary>
        private const string cst_CreateEBPUserMapping = @"CREATE TABLE EBPUserMapping(
	        AccountsID int NOT NULL,
	        UserID int NOT NULL,
	        CodeEBP nvarchar(50) NOT NULL,
	        Email nvarchar(100) NOT NULL,
	        WaitingEBP bit NOT NULL,
            OrderId int NOT NULL,
            PRIMARY KEY (AccountsID,UserID))";

        /// <summary>
        /// <para>Initialisation de la mise à jour verX</para>
        /// <para>Regarde si la table à créer existe ou non . Valeur retournée sous _Exists</para>
        /// </summary>
        /// <param name="sender">Inutilisé</param>
        /// <param name="args">Callback de mise à jour de la BDD de gestion</param>
        /// <returns>Résultat positif ou d'erreur</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The table is detected through one of its columns, AccountsID, rather than through
            // the table list. A table named EBPUserMapping without that column would count as
            // absent.
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // A null or non-Int32 scalar leaves _Exists false, so Execute attempts the CREATE
                // TABLE.
                Nullable<Int32> RetVal = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Nullable<Int32>;
                if (RetVal.HasValue)
                {
                    // Only an exact count of 1 means the table exists.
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
            // The CREATE TABLE runs only when the probe found nothing. Running it on an existing
            // table would fail.
            if (_Exists == false)
            {
                // The composite primary key (AccountsID, UserID) allows one mapping per user
                // within an account. Duplicate pairs are rejected by the database.
                using (ITCSQLCommande cmdt = new ITCSQLCommande(cst_CreateEBPUserMapping, System.Data.CommandType.Text, ITCTypeRequete.Query))
                {
                    // A non-zero return counts as success. Zero yields the update error result.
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
