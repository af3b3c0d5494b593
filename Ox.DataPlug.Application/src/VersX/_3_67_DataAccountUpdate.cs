/*
 * Extends the Accounts table with fifteen columns by sending one ALTER TABLE statement per column
 * through ITCManagerDriver.ExecuteNonQuery, using the manager driver carried in the callback
 * arguments. The class holds no fields, so every call starts fresh and the only shared input is
 * args.ManagerDriver. Init builds an ITCSQLCommande of CommandType.Text for each constant, and a
 * nonzero result opens the next level of the chain. Execute, Finish and RollBack return a new OK
 * result each time, so the step's outcome is whatever Init returns. Init does not look for the
 * columns first, so a second run sends the same ADD statements again.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Schema step that adds the shipping-address mapping columns to Accounts; all work happens in
    /// Init, and the other callbacks only report success.
    /// </summary>
    internal sealed class _3_67_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// Every column is added as nullable, so existing Accounts rows stay valid without a
        /// default value; each holds at most 35 characters.
        /// </summary>
        private const string cst_AlterColSageMapShippingAddressFloor = "ALTER TABLE Accounts ADD SageMapShippingAddressFloor            [NVARCHAR](35)  NULL";
        /// <summary>
        /// Building is second in the chain and is attempted only after Floor returns nonzero.
        /// </summary>
        private const string cst_AlterColSageMapShippingAddressBuilding = "ALTER TABLE Accounts ADD SageMapShippingAddressBuilding         [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressStreet = "ALTER TABLE Accounts ADD SageMapShippingAddressStreet           [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressCity = "ALTER TABLE Accounts ADD SageMapShippingAddressCity             [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressCountry = "ALTER TABLE Accounts ADD SageMapShippingAddressCountry          [NVARCHAR](35)  NULL";
        /// <summary>
        /// The ISO code column gets the same NVARCHAR(35) width as the free-text Country column
        /// before it, not a shorter fixed width.
        /// </summary>
        private const string cst_AlterColSageMapShippingAddressCountryISOCode = "ALTER TABLE Accounts ADD SageMapShippingAddressCountryISOCode   [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressCompany = "ALTER TABLE Accounts ADD SageMapShippingAddressCompany          [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressFirstName = "ALTER TABLE Accounts ADD SageMapShippingAddressFirstName        [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressLastName = "ALTER TABLE Accounts ADD SageMapShippingAddressLastName         [NVARCHAR](35)  NULL";
        /// <summary>
        /// Phone and CellPhone are separate columns: Phone runs tenth in the chain and CellPhone
        /// twelfth, with Title between them.
        /// </summary>
        private const string cst_AlterColSageMapShippingAddressPhone = "ALTER TABLE Accounts ADD SageMapShippingAddressPhone            [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressTitle = "ALTER TABLE Accounts ADD SageMapShippingAddressTitle            [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressCellPhone = "ALTER TABLE Accounts ADD SageMapShippingAddressCellPhone        [NVARCHAR](35)  NULL";
        /// <summary>
        /// An address longer than 35 characters does not fit this column, so any code that writes
        /// it must keep values within that width.
        /// </summary>
        private const string cst_AlterColSageMapShippingAddressEmail = "ALTER TABLE Accounts ADD SageMapShippingAddressEmail            [NVARCHAR](35)  NULL";
        private const string cst_AlterColSageMapShippingAddressOtherInfo = "ALTER TABLE Accounts ADD SageMapShippingAddressOtherInfo        [NVARCHAR](35)  NULL";
        /// <summary>
        /// ZipCode is the last constant and the last statement in Init; once the other fourteen
        /// have succeeded, its result alone decides between the OK result and the error.
        /// </summary>
        private const string cst_AlterColSageMapShippingAddressZipCode = "ALTER TABLE Accounts ADD SageMapShippingAddressZipCode          [NVARCHAR](35)  NULL";
        #endregion

        #region Object

        //------------------------------------------------------------------------------------------------------------------------
        public _3_67_DataAccountUpdate()
        {
        }

        #endregion

        #region Methods
        #region Public

        /// <summary>
        /// Runs the ALTER statements one at a time in a fixed order and stops at the first one
        /// whose ExecuteNonQuery result is 0.
        /// </summary>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // One local, l_Commande, is reassigned before each of the fifteen statements, so at
            // any point it refers to the command most recently sent to the driver.
            ITCSQLCommande l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressFloor, CommandType.Text);
            // A result of 0 counts as failure, and nothing deeper in the chain runs. Columns
            // already added by earlier statements stay in place, because nothing here removes
            // them.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
            {
                // cst_AlterColSageMapShippingAddressBuilding
                l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressBuilding, CommandType.Text);
                // Nonzero here means both Floor and Building were accepted; only then is Street
                // built and sent.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                {
                    // cst_AlterColSageMapShippingAddressStreet
                    l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressStreet, CommandType.Text);
                    // Example: if this third statement, Street, returns 0, Floor and Building stay
                    // on Accounts, City through ZipCode are never sent, and control falls past
                    // every closing brace to the error return.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                    {
                        // cst_AlterColSageMapShippingAddressCity
                        l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressCity, CommandType.Text);
                        // City is fourth; a 0 from this call leaves Floor, Building and Street on
                        // the table and skips Country through ZipCode.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                        {
                            // cst_AlterColSageMapShippingAddressCountry
                            l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressCountry, CommandType.Text);
                            // Country is checked before CountryISOCode is built, so within a run
                            // the ISO code column is added only after Country exists.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                            {
                                // cst_AlterColSageMapShippingAddressCountryISOCode
                                l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressCountryISOCode, CommandType.Text);
                                // CountryISOCode is sixth; every check below this one is reached
                                // only after the five basic address columns exist.
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                {
                                    // cst_AlterColSageMapShippingAddressCompany
                                    l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressCompany, CommandType.Text);
                                    // This check runs Company, the seventh statement; if it
                                    // returns 0, the six columns Floor through CountryISOCode stay
                                    // and FirstName onward are skipped.
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                    {
                                        // cst_AlterColSageMapShippingAddressFirstName
                                        l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressFirstName, CommandType.Text);
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                        {
                                            // cst_AlterColSageMapShippingAddressLastName
                                            l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressLastName, CommandType.Text);
                                            // LastName is the ninth statement; success here means
                                            // nine of the fifteen columns were added in this run.
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                            {
                                                // cst_AlterColSageMapShippingAddressPhone
                                                l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressPhone, CommandType.Text);
                                                // Phone is tenth; reaching the body of this check
                                                // means ten of the fifteen columns are in place.
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                                {
                                                    // cst_AlterColSageMapShippingAddressTitle
                                                    l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressTitle, CommandType.Text);
                                                    // Each condition both executes its statement and
                                                    // tests the result, so the database call happens
                                                    // inside the if. Moving the call out of the
                                                    // condition would need the same nesting to keep the
                                                    // stop-at-first-zero behaviour.
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                                    {
                                                        // cst_AlterColSageMapShippingAddressCellPhone
                                                        l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressCellPhone, CommandType.Text);
                                                        // CellPhone is twelfth; a 0 result here leaves
                                                        // eleven columns and skips Email, OtherInfo and
                                                        // ZipCode.
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                                        {
                                                            // cst_AlterColSageMapShippingAddressEmail
                                                            l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressEmail, CommandType.Text);
                                                            // Email is thirteenth; OtherInfo and ZipCode remain
                                                            // before Init can return OK.
                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                                            {
                                                                // cst_AlterColSageMapShippingAddressOtherInfo
                                                                l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressOtherInfo, CommandType.Text);
                                                                // OtherInfo is fourteenth; a 0 here leaves thirteen
                                                                // columns on Accounts, and ZipCode is never
                                                                // attempted.
                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                                                {
                                                                    // cst_AlterColSageMapShippingAddressZipCode
                                                                    l_Commande = new ITCSQLCommande(_3_67_DataAccountUpdate.cst_AlterColSageMapShippingAddressZipCode, CommandType.Text);
                                                                    // Only when all fifteen statements return nonzero
                                                                    // does the step report success. Adding a column
                                                                    // means adding one more constant and one more nested
                                                                    // level inside this one.
                                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Commande) != 0)
                                                                        return ResultServiceHelper.NewResultOK();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached from any level of the chain, so the caller cannot tell which column failed
            // or how many were added before the failure.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// Does no database work and ignores both parameters, so it reports OK whatever Init
        /// returned.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Like Execute, this ignores sender and args and returns OK.
        /// </summary>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Does nothing, so a partial failure in Init leaves the columns that were added on the
        /// table.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
        #endregion
    }
}
