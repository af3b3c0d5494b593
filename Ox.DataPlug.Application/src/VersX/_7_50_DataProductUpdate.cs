namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Adds TaxClassID and TaxClassName to Products. Init records whether TaxClassName, added
    /// last, is already present, and Execute skips both ALTERs when it is.
    /// </summary>
    internal sealed class _7_50_DataProductUpdate : Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
    {
        /// <summary>
        /// Count(1) over information_schema.columns yields 1 when the column exists and 0 when it
        /// doesn't, so only an exact 1 counts as present.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='TaxClassName'";
        private bool _Exists = false;

        private const string cst_AlterAddTaxClassID = "ALTER TABLE Products ADD TaxClassID int NULL";
        private const string cst_AlterAddTaxClassName = "ALTER TABLE Products ADD TaxClassName [nvarchar](50) NULL";

        public _7_50_DataProductUpdate()
            : base()
        {
        }

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text))
            {
                // The "as int?" cast gives null for anything that is not a boxed int. In that case
                // _Exists stays false and the ALTERs run.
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
            // Only TaxClassName is probed; a TaxClassID that an earlier run added is not added
            // again, so a table that has TaxClassID but lacks TaxClassName gets TaxClassName.
            if (this._Exists == false)
            {
                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddTaxClassID, System.Data.CommandType.Text))
                {
                    // TaxClassName is added only when TaxClassID is there or this ALTER reports a
                    // nonzero count.
                    if (ColumnExists(args, "Products", "TaxClassID") || IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd) != 0)
                    {
                        using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd2 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddTaxClassName, System.Data.CommandType.Text))
                        {
                            if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd2) != 0)
                            {
                                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                }
            }

            // This method returns OK on every path, including when either ALTER reports zero.
            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
        }

    }
}
