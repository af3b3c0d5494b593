/*
 * Adds a nullable bit CashOnDelivery column to Orders when Init does not find it. Init counts the
 * column in information_schema and sets _Exists only on a count of 1. Execute reads that flag, so
 * it relies on Init having run first on the same instance.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using System.Data;
    internal sealed class _7_56_DataOrderUpdate : AbstractDbVerXCallBack
    {
        private bool _Exists = false;
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='CashOnDelivery'";
        private const string cst_AlterColCashOnDelivery = "ALTER TABLE Orders ADD CashOnDelivery [bit] NULL";

        public _7_56_DataOrderUpdate()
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
            // When the flag is false, whether from a count of 0 or from a scalar that is not an
            // int, the ADD is attempted. When it is true, the call changes nothing and reports
            // success.
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_AlterColCashOnDelivery, CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }
                // Reached only when the ADD returned zero; the command has already been disposed
                // by the using block.
                return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
