/*
 * Widens sixteen address columns of the Users table to nullable nvarchar(50): the L1 to L4 lines
 * and the floor, building, street and other-info parts, for both billing and shipping. Init counts
 * how many of these names appear in information_schema and sets _Exists only when all sixteen are
 * found. Execute reads that flag, so Init must run first. ALTER COLUMN needs the column to exist,
 * so the step runs only on a table that already has them all and is skipped otherwise.
 */
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;


namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Vers.Data : 8.00
    /// Modify User table
    /// </summary>
    internal sealed class _8_00_DataUsersUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// True only when Init counted all sixteen address columns. It keeps its default false if
        /// Init has not run, and then Execute changes nothing.
        /// </summary>
        private bool _Exists;
        #region CST REQUESTERS
        // Vers.Data : 8.00
        private const string cst_ColumnsExists = @"select Count(16) from information_schema.columns where table_name = 'Users' 
														and ( Column_Name='BillingAddressL1' 
														 or Column_Name='BillingAddressL2' 
														 or Column_Name='BillingAddressL3'
														 or Column_Name='BillingAddressL4'
                                                         or Column_Name='ShippingAddressL1' 
														 or Column_Name='ShippingAddressL2'
														 or Column_Name='ShippingAddressL3'
                                                         or Column_Name='ShippingAddressL4'
														 or Column_Name='BillingAddressFloor' 
														 or Column_Name='BillingAddressBuilding'
														 or Column_Name='BillingAddressStreet'
														 or Column_Name='BillingAddressOtherInfo' 
														 or Column_Name='ShippingAddressFloor'
														 or Column_Name='ShippingAddressBuilding'
														 or Column_Name='ShippingAddressStreet' 
														 or Column_Name='ShippingAddressOtherInfo')";
        #endregion

        #region CST COMMANDS
        // Vers.Data : 8.00

        private const string cst_AlterColBillingAddressL1 = "ALTER TABLE Users ALTER COLUMN BillingAddressL1 [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressL2 = "ALTER TABLE Users ALTER COLUMN BillingAddressL2 [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressL3 = "ALTER TABLE Users ALTER COLUMN BillingAddressL3 [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressL4 = "ALTER TABLE Users ALTER COLUMN BillingAddressL4 [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressL1 = "ALTER TABLE Users ALTER COLUMN ShippingAddressL1 [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressL2 = "ALTER TABLE Users ALTER COLUMN ShippingAddressL2 [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressL3 = "ALTER TABLE Users ALTER COLUMN ShippingAddressL3 [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressL4 = "ALTER TABLE Users ALTER COLUMN ShippingAddressL4 [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressFloor = "ALTER TABLE Users ALTER COLUMN BillingAddressFloor [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressBuilding = "ALTER TABLE Users ALTER COLUMN BillingAddressBuilding [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressStreet = "ALTER TABLE Users ALTER COLUMN BillingAddressStreet [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressOtherInfo = "ALTER TABLE Users ALTER COLUMN BillingAddressOtherInfo [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressFloor = "ALTER TABLE Users ALTER COLUMN ShippingAddressFloor [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressBuilding = "ALTER TABLE Users ALTER COLUMN ShippingAddressBuilding [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressStreet = "ALTER TABLE Users ALTER COLUMN ShippingAddressStreet [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressOtherInfo = "ALTER TABLE Users ALTER COLUMN ShippingAddressOtherInfo [nvarchar](50) NULL";

        #endregion
        public _8_00_DataUsersUpdate()
        {

        }

        /// <summary>
        /// Init only reads the schema and returns OK whatever the count is; it never changes the
        /// database.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The constant inside Count is never null, so the query counts every matching row, one
            // for each listed column name found under a table named Users.
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnsExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
                // Only an exact 16 sets the flag. With 15 of the columns present the count is 15,
                // the flag stays false, and Execute returns OK without altering any column. A null
                // or non-int scalar also leaves it false.
                if (result != null && result == 16)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Each of the sixteen ALTER COLUMN commands runs in the order CommandList builds them:
            // the billing and shipping lines first, then the floor, building, street and
            // other-info parts.
            if (_Exists)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    // A command that reports zero affected rows ends the loop at once with the
                    // localized update error, so the commands after it are not run.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
                // Reached only when all sixteen commands reported a non-zero count.
                return ResultServiceHelper.NewResultOK();
            }
            // Reached when Init did not find all sixteen columns; skipping is reported as success,
            // not as an error.
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Builds a new list on every call, with one command for each column constant, in a fixed
        /// order that sets the order of the ALTERs in Execute.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterColBillingAddressL1, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColBillingAddressL2, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColBillingAddressL3, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColBillingAddressL4, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressL1, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressL2, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressL3, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressL4, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColBillingAddressFloor, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColBillingAddressBuilding, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColBillingAddressStreet, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColBillingAddressOtherInfo, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressFloor, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressBuilding, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressStreet, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterColShippingAddressOtherInfo, System.Data.CommandType.Text, ITCTypeRequete.Query)
            };
        }
    }
}
