/*
 * Adds the nullable MapCustomerEUTIAccount column to SageFRExportOrdersSettings only when it is
 * not already there. Init counts matching rows in information_schema.columns and sets _Exists when
 * the count is exactly 1. Execute reads that flag, so Init must run first on the same instance. A
 * missing column gets a single ALTER, and a zero result from the driver becomes an
 * ErrorUpdatingDatabase result.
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
    internal sealed class _5_80_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapCustomerEUTIAccount'";
        const string cst_AlterAddMapCustomerEUTIAccount = "ALTER TABLE SageFRExportOrdersSettings ADD [MapCustomerEUTIAccount] [nvarchar](17) NULL";

        /// <summary>
        /// Carries Init's column check over to Execute. It stays false when the scalar is null, not
        /// an int, or not 1.
        /// </summary>
        private bool _Exists = false;

        public _5_80_DataSageFRExportOrdersSettingsUpdate() { }

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCreate = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Select))
            {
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
            if (!_Exists)
            {
                // A 17-character nullable column, the same width as MapCustomerAccount and the two
                // columns added by the 5_70 step.
                using (ITCSQLCommande sqlAlter = new ITCSQLCommande(cst_AlterAddMapCustomerEUTIAccount, CommandType.Text, ITCTypeRequete.tr_Insert))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlter) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }

                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            // The column already existed, so there is nothing to change.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
