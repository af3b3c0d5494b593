/*
 * Creates a table keyed by account and hash code that holds three nullable timestamps, but only
 * when the table is not already there. Init runs a catalog query and records in _Exists whether
 * the table's AccountsID column is present. Execute reads that flag and either issues the CREATE
 * TABLE or returns success without touching the database. Init has to run first on the same
 * instance: a fresh instance's flag is false, so Execute alone would always try the create.
 */
using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _6_90_SageMuranoOLLastOperationCreate : AbstractDbVerXCallBack
    {
        // COLUMN
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageMuranoOnlineLastOperation' and Column_Name='AccountsID'";

        /// <summary>
        /// Written only by Init and read by Execute; it stays false if Init was not called or the
        /// probe did not return 1.
        /// </summary>
        private bool _Exists;

        // COMMAND TEXT
        const string cst_createMuranoOLLastOperation = "CREATE TABLE [SageMuranoOnlineLastOperation](\r\n" +
                                        "    [AccountsID] [int] NOT NULL,\r\n" +
                                        "    [Hashcode] [nvarchar](255) NOT NULL,\r\n" +
                                        "    [LastImportProduct] [datetime] NULL,\r\n" +
                                        "    [LastImportUser] [datetime] NULL,\r\n" +
                                        "    [LastExportOrder] [datetime] NULL,\r\n" +
                                        "    PRIMARY KEY (AccountsID,Hashcode))";


        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // The type pattern skips a null or non-int scalar, which leaves the flag false, so
                // Execute then attempts the create.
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
                // The composite primary key allows one row per AccountsID and Hashcode pair; a
                // second insert of the same pair is rejected by the database.
                using (var cmd = new ITCSQLCommande(cst_createMuranoOLLastOperation, CommandType.Text, ITCTypeRequete.ReaderText))
                {
                    // A zero result from the driver is mapped to the localized database update
                    // error; any other value counts as success.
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
