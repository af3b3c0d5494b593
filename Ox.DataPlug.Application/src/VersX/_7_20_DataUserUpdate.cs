/*
 * Adds the nullable nvarchar(50) columns BillingStateName and ShippingStateName to Users. Init
 * asks information_schema whether BillingStateName exists and stores the answer in _Exists.
 * Execute runs after Init and adds the two columns in order, attempting the second only after the
 * first reports a nonzero count. It returns ErrorUpdatingDatabase when either ALTER reports zero.
 */
namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _7_20_DataUserUpdate : Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
    {
        /// <summary>
        /// CASE WHEN EXISTS yields exactly 1 or 0 rather than a count, so the == 1 test in Init
        /// matches presence directly.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Users' and column_name = 'BillingStateName')) then 1 else 0 end";
        private bool _Exists = false;

        private const string cst_AlterAddBillingStateName = "ALTER TABLE Users ADD BillingStateName [nvarchar] (50) NULL";
        private const string cst_AlterAddShippingStateName = "ALTER TABLE Users ADD ShippingStateName [nvarchar] (50) NULL";

        public _7_20_DataUserUpdate()
            : base()
        {
        }

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text))
            {
                // A scalar that is not a boxed int leaves the Nullable empty, and _Exists stays
                // false as if the column were missing.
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
            // The probe checks only BillingStateName, the first column added, so once it exists
            // both ALTERs are skipped whatever state ShippingStateName is in.
            if (this._Exists == false)
            {
                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddBillingStateName, System.Data.CommandType.Text))
                {
                    if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd) != 0)
                    {
                        using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd2 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddShippingStateName, System.Data.CommandType.Text))
                        {
                            if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd2) != 0)
                            {
                                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
                            }
                        }
                    }

                    // Reached when either ALTER reports zero, whether or not the first one already
                    // succeeded.
                    return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
            }
        }

    }
}
