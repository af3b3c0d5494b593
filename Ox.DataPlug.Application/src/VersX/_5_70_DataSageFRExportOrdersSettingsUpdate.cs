/*
 * Adds two nullable columns, MapCustomerEUAccount and MapCustomerExportAccount, to
 * SageFRExportOrdersSettings when the first of them is missing. Init counts matching rows in
 * information_schema.columns and records in _Exists whether MapCustomerEUAccount is present.
 * Execute then uses that flag, so Init must run on the same instance before Execute. When the
 * column is missing, the two ALTER statements run one after the other, and if either reports zero
 * the step returns an error.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _5_70_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapCustomerEUAccount'";
        const string cst_AlterAddMapCustomerEUAccount = "ALTER TABLE SageFRExportOrdersSettings ADD [MapCustomerEUAccount] [nvarchar](17) NULL";
        const string cst_AlterAddMapCustomerExportAccount = "ALTER TABLE SageFRExportOrdersSettings ADD [MapCustomerExportAccount] [nvarchar](17) NULL";

        /// <summary>
        /// Set by Init and read by Execute. It stays false unless the count query returned exactly
        /// 1.
        /// </summary>
        private bool _Exists = false;

        public _5_70_DataSageFRExportOrdersSettingsUpdate() { }

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCreate = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Select))
            {
                // The `as int?` gives null for a null or non-int scalar, and in that case the
                // column is treated as missing.
                var ret = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCreate) as int?;
                if (ret.HasValue)
                {
                    if (ret.Value == 1)
                    {
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Only MapCustomerEUAccount is checked. MapCustomerExportAccount is added whenever the
            // first column was missing.
            if (!_Exists)
            {
                using (ITCSQLCommande sqlAlter = new ITCSQLCommande(cst_AlterAddMapCustomerEUAccount, CommandType.Text, ITCTypeRequete.tr_Insert))
                {
                    // The second ALTER is attempted only when the first reports a nonzero result.
                    // Zero skips it and falls through to the error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlter) != 0)
                    {
                        using (ITCSQLCommande sqlAlter1 = new ITCSQLCommande(cst_AlterAddMapCustomerExportAccount, CommandType.Text, ITCTypeRequete.tr_Insert))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlter1) != 0)
                            {
                                return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                }

                // Reached when either ALTER reported zero.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            return ResultServiceHelper.NewResultOK();
        }
    }
}
