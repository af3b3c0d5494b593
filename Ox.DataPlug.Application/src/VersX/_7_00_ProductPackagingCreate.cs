/*
 * Creates the ProductPackaging table, which holds packaging rows tied both to a product and to one
 * of its price rows, with name, SKU, quantity (default 1) and price. Init records in _Exists
 * whether information_schema lists the table, and Execute issues the CREATE TABLE only when it
 * does not. A repeated run on a database that already has the table therefore returns OK without
 * changing anything.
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
    internal sealed class _7_00_ProductPackagingCreate : AbstractDbVerXCallBack
        {
        private bool _Exists;
        /// <summary>
        /// Returns 1 when a table named ProductPackaging is listed and 0 otherwise.
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'ProductPackaging')) then 1 else 0 end";
        /// <summary>
        /// The two foreign keys, to Products (ID) and ProductPrices (ID), mean both tables must be
        /// present before this create can succeed.
        /// </summary>
        private const string CST_Create_DataProductPackaging = @"CREATE TABLE ProductPackaging (
	                                                ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
													AccountsID int NOT NULL,
													AppId nvarchar(50) NULL,
	                                                ProductID int NOT NULL REFERENCES Products (ID),
													ProductPriceID int NOT NULL REFERENCES ProductPrices (ID),
                                                    ValnetiaID int NULL,
													ItemSKU nvarchar(255) NULL,
												    Name nvarchar(255) NULL,
													Quantity int NOT NULL DEFAULT (1),
												    Price float NOT NULL,
													ToDelete bit NULL,
                                                    CREATED datetime NOT NULL,
		                                            MODIFIED datetime NOT NULL,
		                                            SENTTOVALNETIA datetime NULL)";

        public _7_00_ProductPackagingCreate ()
            {
            }

        public override IResult Init (object sender, IOxDbVersXCallBackArgs args)
            {
            using (var to_Command = new ITCSQLCommande (cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                {
                // Any result other than an int equal to 1, including null, leaves _Exists false.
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
                using (var to_Command = new ITCSQLCommande (CST_Create_DataProductPackaging, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                    {
                    // A zero row count is reported as ErrorUpdatingDatabase rather than OK.
                    if (ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_Command) == 0)
                        return ResultServiceHelper.NewError (DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            return ResultServiceHelper.NewResultOK ();
            }
        }
    }
