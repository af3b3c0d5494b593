namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Adds TaxUserGroupID and TaxUserGroupName to Users. Only the second column is probed before
    /// the columns missing are added.
    /// </summary>
    internal sealed class _7_50_DataUserUpdate : Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
    {
        /// <summary>
        /// The CASE WHEN EXISTS form always returns exactly 0 or 1, however many rows match.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Users' and column_name = 'TaxUserGroupName')) then 1 else 0 end";
        private bool _Exists = false;

        private const string cst_AlterAddTaxUserGroupID = "ALTER TABLE Users ADD TaxUserGroupID int NULL";
        private const string cst_AlterAddTaxUserGroupName = "ALTER TABLE Users ADD TaxUserGroupName [nvarchar](50) NULL";

        public _7_50_DataUserUpdate()
            : base()
        {
        }

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text))
            {
                // A null or non-int result leaves _Exists false, and the ALTERs are then
                // attempted.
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
                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddTaxUserGroupID, System.Data.CommandType.Text))
                {
                    // The columns are added in order. TaxUserGroupName is tried only after
                    // TaxUserGroupID is found (an earlier run added it) or reports a nonzero count.
                    if (ColumnExists(args, "Users", "TaxUserGroupID") || IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd) != 0)
                    {
                        using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd2 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddTaxUserGroupName, System.Data.CommandType.Text))
                        {
                            if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd2) != 0)
                            {
                                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
                            }
                        }
                    }

                    // Reached when either ALTER reports zero. If the first succeeded,
                    // TaxUserGroupID stays in place, and the next run adds TaxUserGroupName alone.
                    return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                // The probed column already exists, so nothing is altered.
                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
            }
        }

    }
}
