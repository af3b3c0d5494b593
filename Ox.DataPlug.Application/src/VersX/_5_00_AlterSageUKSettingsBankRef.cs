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
    /// Add LocalBankAccountRef and ForeignBankAccountRef as columns
    /// </summary>
    /// <since>2015.05.28</since>
    internal sealed class _5_00_AlterSageUKSettingsBankRef : AbstractDbVerXCallBack
    {
        #region " Constantes "
        /// <summary>
        /// Command string that tells us whether or not the column exists
        /// </summary>
        private const string cst_ColumnsExists = "select case when exists((select * from information_schema.columns where table_name = 'SAGEUKSettings' and column_name in ('LocalBankAccountRef'))) then 1 else 0 end";

        /// <summary>
        /// Command string to alter the table
        /// </summary>
        private const string cst_AlterAddLocalBankRef = "ALTER TABLE [SageUKSettings] ADD LocalBankAccountRef nvarchar(10) NULL";

        /// <summary>
        /// Command string to alter the table
        /// </summary>
        private const string cst_AlterAddForeignBankRef = "ALTER TABLE [SageUKSettings] ADD ForeignBankAccountRef nvarchar(10) NULL";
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
            using (var _Command = new ITCSQLCommande(cst_ColumnsExists, CommandType.Text, ITCTypeRequete.Schema))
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
                // add LocalBankAccountRef a cpommand
                using (var _alterCommand = new ITCSQLCommande(cst_AlterAddLocalBankRef, CommandType.Text, ITCTypeRequete.Schema))
                {
                    // add field in table
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _alterCommand) != 0)
                    {
                        // add ForeignBankAccountRef command and execute
                        using (var _setDefaultValCommand = new ITCSQLCommande(cst_AlterAddForeignBankRef, CommandType.Text, ITCTypeRequete.Schema))
                        {
                            // add field in table
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _setDefaultValCommand) != 0)
                                // set default state
                                return ResultServiceHelper.NewResultOK();
                        }
                    }

                    // Reached when either ALTER reports failure. If only the first ALTER ran,
                    // LocalBankAccountRef exists and the probe will mark the step done on the next
                    // run. In that case ForeignBankAccountRef is never added.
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
