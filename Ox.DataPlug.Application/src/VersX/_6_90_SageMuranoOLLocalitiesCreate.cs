/*
 * Creates a table of named entries keyed by account and a 12-character ApplicationId, each
 * optionally carrying a RegionId, and skips creation when the table exists. Init probes the
 * catalog for the AccountsID column and sets _Exists. Execute then issues the CREATE TABLE only
 * while that flag is false, so Init must run before Execute on the same instance. When the table
 * is already present, the whole step reduces to returning success.
 */
using System;
using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _6_90_SageMuranoOLLocalitiesCreate : AbstractDbVerXCallBack
    {
        // COLUMN
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageMuranoOnlineLocalities' and Column_Name='AccountsID'";

        private bool _Exists;

        // COMMAND TEXT
        const string cst_createMuranoOLLocalities = "CREATE TABLE [SageMuranoOnlineLocalities](\r\n" +
                                        "    [AccountsID] [int] NOT NULL,\r\n" +
                                        "    [ApplicationId] [nvarchar](12) NOT NULL,\r\n" +
                                        "    [Name] [nvarchar](60) NULL,\r\n" +
                                        "    [RegionId] [nvarchar](12) NULL,\r\n" +
                                        "    PRIMARY KEY (AccountsID,ApplicationId))";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // A scalar that is null or not an int fails the pattern, leaving _Exists false and
                // letting the create go ahead.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is int nb)
                {
                    if (nb == 1)
                    {
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                // Rows are unique per AccountsID and ApplicationId pair, so the same ApplicationId
                // can occur under different accounts.
                using (var cmd = new ITCSQLCommande(cst_createMuranoOLLocalities, CommandType.Text, ITCTypeRequete.ReaderText))
                {
                    // Only a zero return is treated as failure and turned into the localized
                    // update error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }

                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }
    }
}
