namespace Ox.DataPlug.Application.VersX
{
    #region " Using Directives "

    using System.Data;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;
    #endregion

    /// <summary>
    /// Alter table for SageUKSettings
    /// Add AutoAllocateStock as column
    /// Update data
    /// </summary>
    /// <since>2014.06.26</since>
    internal sealed class _4_99_SageUKSettingsUpdate : AbstractDbVerXCallBack
    {
        #region " Constantes "
        /// <summary>
        /// Command string that tells us whether or not the column exists
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageUKSettings' and Column_Name='AutoAllocateStock'";

        /// <summary>
        /// Command string to alter the table
        /// </summary>
        private const string cst_addAutoAllocateColumn = "ALTER TABLE [SageUKSettings] ADD [AutoAllocateStock] bit NULL";

        /// <summary>
        /// Command string to set default value
        /// </summary>
        private const string cst_updateCurrentReccord = "UPDATE SageUKSettings SET AutoAllocateStock=0";

        /// <summary>
        /// Command string to set column mandatory
        /// </summary>
        private const string cst_AutoAllocateColumnMandatory = "ALTER TABLE SageUKSettings ALTER COLUMN AutoAllocateStock bit NOT NULL";
        #endregion

        #region " Attributs "
        /// <summary>
        /// Flag whether or not column exists
        /// </summary>
        private bool _Exists;
        #endregion

        #region " Verx "
        /// <summary>
        /// Init table variables
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // init command to check if column exists
            using (var _Command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Schema))
            {
                // get result to check if column exists
                var _result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, _Command) as int?;

                // check count
                if (_result.HasValue && _result == 1)
                    _Exists = true;
            }

            // set default state
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Execute verx
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // evaluate query result
            // if column already exists just skip else add column in table
            if (_Exists == false)
            {
                // create a cpommand
                using (var _alterCommand = new ITCSQLCommande(cst_addAutoAllocateColumn, CommandType.Text, ITCTypeRequete.Schema))
                {
                    // add field in table
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _alterCommand) != 0)
                    {
                        // add command and execute
                        using (var _setDefaultValCommand = new ITCSQLCommande(cst_updateCurrentReccord, CommandType.Text, ITCTypeRequete.Schema))
                        {
                            // set default value
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _setDefaultValCommand) != -1)
                            {
                                // alter column to not null
                                using (var _alterColumnCommand = new ITCSQLCommande(cst_AutoAllocateColumnMandatory, CommandType.Text, ITCTypeRequete.Schema))
                                {
                                    // Setting the column to NOT NULL is the last step. It comes
                                    // after the UPDATE so that no existing row is left null when
                                    // the constraint is applied.
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _alterColumnCommand) != 0)
                                        // set default state
                                        return ResultServiceHelper.NewResultOK();
                                }
                            }
                        }
                    }

                    // Reached when any of the three steps reports failure. Steps that already ran
                    // are not undone, so a column added here can stay nullable.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
                // set default state
                return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
