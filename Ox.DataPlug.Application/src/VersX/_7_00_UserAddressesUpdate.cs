/*
 * Copies four numbered address lines into named address columns in two tables. Each copy runs only
 * when its destination column exists in the catalog. Init probes the users table and the addresses
 * table separately and sets one flag for each. Execute runs the users update and then the
 * addresses update, and any exception becomes the localized error result. The rows each statement
 * changes are not counted, so a run that updates zero rows still returns success.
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
    internal sealed class _7_00_UserAddressesUpdate : AbstractDbVerXCallBack
    {
        // COLUMN
        private bool _UsersExists;
        const string cst_TableUsersExists = "select Count(1) from information_schema.columns where table_name = 'Users' and Column_Name='BillingAddressStreet'";

        // COMMAND TEXT
        const string cst_Update_users = "UPDATE Users SET [BillingAddressStreet] = [BillingAddressL1],\r\n" +
                                                        "                                                        [BillingAddressBuilding] = [BillingAddressL2],\r\n" +
                                                        "                                                        [BillingAddressFloor] = [BillingAddressL3],\r\n" +
                                                        "                                                        [BillingAddressOtherInfo] = [BillingAddressL4],\r\n" +
                                                        "                                                        [ShippingAddressStreet] = [ShippingAddressL1],\r\n" +
                                                        "                                                        [ShippingAddressBuilding] = [ShippingAddressL2],\r\n" +
                                                        "                                                        [ShippingAddressFloor] = [ShippingAddressL3],\r\n" +
                                                        "                                                        [ShippingAddressOtherInfo] = [ShippingAddressL4]\r\n" +
                                                        "                                                        WHERE\r\n" +
                                                        "                                                        [ExternalID] is not null";

        // COLUMN
        private bool _UsersAddressesExists;
        const string cst_TableUsersAddressesExists = "select Count(1) from information_schema.columns where table_name = 'UsersAddresses' and Column_Name='AddressStreet'";

        // COMMAND TEXT
        const string cst_Update_UsersAddresses = "UPDATE UsersAddresses SET [AddressStreet] = [AddressL1],\r\n" +
                                                                  "                                                                  [AddressBuilding] = [AddressL2],\r\n" +
                                                                  "                                                                  [AddressFloor] = [AddressL3],\r\n" +
                                                                  "                                                                  [AddressOtherInfo] = [AddressL4]";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_TableUsersExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // A null or non-int scalar leaves _UsersExists false, so the users copy is
                // skipped.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is int nb)
                {
                    if (nb == 1)
                    {
                        _UsersExists = true;
                    }
                }
            }

            using (var cmd = new ITCSQLCommande(cst_TableUsersAddressesExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // The second probe runs whatever the first one returned, so each table's copy is
                // decided on its own.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is int nbUA)
                {
                    if (nbUA == 1)
                    {
                        _UsersAddressesExists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // For both billing and shipping, L1 goes to Street, L2 to Building, L3 to Floor and L4
            // to OtherInfo. Only rows whose ExternalID is not null are changed; a row with a null
            // ExternalID keeps its named columns as they were.
            if (_UsersExists)
            {
                try
                {
                    using (var cmd = new ITCSQLCommande(cst_Update_users, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                    {
                        // The affected row count is ignored; only an exception is treated as
                        // failure.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
                    }
                }
                catch
                {
                    // Returning here means the UsersAddresses copy is not attempted after a failed
                    // Users update.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }

            // This update has no WHERE clause, so every row's four named columns are overwritten
            // from AddressL1 to AddressL4. Init only checks that the destination column exists, so
            // each Init and Execute pass repeats both copies.
            if (_UsersAddressesExists)
            {
                try
                {
                    using (var cmd = new ITCSQLCommande(cst_Update_UsersAddresses, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                    {
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
                    }
                }
                catch
                {
                    // Any exception from the addresses update, after a successful users copy, is
                    // reported as the same localized database error.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }
    }
}
