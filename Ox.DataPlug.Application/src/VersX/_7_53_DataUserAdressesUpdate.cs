/*
 * Makes the AddressStreet and AddressOtherInfo columns of UsersAddresses nullable nvarchar(50)
 * when the upgrade finds AddressStreet present. Init runs a count against information_schema and
 * stores the outcome in _Exists. Execute reads that flag, so it depends on Init having run first
 * on the same instance. When the flag is set, the two ALTER statements run in order, the second
 * only after the first returns non-zero. When it is not set, nothing is changed and success is
 * returned.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using System.Data;
    internal sealed class _7_53_DataUserAdressesUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Set only by Init, and only when the count is exactly 1; a null scalar, a value that is
        /// not a boxed int, or any other count leaves it false.
        /// </summary>
        private bool _Exists = false;
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'UsersAddresses' and Column_Name='AddressStreet'";
        private const string cst_AlterColAddressStreet = "ALTER TABLE UsersAddresses ALTER COLUMN AddressStreet [nvarchar](50) NULL";
        private const string cst_AlterColAddressOtherInfo = "ALTER TABLE UsersAddresses ALTER COLUMN AddressOtherInfo [nvarchar](50) NULL";

        public _7_53_DataUserAdressesUpdate()
        {
        }

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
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
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_AlterColAddressStreet, CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // A zero return counts as failure: the AddressOtherInfo change is skipped and
                    // control falls through to the error return below.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        using (ITCSQLCommande billingStreet = new ITCSQLCommande(cst_AlterColAddressOtherInfo, CommandType.Text, ITCTypeRequete.tr_Scalar))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, billingStreet) != 0)
                            {
                                return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                }
                return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
