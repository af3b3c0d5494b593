/*
 * Creates the SageMuranoOnlineSettings table as a database version step, with one row per
 * AccountsID. Init runs first and queries information_schema for the AccountsID column, then
 * stores the answer in _Exists. Execute reads that flag and issues the CREATE TABLE only when the
 * query did not return 1. The flag is the only state shared between the two calls, so Execute
 * depends on Init having run on the same instance before it.
 */
using System;
using System.Linq;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
    {
    internal sealed class _6_90_SageMuranoOLSettingsCreate : AbstractDbVerXCallBack
        {
        /// <summary>
        /// Count(1) yields 1 when the column is present and 0 otherwise, and the presence of the
        /// column is taken to mean the table exists.
        /// </summary>
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageMuranoOnlineSettings' and Column_Name='AccountsID'";
        /// <summary>
        /// Stays false unless Init sees exactly 1, so a missing or non-int scalar leads Execute to
        /// attempt the create.
        /// </summary>
        private bool _Exists;

        const string cst_createMuranoOLSettings =
            @"CREATE TABLE [SageMuranoOnlineSettings](
    [AccountsID] [int] NOT NULL,
    [ApplicationCode] [nvarchar](100) NULL,
    [SecretKey] [nvarchar](100) NULL,
    [ClientId] [nvarchar](100) NULL,
    [ApplicationId] [nvarchar](100) NULL,
    [ApplicationName] [nvarchar](100) NULL,
    [CompanyId] [nvarchar](100) NULL,
    [CompanyName] [nvarchar](100) NULL,
    [LoadResourcesSate] [int] NOT NULL,
    [ActiveScheduler] bit NOT NULL,
    PRIMARY KEY (AccountsID))";


#pragma warning disable 0168
        public override IResult Init (object sender, IOxDbVersXCallBackArgs args)
            {
            using (var to_command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                {
                var lo_rows = ITCManagerDriver.ExecuteScalar (args.ManagerDriver, to_command) as Nullable<int>;
                // The cast gives null for anything not boxed as an int, and only the value 1 sets
                // the flag.
                if (lo_rows != null && lo_rows == 1)
                    _Exists = true;
                }
            return ResultServiceHelper.NewResultOK ();
            }
#pragma warning restore 0168

        public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
            {
            if (!_Exists)
                {
                using (var to_command = new ITCSQLCommande(cst_createMuranoOLSettings, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                    {
                    // A zero result from ExecuteNonQuery is treated as failure and returned as an
                    // ErrorUpdatingDatabase result instead of OK.
                    if (ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_command) == 0)
                        return ResultServiceHelper.NewError (DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            return ResultServiceHelper.NewResultOK ();
            }
        }
    }
