/*
 * Creates a table of named entries keyed by account and a 12-character ApplicationId, each
 * optionally linked to a CountryId, unless the table already exists. Init checks the catalog for
 * the AccountsID column and stores the answer in _Exists. Execute creates the table only while
 * that flag is false, which makes running Init first on the same instance a requirement. An
 * existing table leaves the database untouched and yields success.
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
    internal sealed class _6_90_SageMuranoOLRegionsCreate : AbstractDbVerXCallBack
    {
        // COLUMN
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageMuranoOnlineRegions' and Column_Name='AccountsID'";

        private bool _Exists;

        // COMMAND TEXT
        const string cst_createMuranoOLRegions = "CREATE TABLE [SageMuranoOnlineRegions](\r\n" +
                                        "    [AccountsID] [int] NOT NULL,\r\n" +
                                        "    [ApplicationId] [nvarchar](12) NOT NULL,\r\n" +
                                        "    [Name] [nvarchar](50) NULL,\r\n" +
                                        "    [CountryId] [nvarchar](50) NULL,\r\n" +
                                        "    PRIMARY KEY (AccountsID,ApplicationId))";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // A null or non-int scalar is skipped, so the flag stays false and Execute
                // attempts the create.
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
                // The composite primary key keeps one row per AccountsID and ApplicationId pair;
                // Name and CountryId are optional.
                using (var cmd = new ITCSQLCommande(cst_createMuranoOLRegions, CommandType.Text, ITCTypeRequete.ReaderText))
                {
                    // A driver result of 0 becomes the localized database update error; every
                    // other value is reported as success.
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
