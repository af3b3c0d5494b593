/*
 * Adds sixteen nullable NVARCHAR(38) address columns to the Users table during a version upgrade.
 * The order is Floor, Building, Street and OtherInfo for billing and then for shipping, followed
 * by lines L1 to L4 for billing and then for shipping. The work runs in Init, through the manager
 * driver from the callback arguments, one ALTER statement at a time. Each statement is attempted
 * only when the previous one returned a nonzero count, and the first zero returns the shared
 * ErrorUpdatingDatabase error. Execute, Finish and RollBack run no SQL and return success.
 */
namespace Ox.DataPlug.Application.VersX
{
    #region Using Directives

    using System;
    using System.Data;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;
    #endregion

    /// <summary>
    /// Version 2.00 : Colonnes Floor, Building, Street, OtherInfo, L1 a L4 dans la table Users
    /// </summary>
    internal sealed class _2_00_DataUsersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region IOxDbVersXCallBack Members
        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // First of sixteen chained steps. Each step builds a plain-text command from one
            // constant and passes it to the driver. The nesting fixes the order: billing Floor,
            // Building, Street, OtherInfo; the same four for shipping; billing L1 to L4; then
            // shipping L1 to L4.
            ITCSQLCommande txSQLCmdAlterColumBillingAddressFloor = new ITCSQLCommande(cst_AlterBillingAddressFloor, CommandType.Text, ITCTypeRequete.Normal);
            // Runs through the manager driver from args. The class keeps no connection or state
            // between calls; its only fields are the SQL constants.
            int iRowCountOkAlterColumBillingAddressFloor = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressFloor);
            // A zero here goes straight to the error return, so none of the other fifteen
            // statements is sent.
            if (iRowCountOkAlterColumBillingAddressFloor != 0)
            {
                // Every column in this class is added as nullable with no default, so Users rows
                // that already exist get NULL in each of them.
                ITCSQLCommande txSQLCmdAlterColumBillingAddressBuilding = new ITCSQLCommande(cst_AlterBillingAddressBuilding, CommandType.Text, ITCTypeRequete.Normal);
                int iRowCountOkAlterColumBillingAddressBuilding = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressBuilding);
                // Reaching the Street step below means two statements have returned nonzero
                // counts; fourteen remain, including that one.
                if (iRowCountOkAlterColumBillingAddressBuilding != 0)
                {
                    ITCSQLCommande txSQLCmdAlterColumBillingAddressStreet = new ITCSQLCommande(cst_AlterBillingAddressStreet, CommandType.Text, ITCTypeRequete.Normal);
                    int iRowCountOkAlterColumBillingAddressStreet = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressStreet);
                    {
                        // Street gates OtherInfo and every shipping and line column after it, as
                        // each step gates all later ones.
                        if (iRowCountOkAlterColumBillingAddressStreet != 0)
                        {
                            ITCSQLCommande txSQLCmdAlterColumBillingAddressOtherInfo = new ITCSQLCommande(cst_AlterBillingAddressOtherInfo, CommandType.Text, ITCTypeRequete.Normal);
                            int iRowCountOkAlterColumBillingAddressOtherInfo = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressOtherInfo);
                            // Completes the four named billing parts. A zero from OtherInfo leaves
                            // three statements run and twelve never attempted.
                            if (iRowCountOkAlterColumBillingAddressOtherInfo != 0)
                            {
                                // The shipping part mirrors the billing part, with the same four
                                // names and the same 38-character limit.
                                ITCSQLCommande txSQLCmdAlterColumShippingAddressFloor = new ITCSQLCommande(cst_AlterShippingAddressFloor, CommandType.Text, ITCTypeRequete.Normal);
                                int iRowCountOkAlterColumShippingAddressFloor = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressFloor);
                                if (iRowCountOkAlterColumShippingAddressFloor != 0)
                                {
                                    ITCSQLCommande txSQLCmdAlterColumShippingAddressBuilding = new ITCSQLCommande(cst_AlterShippingAddressBuilding, CommandType.Text, ITCTypeRequete.Normal);
                                    int iRowCountOkAlterColumShippingAddressBuilding = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressBuilding);
                                    // Sixth step; the shipping Street and OtherInfo statements
                                    // still follow before any line column.
                                    if (iRowCountOkAlterColumShippingAddressBuilding != 0)
                                    {
                                        ITCSQLCommande txSQLCmdAlterColumShippingAddressStreet = new ITCSQLCommande(cst_AlterShippingAddressStreet, CommandType.Text, ITCTypeRequete.Normal);
                                        int iRowCountOkAlterColumShippingAddressStreet = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressStreet);
                                        if (iRowCountOkAlterColumShippingAddressStreet != 0)
                                        {
                                            ITCSQLCommande txSQLCmdAlterColumShippingAddressOtherInfo = new ITCSQLCommande(cst_AlterShippingAddressOtherInfo, CommandType.Text, ITCTypeRequete.Normal);
                                            int iRowCountOkAlterColumShippingAddressOtherInfo = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressOtherInfo);
                                            // Example of a partial run: if shipping OtherInfo
                                            // returns 0, seven earlier statements have already
                                            // run, the eight L1 to L4 statements are never sent,
                                            // and the method returns the error. Nothing here drops
                                            // the seven.
                                            if (iRowCountOkAlterColumShippingAddressOtherInfo != 0)
                                            {
                                                // The line columns come only after all eight named
                                                // address parts. The four billing lines are added
                                                // before any shipping line.
                                                ITCSQLCommande txSQLCmdAlterColumBillingAddressL1 = new ITCSQLCommande(cst_AlterBillingAddressL1, CommandType.Text, ITCTypeRequete.Normal);
                                                int iRowCountOkAlterColumBillingAddressL1 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressL1);
                                                if (iRowCountOkAlterColumBillingAddressL1 != 0)
                                                {
                                                    ITCSQLCommande txSQLCmdAlterColumBillingAddressL2 = new ITCSQLCommande(cst_AlterBillingAddressL2, CommandType.Text, ITCTypeRequete.Normal);
                                                    int iRowCountOkAlterColumBillingAddressL2 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressL2);
                                                    // Ninth and tenth statements done once this check
                                                    // passes, with L3 and L4 left for billing.
                                                    if (iRowCountOkAlterColumBillingAddressL2 != 0)
                                                    {
                                                        ITCSQLCommande txSQLCmdAlterColumBillingAddressL3 = new ITCSQLCommande(cst_AlterBillingAddressL3, CommandType.Text, ITCTypeRequete.Normal);
                                                        int iRowCountOkAlterColumBillingAddressL3 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressL3);
                                                        if (iRowCountOkAlterColumBillingAddressL3 != 0)
                                                        {
                                                            ITCSQLCommande txSQLCmdAlterColumBillingAddressL4 = new ITCSQLCommande(cst_AlterBillingAddressL4, CommandType.Text, ITCTypeRequete.Normal);
                                                            int iRowCountOkAlterColumBillingAddressL4 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumBillingAddressL4);
                                                            // Last billing line. A zero here stops the chain
                                                            // before any shipping line, after eleven earlier
                                                            // statements have run.
                                                            if (iRowCountOkAlterColumBillingAddressL4 != 0)
                                                            {
                                                                ITCSQLCommande txSQLCmdAlterColumShippingAddressL1 = new ITCSQLCommande(cst_AlterShippingAddressL1, CommandType.Text, ITCTypeRequete.Normal);
                                                                int iRowCountOkAlterColumShippingAddressL1 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressL1);
                                                                // The shipping lines follow the same L1 to L4 order
                                                                // as the billing lines.
                                                                if (iRowCountOkAlterColumShippingAddressL1 != 0)
                                                                {
                                                                    ITCSQLCommande txSQLCmdAlterColumShippingAddressL2 = new ITCSQLCommande(cst_AlterShippingAddressL2, CommandType.Text, ITCTypeRequete.Normal);
                                                                    int iRowCountOkAlterColumShippingAddressL2 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressL2);
                                                                    if (iRowCountOkAlterColumShippingAddressL2 != 0)
                                                                    {
                                                                        ITCSQLCommande txSQLCmdAlterColumShippingAddressL3 = new ITCSQLCommande(cst_AlterShippingAddressL3, CommandType.Text, ITCTypeRequete.Normal);
                                                                        int iRowCountOkAlterColumShippingAddressL3 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressL3);
                                                                        // Fifteenth step; only shipping L4 remains after
                                                                        // this check.
                                                                        if (iRowCountOkAlterColumShippingAddressL3 != 0)
                                                                        {
                                                                            ITCSQLCommande txSQLCmdAlterColumShippingAddressL4 = new ITCSQLCommande(cst_AlterShippingAddressL4, CommandType.Text, ITCTypeRequete.Normal);
                                                                            int iRowCountOkAlterColumShippingAddressL4 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterColumShippingAddressL4);
                                                                            // Only the sixteenth consecutive nonzero count
                                                                            // reaches the success return.
                                                                            if (iRowCountOkAlterColumShippingAddressL4 != 0)
                                                                            {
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
                    }
                }
            }

            // Shared exit for all sixteen failure points. The error gives no sign of which
            // statement stopped the chain, so a caller can't tell from this value alone which
            // columns were reached.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Init has already made every schema change for this table, so Execute runs nothing.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Finish
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // No cleanup is needed, so Finish reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// RollBack
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Runs no SQL, so it issues nothing to drop columns that Init added.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region SQL
        /// <summary>
        /// Alter de la table Users pour ExportDate
        /// </summary>
        private const string cst_AlterExportDate = "ALTER TABLE Users ADD  ExportDate datetime  NULL ";

        /// <summary>
        /// Alter de la table Users pour BillingAddressFloor
        /// </summary>
        private const string cst_AlterBillingAddressFloor = "ALTER TABLE Users ADD BillingAddressFloor [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Users pour BillingAddressBuilding
        /// </summary>
        private const string cst_AlterBillingAddressBuilding = "ALTER TABLE Users ADD BillingAddressBuilding [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Users pour BillingAddressStreet
        /// </summary>
        private const string cst_AlterBillingAddressStreet = "ALTER TABLE Users ADD BillingAddressStreet [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Users pour BillingAddressOtherInfo
        /// </summary>
        private const string cst_AlterBillingAddressOtherInfo = "ALTER TABLE Users ADD BillingAddressOtherInfo [NVARCHAR](38) NULL";


        /// <summary>
        /// Alter de la table Users pour ShippingAddressFloor
        /// </summary>
        private const string cst_AlterShippingAddressFloor = "ALTER TABLE Users ADD ShippingAddressFloor [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Users pour ShippingAddressBuilding
        /// </summary>
        private const string cst_AlterShippingAddressBuilding = "ALTER TABLE Users ADD ShippingAddressBuilding [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Users pour ShippingAddressStreet
        /// </summary>
        private const string cst_AlterShippingAddressStreet = "ALTER TABLE Users ADD ShippingAddressStreet [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Users pour ShippingAddressOtherInfo
        /// </summary>
        private const string cst_AlterShippingAddressOtherInfo = "ALTER TABLE Users ADD ShippingAddressOtherInfo [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour BillingAddressL1
        /// </summary>
        private const string cst_AlterBillingAddressL1 = "ALTER TABLE Users ADD BillingAddressL1 [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour BillingAddressL2
        /// </summary>
        private const string cst_AlterBillingAddressL2 = "ALTER TABLE Users ADD BillingAddressL2 [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour BillingAddressL3
        /// </summary>
        private const string cst_AlterBillingAddressL3 = "ALTER TABLE Users ADD BillingAddressL3 [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour BillingAddressL4
        /// </summary>
        private const string cst_AlterBillingAddressL4 = "ALTER TABLE Users ADD BillingAddressL4 [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour ShippingAddressL1
        /// </summary>
        private const string cst_AlterShippingAddressL1 = "ALTER TABLE Users ADD ShippingAddressL1 [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour ShippingAddressL2
        /// </summary>
        private const string cst_AlterShippingAddressL2 = "ALTER TABLE Users ADD ShippingAddressL2 [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour ShippingAddressL3
        /// </summary>
        private const string cst_AlterShippingAddressL3 = "ALTER TABLE Users ADD ShippingAddressL3 [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter  de la table Users pour ShippingAddressL4
        /// </summary>
        private const string cst_AlterShippingAddressL4 = "ALTER TABLE Users ADD ShippingAddressL4 [NVARCHAR](38) NULL";
        #endregion
    }
}
