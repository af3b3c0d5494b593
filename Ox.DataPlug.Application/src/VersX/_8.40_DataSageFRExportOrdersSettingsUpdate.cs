/*
 * Adds three nullable columns to SageFRExportDocumentsSettings: the bits MapAllPaymentMethod and
 * FormatCustomerAccountRef and the tinyint CustomerAccountRefLength. Init counts matching rows in
 * information_schema.columns for MapAllPaymentMethod and sets _Exists only when the count is
 * exactly 1. Execute reads that flag, so it relies on Init having run on the same instance. If the
 * column is missing, Execute runs the three ALTER TABLE statements as a nested chain, each one
 * started only after the previous one returned nonzero.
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
    internal sealed class _8_40_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region var.

        /// <summary>
        /// The count is 1 only when a single table of that name has the column. A count of 0, or a
        /// match in more than one schema, leaves _Exists false.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='MapAllPaymentMethod'";
        private const string cst_AlterAddMapAllPaymentMethod = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapAllPaymentMethod bit NULL";
        private const string cst_AlterAddFormatCustomerAccountRef = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD FormatCustomerAccountRef bit NULL";
        /// <summary>
        /// CustomerAccountRefLength is a tinyint, so it holds whole numbers from 0 to 255.
        /// </summary>
        private const string cst_AlterAddCustomerAccountRefLength = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD CustomerAccountRefLength tinyint NULL";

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
                using (var _sqlc = new ITCSQLCommande(cst_AlterAddMapAllPaymentMethod, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    int _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlc);
                    if (_result != 0)
                    {
                        using (var _sqlcr = new ITCSQLCommande(cst_AlterAddFormatCustomerAccountRef, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                        {
                            _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlcr);
                            if (_result != 0)
                            {
                                using (var _sqlcrl = new ITCSQLCommande(cst_AlterAddCustomerAccountRefLength, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                {
                                    _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlcrl);
                                    if (_result != 0)
                                        return ResultServiceHelper.NewResultOK();
                                }
                            }
                        }
                    }
                }
                // Reached when any of the three ALTERs returns 0, after the ALTERs before it have
                // already run. If MapAllPaymentMethod was added, a later Init finds it and Execute
                // then skips all three.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            return ResultServiceHelper.NewResultOK();
        }

        #endregion Implementations
    }
}
