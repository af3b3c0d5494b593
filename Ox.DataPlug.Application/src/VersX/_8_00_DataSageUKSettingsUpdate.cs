using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Application.VersX._8_00_DataSageUKSettingsUpdate
    /// Classe de mise à jour des données.
    /// (oOo) DataPlug - Nov. 2018 -
    /// Class   : _8_00_DataSageUKSettingsUpdate
    /// Ajoute la colonne ActiveScheduler dans la table SageUKSettings et y reporte la valeur de la table des comptes.
    /// </summary>
    internal sealed class _8_00_DataSageUKSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constantes privées
        /// <summary>
        /// Returns 1 when ActiveScheduler already exists on SageUKSettings and 0 otherwise; Init
        /// reads this count to decide whether Execute does any work.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns " +
                                                "where table_name = 'SageUKSettings' and Column_Name='ActiveScheduler'";
        /// <summary>
        /// The column is nullable, so existing rows start as NULL until the copies below fill them.
        /// </summary>
        private const string cst_AlterAddActiveScheduler = "ALTER TABLE [SageUKSettings] ADD ActiveScheduler bit NULL";
        /// <summary>
        /// Copies the flag from Accounts to the linked settings rows. Rows whose account flag is
        /// NULL are matched by neither this update nor the next one, so they stay NULL.
        /// </summary>
        private const string cst_UpdateActiveSchedulerInSageUKSettings_1 = "update SageUKSettings set ActiveScheduler = 1 " +
                                        "where AccountsId in (select ID from Accounts where ActiveScheduler = 1)";
        private const string cst_UpdateActiveSchedulerInSageUKSettings_0 = "update SageUKSettings set ActiveScheduler = 0 " +
                                                                           "where AccountsId in (select ID from Accounts where ActiveScheduler = 0)";
        /// <summary>
        /// Clears the account-level flag, but only for accounts that have a settings row. Accounts
        /// without one keep their value.
        /// </summary>
        private const string cst_UpdateActiveSchedulerInAccounts = "update Accounts set ActiveScheduler = 0 " +
                                                                   "where ID in (select AccountsId from SageUKSettings)";
        #endregion
        /// <summary>Renseigne si la colonne ActiveScheduler existe déjà dans la table SageUkSettings.</summary>
        private bool _Exists;
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public _8_00_DataSageUKSettingsUpdate()
        {
        }
        #endregion
        #region Méthodes publiques

        /// <summary>
        /// Méthode Init.
        /// </summary>
        /// <param name="sender">Le demandeur sous la forme d'un objet.</param>
        /// <param name="args">Les arguments de type <c>IOxDbVersXCallBackArgs</c>.</param>
        /// <returns>Un résultat de type <c>IResult</c>.</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text))
            {
                // The scalar is read as a nullable int, so a result of any other type becomes null
                // and leaves _Exists false.
                var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
                if (result.HasValue && result == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Méthode Execute.
        /// </summary>
        /// <param name="sender">Le demandeur sous la forme d'un objet.</param>
        /// <param name="args">Les arguments de type <c>IOxDbVersXCallBackArgs</c>.</param>
        /// <returns>Un résultat de type <c>IResult</c>.</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Makes the step rerunnable. When the column was found in Init, the whole step is
            // skipped, including the copies.
            if (_Exists)
                return ResultServiceHelper.NewResultOK();

            using (var command = new ITCSQLCommande(cst_AlterAddActiveScheduler, CommandType.Text))
            {
                // Any non-zero return, including a negative one, counts as success. Only a zero
                // return leads to the error below.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                {
                    var command_1 = new ITCSQLCommande(cst_UpdateActiveSchedulerInSageUKSettings_1, CommandType.Text);

                    var command_0 = new ITCSQLCommande(cst_UpdateActiveSchedulerInSageUKSettings_0, CommandType.Text);

                    var commandInAccounts = new ITCSQLCommande(cst_UpdateActiveSchedulerInAccounts, CommandType.Text);

                    // The order matters. Both copies must read Accounts before the last command
                    // sets its flags to 0; run the other way round, every copied value would be 0.
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command_1);
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command_0);
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandInAccounts);

                    return ResultServiceHelper.NewResultOK();
                }
            }
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }
        #endregion
    }
}
