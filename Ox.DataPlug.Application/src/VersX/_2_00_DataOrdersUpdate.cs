/*
 * Adds nine nullable columns to the Orders table during a version upgrade: ExportDate as datetime,
 * then Floor, Building, Street and OtherInfo as NVARCHAR(38), first for the billing address and
 * then for the shipping address. All the work happens in Execute. It runs the ALTER statements one
 * at a time through the manager driver from the callback arguments, and it runs each one only
 * after the previous one reported a nonzero count. Init, Finish and RollBack run no SQL and return
 * success. The first zero count stops the chain and returns the shared ErrorUpdatingDatabase
 * error.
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
    /// Version 2.00 : Colonnes ExportDate, Floor, Building, Street, OtherInfo dans la table Orders
    /// </summary>
    internal sealed class _2_00_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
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
            // Nothing to prepare, because this table's schema changes are made in Execute.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Each step builds a plain-text command, CommandType.Text, from one constant and runs
            // it. The next column is attempted only when this one succeeded, so the nesting order
            // below is the order in which the columns are added: ExportDate, billing Floor,
            // Building, Street, OtherInfo, then the same four for shipping.
            ITCSQLCommande txSQLCmdAlterExportDate = new ITCSQLCommande(cst_AlterExportDate, CommandType.Text, ITCTypeRequete.Normal);
            // The statement runs through the manager driver supplied in args. This class holds no
            // connection or other state of its own; its only fields are the SQL constants.
            int iRowCountOkAlterExportDate = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterExportDate);
            // A zero here skips every nested step and lands on the error return, so none of the
            // eight address columns is attempted.
            if (iRowCountOkAlterExportDate != 0)
            {
                // Existing Orders rows get NULL in each new column, since every column is added as
                // nullable with no default.
                ITCSQLCommande txSQLCmdAlterBillingAddressFloor = new ITCSQLCommande(cst_AlterBillingAddressFloor, CommandType.Text, ITCTypeRequete.Normal);
                int iRowCountOkAlterBillingAddressFloor = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterBillingAddressFloor);
                // Example of a partial run: if this billing Floor step returns 0, the ExportDate
                // statement has already run, the other seven are never sent, and the method
                // returns the error. Nothing in this method drops ExportDate afterwards.
                if (iRowCountOkAlterBillingAddressFloor != 0)
                {
                    ITCSQLCommande txSQLCmdAlterBillingAddressBuilding = new ITCSQLCommande(cst_AlterBillingAddressBuilding, CommandType.Text, ITCTypeRequete.Normal);
                    int iRowCountOkAlterBillingAddressBuilding = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterBillingAddressBuilding);
                    // Reaching this step means two statements have already returned nonzero
                    // counts; seven remain, including this one.
                    if (iRowCountOkAlterBillingAddressBuilding != 0)
                    {
                        ITCSQLCommande txSQLCmdAlterBillingAddressStreet = new ITCSQLCommande(cst_AlterBillingAddressStreet, CommandType.Text, ITCTypeRequete.Normal);
                        int iRowCountOkAlterBillingAddressStreet = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterBillingAddressStreet);
                        // Street gates OtherInfo and all four shipping columns, like each earlier
                        // step gates everything after it.
                        if (iRowCountOkAlterBillingAddressStreet != 0)
                        {
                            ITCSQLCommande txSQLCmdAlterBillingAddressOtherInfo = new ITCSQLCommande(cst_AlterBillingAddressOtherInfo, CommandType.Text, ITCTypeRequete.Normal);
                            int iRowCountOkAlterBillingAddressOtherInfo = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterBillingAddressOtherInfo);
                            // Last billing column. The shipping columns follow with the same names
                            // and the same NVARCHAR(38) nullable type.
                            if (iRowCountOkAlterBillingAddressOtherInfo != 0)
                            {
                                ITCSQLCommande txSQLCmdAlterShippingAddressFloor = new ITCSQLCommande(cst_AlterShippingAddressFloor, CommandType.Text, ITCTypeRequete.Normal);
                                int iRowCountOkAlterShippingAddressFloor = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterShippingAddressFloor);
                                // A zero from shipping Floor leaves the five earlier statements
                                // run and the last three not attempted.
                                if (iRowCountOkAlterShippingAddressFloor != 0)
                                {
                                    ITCSQLCommande txSQLCmdAlterShippingAddressBuilding = new ITCSQLCommande(cst_AlterShippingAddressBuilding, CommandType.Text, ITCTypeRequete.Normal);
                                    int iRowCountOkAlterShippingAddressBuilding = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterShippingAddressBuilding);
                                    if (iRowCountOkAlterShippingAddressBuilding != 0)
                                    {
                                        ITCSQLCommande txSQLCmdAlterShippingAddressStreet = new ITCSQLCommande(cst_AlterShippingAddressStreet, CommandType.Text, ITCTypeRequete.Normal);
                                        int iRowCountOkAlterShippingAddressStreet = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterShippingAddressStreet);
                                        // The eighth statement, one short of the full set.
                                        if (iRowCountOkAlterShippingAddressStreet != 0)
                                        {
                                            ITCSQLCommande txSQLCmdAlterShippingAddressOtherInfo = new ITCSQLCommande(cst_AlterShippingAddressOtherInfo, CommandType.Text, ITCTypeRequete.Normal);
                                            int iRowCountOkAlterShippingAddressOtherInfo = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, txSQLCmdAlterShippingAddressOtherInfo);
                                            // Only the ninth consecutive nonzero count reaches the
                                            // success return.
                                            if (iRowCountOkAlterShippingAddressOtherInfo != 0)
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

            // Single exit for every failing step. The result doesn't identify which column failed,
            // so a caller can't tell from this value alone how far the chain got.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// Finish
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        /// <returns>Resultat</returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // No cleanup is needed after Execute, so Finish reports success.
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
            // Runs no SQL, so it issues nothing to drop columns that Execute already added.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region SQL
        /// <summary>
        /// Alter de la table Orders pour ExportDate
        /// </summary>
        private const string cst_AlterExportDate = "ALTER TABLE Orders ADD  ExportDate datetime  NULL ";

        /// <summary>
        /// Alter de la table Orders pour BillingAddressFloor
        /// </summary>
        private const string cst_AlterBillingAddressFloor = "ALTER TABLE Orders ADD BillingAddressFloor [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Orders pour BillingAddressBuilding
        /// </summary>
        private const string cst_AlterBillingAddressBuilding = "ALTER TABLE Orders ADD BillingAddressBuilding [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Orders pour BillingAddressStreet
        /// </summary>
        private const string cst_AlterBillingAddressStreet = "ALTER TABLE Orders ADD BillingAddressStreet [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Orders pour BillingAddressOtherInfo
        /// </summary>
        private const string cst_AlterBillingAddressOtherInfo = "ALTER TABLE Orders ADD BillingAddressOtherInfo [NVARCHAR](38) NULL";


        /// <summary>
        /// Alter de la table Orders pour ShippingAddressFloor
        /// </summary>
        private const string cst_AlterShippingAddressFloor = "ALTER TABLE Orders ADD ShippingAddressFloor [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Orders pour ShippingAddressBuilding
        /// </summary>
        private const string cst_AlterShippingAddressBuilding = "ALTER TABLE Orders ADD ShippingAddressBuilding [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Orders pour ShippingAddressStreet
        /// </summary>
        private const string cst_AlterShippingAddressStreet = "ALTER TABLE Orders ADD ShippingAddressStreet [NVARCHAR](38) NULL";

        /// <summary>
        /// Alter de la table Orders pour ShippingAddressOtherInfo
        /// </summary>
        private const string cst_AlterShippingAddressOtherInfo = "ALTER TABLE Orders ADD ShippingAddressOtherInfo [NVARCHAR](38) NULL";
        #endregion

    }
}
