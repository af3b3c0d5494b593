/*
 * Creates the ProductLinkedItems table, which ties a product row to another product through
 * ProductID (a foreign key to Products) and LinkedProductID (no key), with flags, quantity and
 * position per link. Init asks information_schema whether the table exists and keeps the answer in
 * _Exists. Execute creates the table only when that flag is false, so running the step again on an
 * upgraded database does nothing. Init must run before Execute on the same instance, since the
 * flag is the only link between them.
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
    internal sealed class _7_00_ProductLinkedItemsCreate : AbstractDbVerXCallBack
        {
        private bool _Exists;
        /// <summary>
        /// The CASE turns the EXISTS test into 1 or 0, so ExecuteScalar returns a single integer.
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'ProductLinkedItems')) then 1 else 0 end";
        /// <summary>
        /// Products must already exist, because ProductID references Products (ID); without that
        /// table the create cannot succeed.
        /// </summary>
        private const string CST_Create_DataProductLinkedItem = @"CREATE TABLE ProductLinkedItems (
	                                                ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
													AccountsID int NOT NULL,
													AppId nvarchar(50) NULL,
	                                                ProductID int NOT NULL REFERENCES Products (ID),													
                                                    LinkedProductID int NOT NULL ,
                                                    Compulsory bit NOT NULL,
												    Deletable bit NOT NULL,
                                                    Fixed bit NOT NULL,
                                                    Offered bit NOT NULL,
													Quantity int NOT NULL,
												    Position int NULL,
													ToDelete bit NOT NULL,
                                                    ValnetiaID int NULL,
                                                    CREATED datetime NOT NULL,
		                                            MODIFIED datetime NOT NULL,
		                                            SENTTOVALNETIA datetime NULL)";

        public _7_00_ProductLinkedItemsCreate ()
            {
            }

        public override IResult Init (object sender, IOxDbVersXCallBackArgs args)
            {
            using (var to_Command = new ITCSQLCommande (cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                {
                // The cast gives null for anything not boxed as an int, and only a value of 1 sets
                // the flag.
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
                using (var to_Command = new ITCSQLCommande (CST_Create_DataProductLinkedItem, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                    {
                    // A zero from ExecuteNonQuery stops the step with ErrorUpdatingDatabase.
                    if (ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_Command) == 0)
                        return ResultServiceHelper.NewError (DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            return ResultServiceHelper.NewResultOK ();
            }
        }
    }
