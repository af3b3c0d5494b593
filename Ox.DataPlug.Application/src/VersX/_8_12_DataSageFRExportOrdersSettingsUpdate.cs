/*
 * Adds the nullable nvarchar(35) column MapOrderCartCoupon to SageFRExportDocumentsSettings when
 * it is missing. Init stores in _Exists whether information_schema lists the column. Execute must
 * come after Init and issues the ALTER only when the flag is false.
 */
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_12_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region CST REQUESTERS
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='MapOrderCartCoupon'";
        private const string cst_AlterAddMapOrderCartCoupon = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderCartCoupon nvarchar(35) NULL";

        #endregion

        private bool _Exists;

        public _8_12_DataSageFRExportOrdersSettingsUpdate()
        { }

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // Count(1) is 1 when the column is present and 0 when it is not. Only an exact 1
                // sets the flag, and a null or non-int scalar leaves it false.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
                if (result != null && result == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // Zero affected rows from the ALTER is reported as the localized update error; any
                // other count returns OK at once.
                using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddMapOrderCartCoupon, System.Data.CommandType.Text, ITCTypeRequete.Query))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                        return ResultServiceHelper.NewResultOK();
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // The column was already there, so nothing is changed and the step counts as
            // successful.
            return ResultServiceHelper.NewResultOK();
        }

    }
}
