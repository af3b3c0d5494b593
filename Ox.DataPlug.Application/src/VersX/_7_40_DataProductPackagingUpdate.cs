/*
 * Brings the ProductPackaging table up to its five-column layout in two phases. Init runs a single
 * count query against information_schema and records in _Exists whether the probe column is
 * already there. Execute relies on that flag and adds the missing columns one ALTER TABLE at a
 * time. Each step runs only after the previous one either found its column present or reported a
 * non-zero result, so the columns arrive in a fixed order. The probe column, added last, therefore
 * appears only once the four before it are in place.
 */
using System;
using System.Data;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Upgrade step that adds the UserID, DisableDiscount, DefaultPackagingPrice, Optional and
    /// DefaultPackagingName columns to ProductPackaging when DefaultPackagingName is not yet there.
    /// </summary>
    internal sealed class _7_40_DataProductPackagingUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// DefaultPackagingName is the only column probed: it is added last, so it stands for the
        /// whole set of five columns.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'ProductPackaging' and Column_Name='DefaultPackagingName'";
        private const string cst_AlterAddUserID = "ALTER TABLE [ProductPackaging] ADD UserID int NULL";
        private const string cst_AlterDisableDiscount = "ALTER TABLE [ProductPackaging] ADD DisableDiscount BIT NULL";
        private const string cst_AlterAddDefaultPackagingPrice = "ALTER TABLE [ProductPackaging] ADD DefaultPackagingPrice float NULL";
        private const string cst_AlterAddDefaultPackagingName = "ALTER TABLE [ProductPackaging] ADD DefaultPackagingName nvarchar(30) NULL";
        private const string cst_AlterOptional = "ALTER TABLE [ProductPackaging] ADD Optional BIT NULL";

        #endregion

        #region Members
        /// <summary>
        /// Set by Init and read by Execute; it starts false, so an Execute without a prior Init
        /// attempts the whole ALTER chain.
        /// </summary>
        private Boolean _Exists;
        #endregion

        #region Constructor
        public _7_40_DataProductPackagingUpdate() { }
        #endregion

        #region Overrides
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {

            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                Object scalar = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                // The boxed count must be an Int32 for this test to pass; a null or DBNull scalar,
                // or a count of another numeric type, leaves _Exists false. Only a count of
                // exactly 1 sets it: for example, 1 gives true and 0 leaves it false.
                if (scalar is Int32?)
                {
                    if (((Int32?)scalar) == 1)
                    {
                            _Exists = true;
                    }
                }
            }
            // Init reports success whatever the probe found; the outcome is carried only by
            // _Exists.
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // UserID goes first. A column that an earlier run added is not added again, so a
                // run stopped part way is finished by the next one.
                using (var commandAlter = new ITCSQLCommande(cst_AlterAddUserID, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    // The || short-circuits, so when the column is already present the ALTER is
                    // not sent; otherwise a non-query result of 0 ends the chain here.
                    if (ColumnExists(args, "ProductPackaging", "UserID") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter) != 0)
                    {
                        using (var commandAlter2 = new ITCSQLCommande(cst_AlterDisableDiscount, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                        {
                            if (ColumnExists(args, "ProductPackaging", "DisableDiscount") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter2) != 0)
                            {
                                using (var commandAlter3 = new ITCSQLCommande(cst_AlterAddDefaultPackagingPrice, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                {
                                    if (ColumnExists(args, "ProductPackaging", "DefaultPackagingPrice") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter3) != 0)
                                    {
                                        using (var commandAlter4 = new ITCSQLCommande(cst_AlterOptional, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                        {
                                            if (ColumnExists(args, "ProductPackaging", "Optional") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter4) != 0)
                                            {
                                                using (var commandAlter5 = new ITCSQLCommande(cst_AlterAddDefaultPackagingName, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                                {
                                                    // There is no presence check here, because _Exists
                                                    // being false means Init did not find
                                                    // DefaultPackagingName, and it is the last column of
                                                    // the chain.
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter5) != 0)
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
            // Reached when the columns were already present, or when any step in the chain
            // returned 0; both cases give the same OK result.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

    }
}
