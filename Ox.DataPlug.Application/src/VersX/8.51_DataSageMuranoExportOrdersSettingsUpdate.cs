/*
 * Adds a nullable nvarchar(20) column ItemPaymentFees to SageMuranoExportOrdersSettings as part of
 * a database update. Init queries information_schema.columns for the column and records in _Exists
 * whether it was found. Execute uses that flag, so Init has to run first on the same instance.
 * When the column is missing, a single ALTER TABLE is sent, and its return value decides between
 * success and an error result.
 */
using System.Linq;
using System.Data;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_51_DataSageMuranoExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region - Constants -
        /// <summary>
        /// Returns how many columns match the table and column name; Init treats exactly 1 as
        /// found.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageMuranoExportOrdersSettings' and Column_Name='ItemPaymentFees'";
        private const string cst_AlterAddItemPaymentFees = @"ALTER TABLE [SageMuranoExportOrdersSettings] ADD [ItemPaymentFees] [nvarchar](20) NULL";
        #endregion


        /// <summary>
        /// False until Init sees a count of 1; a false value makes Execute attempt the ALTER.
        /// </summary>
        private bool _Exists;
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Test sur existance
            using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // Example: a table without the column returns 0, so iResult is 0 and _Exists stays
                // false.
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
                using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_AlterAddItemPaymentFees, CommandType.Text, ITCTypeRequete.SQL))
                {
                    // A zero from ExecuteNonQuery falls through to the error result.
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
