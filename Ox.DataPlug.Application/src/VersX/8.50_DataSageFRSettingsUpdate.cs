/*
 * Adds the nullable bit column DisableWizards to the SageFRSettings table as a database update
 * step, but only when the column is not there yet. Init runs a count query against
 * information_schema.columns and records the outcome in _Exists. Execute reads that flag and
 * either issues the ALTER TABLE or reports success with no change. Init must therefore run before
 * Execute on the same instance.
 */
using System.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxServices.Data.VerX;


namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_50_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Yields 0 when the column is absent and 1 when one matching column is found; Init reads
        /// the result as a scalar.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='DisableWizards'";
        /// <summary>
        /// Only Init sets this flag. It stays false by default, so Execute alters the table if Init
        /// never ran or found no column.
        /// </summary>
        private bool _Exists;

        private const string cst_AlterAddDisableWizards = @"ALTER TABLE SageFRSettings ADD DisableWizards [bit] NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Test sur existance
            using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // The as int? cast gives null for a null or non-int scalar, which leaves _Exists
                // false; only a count of exactly 1 marks the column as present.
                int? iResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmdSQLExist) as int?;
                if (iResult.HasValue && iResult.Value == 1)
                    this._Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Si n'existe pas
            if (!this._Exists)
            {
                using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_AlterAddDisableWizards, CommandType.Text, ITCTypeRequete.SQL))
                {
                    // A non-zero return from the driver counts as success; zero falls through to
                    // the error result below.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdSQLExist) != 0)
                        return ResultServiceHelper.NewResultOK();
                }
                return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
            }

            // Sinon action automatiquement validée
            return ResultServiceHelper.NewResultOK();
        }

    }
}
