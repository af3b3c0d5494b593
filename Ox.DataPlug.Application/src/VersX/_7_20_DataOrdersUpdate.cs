/*
 * Adds six nullable columns to the Orders table as a schema-version callback: four float
 * payment-fee columns and two nvarchar(50) state-name columns. Init probes information_schema for
 * PaymentFeesTaxRate and stores the answer in _Exists, which Execute reads. Init therefore has to
 * run first; without it _Exists stays false and Execute attempts every ALTER. Execute runs the
 * ALTER statements one at a time, each nested inside the previous one's nonzero-count check.
 */
namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _7_20_DataOrdersUpdate : Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
    {
        /// <summary>
        /// Counts the matching rows in information_schema.columns, so a present column gives 1 and
        /// an absent one gives 0. Only PaymentFeesTaxRate is probed, and it stands for all six
        /// columns.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='PaymentFeesTaxRate'";
        /// <summary>
        /// Becomes true once Init has seen PaymentFeesTaxRate. Nothing else sets it, so it keeps
        /// its value for the life of the instance.
        /// </summary>
        private bool _Exists = false;

        private const string cst_AlterAddBillingStateName = "ALTER TABLE Orders ADD BillingStateName [nvarchar] (50) NULL";
        private const string cst_AlterAddShippingStateName = "ALTER TABLE Orders ADD ShippingStateName [nvarchar] (50) NULL";

        private const string cst_AlterAddPaymentFeesTaxRate = "ALTER TABLE Orders ADD PaymentFeesTaxRate float NULL";
        private const string cst_AlterAddPaymentFeesTaxExc = "ALTER TABLE Orders ADD PaymentFeesTaxExc float NULL";
        private const string cst_AlterAddPaymentFeesTaxInc = "ALTER TABLE Orders ADD PaymentFeesTaxInc float NULL";
        private const string cst_AlterAddPaymentFeesVATAmount = "ALTER TABLE Orders ADD PaymentFeesVATAmount float NULL";

        public _7_20_DataOrdersUpdate()
            : base()
        {
        }

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text))
            {
                // The scalar is unboxed with as. Anything other than a boxed int, such as null or
                // a long, yields an empty Nullable and leaves _Exists false, just as a count of 0
                // does.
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
            // When PaymentFeesTaxRate already exists, none of the six ALTERs runs, whatever the
            // state of the other five columns.
            if (this._Exists == false)
            {
                // The execution order differs from the declaration order of the constants: the
                // four payment-fee columns go first, then BillingStateName, then
                // ShippingStateName.
                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddPaymentFeesTaxRate, System.Data.CommandType.Text))
                {
                    // A zero count here or at any later step stops the chain, so the later ALTERs
                    // are not attempted and control falls through to the OK result at the end.
                    if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd) != 0)
                    {
                        using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd2 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddPaymentFeesTaxExc, System.Data.CommandType.Text))
                        {
                            if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd2) != 0)
                            {
                                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd3 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddPaymentFeesTaxInc, System.Data.CommandType.Text))
                                {
                                    if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd3) != 0)
                                    {
                                        using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd4 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddPaymentFeesVATAmount, System.Data.CommandType.Text))
                                        {
                                            if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd4) != 0)
                                            {
                                                using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd5 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddBillingStateName, System.Data.CommandType.Text))
                                                {
                                                    if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd5) != 0)
                                                    {
                                                        using (IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande dbCmd6 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddShippingStateName, System.Data.CommandType.Text))
                                                        {
                                                            if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dbCmd6) != 0)
                                                            {
                                                                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached when PaymentFeesTaxRate already exists or when any ALTER in the chain
            // reports zero; this path returns the same OK result as the one after all six ALTERs.
            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
        }
     }
}
