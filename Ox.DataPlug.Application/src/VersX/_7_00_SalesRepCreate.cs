/*
 * Creates the SalesRep table with code, e-mail, names, password, a ToDelete flag and timestamps,
 * scoped by AccountsID and AppId. Init runs the existence query against information_schema.tables
 * and sets _Exists. Execute depends on that flag and runs CREATE TABLE only when the table was not
 * found. The table declares no foreign keys, so no other table needs to exist first.
 */
using System;
using System.Linq;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices;

namespace Ox.DataPlug.Application.VersX
    {
    internal sealed class _7_00_SalesRepCreate : AbstractDbVerXCallBack
        {
        private bool _Exists;
        /// <summary>
        /// Returns 1 when a table named SalesRep is listed and 0 otherwise.
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'SalesRep')) then 1 else 0 end";
        /// <summary>
        /// ID is an identity starting at 1 with step 1 and serves as the primary key. CREATED and
        /// MODIFIED are NOT NULL without defaults, so every insert must supply them.
        /// </summary>
        private const string CST_Create_DataSalesRep = @"CREATE TABLE SalesRep (
	                                                ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
													AccountsID int NOT NULL,
													AppId nvarchar(50) NULL,
                                                    Code nvarchar(10) NULL,
                                                    Email nvarchar(50) NULL,
	                                                FirstName nvarchar(30) NULL,													
                                                    LastName nvarchar(50) NULL,
												    Password nvarchar(20) NULL,
													ToDelete bit NOT NULL,
                                                    ValnetiaID int NULL,
                                                    CREATED datetime NOT NULL,
		                                            MODIFIED datetime NOT NULL,
		                                            SENTTOVALNETIA datetime NULL)";

        public _7_00_SalesRepCreate ()
            {
            }

        public override IResult Init (object sender, IOxDbVersXCallBackArgs args)
            {
            using (var to_Command = new ITCSQLCommande (cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                {
                // Only an int 1 marks the table as present; null or any other value lets Execute
                // try the create.
                var lo = ITCManagerDriver.ExecuteScalar (args.ManagerDriver, to_Command) as Nullable<int>;
                if (lo != null && lo == 1)
                    _Exists = true;
                }
            return ResultServiceHelper.NewResultOK ();
            }

        public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
            {
            if (!_Exists)
                {
                using (var to_Command = new ITCSQLCommande (CST_Create_DataSalesRep, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                    {
                    // A zero row count from ExecuteNonQuery is treated as a failed update.
                    if (ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_Command) == 0)
                        return ResultServiceHelper.NewError (DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            return ResultServiceHelper.NewResultOK ();
            }
        }
    }
