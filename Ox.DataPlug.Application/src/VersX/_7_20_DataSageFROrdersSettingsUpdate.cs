/*
 * Adds the nullable nvarchar(18) column MapPaymentFees to SageFRExportOrdersSettings when it is
 * missing. Init counts the column in information_schema and records the result in _Exists. Execute
 * relies on Init having run first and issues the single ALTER only when that flag is false.
 */
namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _7_20_DataSageFROrdersSettingsUpdate : Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
    {
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapPaymentFees'";
        private bool _Exists = false;

        private const string cst_AlterAddMapPaymentFees = "ALTER TABLE SageFRExportOrdersSettings ADD MapPaymentFees [nvarchar] (18) NULL";

        public _7_20_DataSageFROrdersSettingsUpdate()
            : base()
        {
        }

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text))
            {
                // Count(1) gives 1 when the column is present. A scalar that is not an int makes
                // the as cast yield no value, which leaves _Exists false.
                System.Nullable<int> dbResult = IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, dbCmd) as System.Nullable<int>;
                if (dbResult.HasValue && dbResult == 1)
                {
                    this._Exists = true;
                }
            }

            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
        }

        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (this._Exists == false)
            {
                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddMapPaymentFees, System.Data.CommandType.Text))
                {
                    // A nonzero count from the ALTER is taken as success.
                    if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd) != 0)
                    {
                        return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
                    }
                }

                // Reached only when the ALTER reported zero, and turns that into an
                // ErrorUpdatingDatabase result.
                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }

            // The column already exists, so nothing is altered and the run counts as success.
            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
        }

    }
}
