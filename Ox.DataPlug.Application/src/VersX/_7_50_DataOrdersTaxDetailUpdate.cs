namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Adds TaxRateID and TaxRateName (nvarchar 30) to OrdersTaxDetail. Presence is judged by
    /// TaxRateName, added last, alone.
    /// </summary>
    internal sealed class _7_50_DataOrdersTaxDetailUpdate : Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
    {
        /// <summary>
        /// The EXISTS form returns a single 0 or 1, which is what the "== 1" test in Init expects.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'OrdersTaxDetail' and column_name = 'TaxRateName')) then 1 else 0 end";
        private bool _Exists = false;

        private const string cst_AlterAddTaxRateID = "ALTER TABLE OrdersTaxDetail ADD TaxRateID int NULL";
        private const string cst_AlterAddTaxRateName = "ALTER TABLE OrdersTaxDetail ADD TaxRateName [nvarchar] (30) NULL";

        public _7_50_DataOrdersTaxDetailUpdate()
            : base()
        {
        }

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text))
            {
                // Any scalar that is not a boxed int becomes null and counts as "column missing".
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
                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddTaxRateID, System.Data.CommandType.Text))
                {
                    // TaxRateName depends on TaxRateID being there (an earlier run may have added
                    // it) or this ALTER returning nonzero. A zero skips it and leads to the error
                    // below.
                    if (ColumnExists(args, "OrdersTaxDetail", "TaxRateID") || IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd) != 0)
                    {
                        using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd2 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddTaxRateName, System.Data.CommandType.Text))
                        {
                            if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd2) != 0)
                            {
                                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
                            }
                        }
                    }

                    // A failure after TaxRateID was added leaves it in place, and a later run adds
                    // TaxRateName alone.
                    return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                // TaxRateName already exists, so both ALTERs are skipped.
                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
            }
        }
    }
}
