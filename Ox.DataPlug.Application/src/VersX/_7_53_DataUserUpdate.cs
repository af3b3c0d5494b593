/*
 * Makes the billing and shipping street and other-info columns of Users, four in all, nullable
 * nvarchar(50), but only when Init finds BillingAddressStreet present. Init counts matching
 * information_schema rows and sets _Exists only on a count of exactly 1. Execute relies on that
 * flag, so Init must run first on the same instance. Execute chains the ALTER statements so each
 * runs only if the one before returned non-zero, and it returns success only after all four do.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using System.Data;
    internal sealed class _7_53_DataUserUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// False until Init sees a count of 1. Only BillingAddressStreet is tested, so the presence
        /// of the other three columns is not checked before they are altered.
        /// </summary>
        private bool _Exists = false;
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Users' and Column_Name='BillingAddressStreet'";
        private const string cst_AlterColBillingAddressStreet = "ALTER TABLE Users ALTER COLUMN BillingAddressStreet [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressOtherInfo = "ALTER TABLE Users ALTER COLUMN BillingAddressOtherInfo [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressStreet = "ALTER TABLE Users ALTER COLUMN ShippingAddressStreet [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressOtherInfo = "ALTER TABLE Users ALTER COLUMN ShippingAddressOtherInfo [nvarchar](50) NULL";

        public _7_53_DataUserUpdate()
        {
        }

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // The `as int?` yields null when the scalar is not a boxed int, which keeps
                // _Exists false, just as a count of 0 does.
                int? already_exists = (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommande) as int?);
                if (already_exists != null)
                {
                    if (already_exists == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_AlterColBillingAddressStreet, CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // The order is billing street, billing other-info, shipping street, then
                    // shipping other-info. A zero at step two, for example, leaves both shipping
                    // statements unrun and reaches the error return.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        using (ITCSQLCommande billingStreet = new ITCSQLCommande(cst_AlterColBillingAddressOtherInfo, CommandType.Text, ITCTypeRequete.tr_Scalar))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, billingStreet) != 0)
                            {
                                using (ITCSQLCommande shippingStreet = new ITCSQLCommande(cst_AlterColShippingAddressStreet, CommandType.Text, ITCTypeRequete.tr_Scalar))
                                {
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, shippingStreet) != 0)
                                    {
                                        using (ITCSQLCommande shippingStreet2 = new ITCSQLCommande(cst_AlterColShippingAddressOtherInfo, CommandType.Text, ITCTypeRequete.tr_Scalar))
                                        {
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, shippingStreet2) != 0)
                                            {
                                                return ResultServiceHelper.NewResultOK();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached by any zero return in the chain; statements that already ran before the
                // zero are not reverted here.
                return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
