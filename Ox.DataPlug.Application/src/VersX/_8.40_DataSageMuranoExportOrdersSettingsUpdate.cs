/*
 * Adds a nullable bit column CreateInvoice to SageMuranoExportOrdersSettings if
 * information_schema.columns shows it is not there yet. Init stores the outcome of that count in
 * _Exists and Execute acts on it, so Init must run first on the same instance. Execute issues a
 * single ALTER TABLE and returns success for a nonzero result; otherwise it returns the update
 * error.
 */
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
    /// Update Database 8.40
    /// </summary>
    internal sealed class _8_40_DataSageMuranoExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region var.

        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageMuranoExportOrdersSettings' and Column_Name='CreateInvoice'";
        private const string cst_AlterAddCreateInvoice = @"ALTER TABLE [SageMuranoExportOrdersSettings] ADD CreateInvoice bit NULL";

        /// <summary>
        /// Stays false unless the count is exactly 1. A count of 0, a null or non-int scalar, or a
        /// count of 2 all lead Execute to run the ALTER.
        /// </summary>
        private bool _Exists;

        #endregion var.

        #region Implementations

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var _sqlc = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                int? _result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, _sqlc) as int?;
                if (_result != null && _result == 1)
                {
                    _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (var _sqlc = new ITCSQLCommande(cst_AlterAddCreateInvoice, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    int _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlc);
                    if (_result != 0)
                        return ResultServiceHelper.NewResultOK();
                }

                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            // Also returned when the column already exists, so repeated runs succeed without
            // changing the table.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion Implementations
    }
}
