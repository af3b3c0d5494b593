/*
 * Adds the nullable nvarchar(10) column LastAccountRef to SageUKSettings unless information_schema
 * already lists it. Init runs the probe and sets _Exists. Execute must follow Init because it
 * reads that flag to decide whether to send the ALTER, and it turns a zero count from the ALTER
 * into an error result.
 */
namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _7_20_DataSageUKSettingsUpdate : Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
    {
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageUKSettings' and Column_Name='LastAccountRef'";
        private bool _Exists = false;

        /// <summary>
        /// The table name is bracketed here, while the probe query matches it as a plain string.
        /// </summary>
        private const string cst_AlterAddLastAccountRef = "ALTER TABLE [SageUKSettings] ADD LastAccountRef [nvarchar] (10) NULL";

        public _7_20_DataSageUKSettingsUpdate()
            : base()
        {
        }

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text))
            {
                // For example, a present column makes Count(1) return 1, so _Exists becomes true.
                // A count of 0, or a scalar that is not a boxed int, leaves it false.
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
                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddLastAccountRef, System.Data.CommandType.Text))
                {
                    if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd) != 0)
                    {
                        return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
                    }
                }

                // Only a zero from ExecuteNonQuery reaches this error.
                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }

            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
        }

    }
}
