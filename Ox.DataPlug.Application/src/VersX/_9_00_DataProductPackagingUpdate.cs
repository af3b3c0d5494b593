/*
 * Widens ProductPackaging.ItemSKU to nullable nvarchar(40), but only when that column exists. Init
 * counts the column in information_schema and sets _Exists when the count is 1. Execute then runs
 * the ALTER and reports success only if ExecuteNonQuery returns a non-zero count.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_00_DataProductPackagingUpdate : AbstractDbVerXCallBack
    {
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'ProductPackaging' and Column_Name='ItemSKU'";
        private bool _Exists;
        private const string cst_AlterItemSKU = "ALTER TABLE ProductPackaging ALTER COLUMN ItemSKU [nvarchar](40) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists))
            {
                int? nb;
                if ((nb = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?) != null)
                {
                    if (nb == 1)
                    { // Les colonnes existent déjà
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // When the column is absent, or Init could not read the count as an int, nothing is
            // altered and success is returned.
            if (_Exists)
            {
                using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterItemSKU))
                {
                    // A zero count leaves the using block, which disposes the command, and falls
                    // through to the ErrorUpdatingDatabase error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }

                }
                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
            return ResultServiceHelper.NewResultOK();
        }
    }
}
