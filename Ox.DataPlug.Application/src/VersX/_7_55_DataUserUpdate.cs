/*
 * Adds a nullable bit column TemporaryEmail to Users unless Init has already found it. Init stores
 * in _Exists whether information_schema reports exactly one matching column, and Execute reads
 * that flag, so Init must come first on the same instance. Unlike the steps that alter existing
 * columns, the ALTER here runs when the flag is false.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using System.Data;
    public class _7_55_DataUserUpdate : AbstractDbVerXCallBack
    {
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Users' and Column_Name='TemporaryEmail'";
        private bool _Exists = false;
        private const string cst_AlterAddTemporaryEmail = "ALTER TABLE Users ADD TemporaryEmail bit NULL";
        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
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

        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args) 
        {
            // A failed Init check also lands here, whether it returned null, a value that is not
            // an int, or a count other than 1, so the ADD is tried even then.
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_AlterAddTemporaryEmail, CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // A non-zero return counts as success; zero leads to the database-update error
                    // below.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
         }
    }
}
