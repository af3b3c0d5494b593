/*
 * Brings the SageFRExportOrdersSettings table up to a newer column layout as one versioned
 * database step. Init runs three information_schema queries, one per marker column, and records in
 * three flags whether each marker exists; Execute must then run on the same instance, because it
 * reads those flags to pick its steps. Execute adds the seventeen billing-address columns if their
 * marker is missing, then the CustomerVendor column if it is missing, and stops with a
 * database-update error if either group fails. Last, it either retypes the seven custom-field
 * mapping columns or adds them. Each group is a chain of single ALTER TABLE statements, and a zero
 * return from the driver ends the chain with an error.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Data;
using System.Linq;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Holds the SQL text as constants and keeps state between the two overrides only in three
    /// flags. An instance therefore fits one Init followed by one Execute against the same
    /// database.
    /// </summary>
    internal sealed class _7_00_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Counts the rows in information_schema.columns whose table is SageFRExportOrdersSettings
        /// and whose column is MapCustomFieldText1. This one column stands for all seven
        /// custom-field columns below: if it is found, every one of them is treated as existing and
        /// is retyped rather than added.
        /// </summary>
        private const String cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapCustomFieldText1'";
        /// <summary>
        /// These seven statements change columns that already exist. All seven become nvarchar(35)
        /// NULL, the Numeric and Date ones included, so any later code that reads them must expect
        /// text of at most 35 characters.
        /// </summary>
        private const String cst_AlterMapCustomFieldText1 = "ALTER TABLE [SageFRExportOrdersSettings] ALTER COLUMN MapCustomFieldText1 nvarchar(35) NULL";
        private const String cst_AlterMapCustomFieldText2 = "ALTER TABLE [SageFRExportOrdersSettings] ALTER COLUMN MapCustomFieldText2 nvarchar(35) NULL";
        private const String cst_AlterMapCustomFieldText3 = "ALTER TABLE [SageFRExportOrdersSettings] ALTER COLUMN MapCustomFieldText3 nvarchar(35) NULL";
        private const String cst_AlterMapCustomFieldText4 = "ALTER TABLE [SageFRExportOrdersSettings] ALTER COLUMN MapCustomFieldText4 nvarchar(35) NULL";
        /// <summary>
        /// The constant names say Float while the SQL names the MapCustomFieldNumeric columns. The
        /// SQL text decides which column is touched, not the constant name.
        /// </summary>
        private const String cst_AlterMapCustomFieldFloat1 = "ALTER TABLE [SageFRExportOrdersSettings] ALTER COLUMN MapCustomFieldNumeric1 nvarchar(35) NULL";
        private const String cst_AlterMapCustomFieldFloat2 = "ALTER TABLE [SageFRExportOrdersSettings] ALTER COLUMN MapCustomFieldNumeric2 nvarchar(35) NULL";
        private const String cst_AlterMapCustomFieldDate1 = "ALTER TABLE [SageFRExportOrdersSettings] ALTER COLUMN MapCustomFieldDate1 nvarchar(35) NULL";
        /// <summary>
        /// These seven statements add the same columns with the same type, nvarchar(35) NULL. The
        /// add path therefore ends with the same layout as the retype path. Being NULL, the new
        /// columns can be added to a table that already holds rows without giving default values.
        /// </summary>
        private const String cst_AlterAddMapCustomFieldText1 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText1  nvarchar(35) NULL";
        private const String cst_AlterAddMapCustomFieldText2 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText2  nvarchar(35) NULL";
        private const String cst_AlterAddMapCustomFieldText3 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText3  nvarchar(35) NULL";
        private const String cst_AlterAddMapCustomFieldText4 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText4  nvarchar(35) NULL";
        private const String cst_AlterAddMapCustomFieldFloat1 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldNumeric1 nvarchar(35) NULL";
        private const String cst_AlterAddMapCustomFieldFloat2 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldNumeric2 nvarchar(35) NULL";
        private const String cst_AlterAddMapCustomFieldDate1 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldDate1  nvarchar(35) NULL";
        /// <summary>
        /// Marker query for the billing group. ModifyBillingAddress is the only column checked, and
        /// its presence stands for all seventeen billing columns that follow.
        /// </summary>
        private const String cst_ColumnBillingExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='ModifyBillingAddress'";
        /// <summary>
        /// ModifyBillingAddress is the only bit column in the billing group. The sixteen
        /// MapBillingAddress columns after it are all nvarchar(35) NULL.
        /// </summary>
        private const String cst_AlterAddModifyBillingAddress = "ALTER TABLE [SageFRExportOrdersSettings] ADD ModifyBillingAddress bit NULL";
        private const String cst_AlterAddMapBillingAddressCompany = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressCompany nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressTitle = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressTitle nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressFirstName = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressFirstName nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressLastName = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressLastName nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressEmail = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressEmail nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressPhone = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressPhone nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressCellPhone = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressCellPhone nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressFloor = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressFloor nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressBuilding = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressBuilding nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressStreet = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressStreet nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressOtherInfo = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressOtherInfo nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressCity = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressCity nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressState = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressState nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressZipCode = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressZipCode nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressCountry = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressCountry nvarchar(35) NULL";
        private const String cst_AlterAddMapBillingAddressCountryISOCode = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapBillingAddressCountryISOCode nvarchar(35) NULL";
        /// <summary>
        /// Marker query for the single CustomerVendor column. It works the same way as the other
        /// two: it returns a count of matching schema rows.
        /// </summary>
        private const String cst_ColumnCustomerVendorExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='CustomerVendor'";
        /// <summary>
        /// CustomerVendor is sized nvarchar(10), unlike the 35-character mapping columns.
        /// </summary>
        private const String cst_AlterAddCustomerVendor = "ALTER TABLE [SageFRExportOrdersSettings] ADD CustomerVendor nvarchar(10) NULL";
        /// <summary>
        /// Set in Init when the MapCustomFieldText1 count is exactly 1. In Execute it chooses
        /// between retyping the seven custom-field columns and adding them.
        /// </summary>
        private Boolean _Exists;
        /// <summary>
        /// Set in Init when the ModifyBillingAddress count is exactly 1. If it is true, Execute
        /// skips the whole billing group.
        /// </summary>
        private Boolean _ExistsBilling;
        /// <summary>
        /// Set in Init when the CustomerVendor count is exactly 1. If it is true, Execute skips
        /// adding that column.
        /// </summary>
        private Boolean _ExistsCustomerVendor;

        /// <summary>
        /// Needs no setup. All three flags start false and stay false until Init finds the matching
        /// marker column.
        /// </summary>
        public _7_00_DataSageFRExportOrdersSettingsUpdate() : base()
        {

        }

        /// <summary>
        /// Only reads the schema and never changes it. It always returns an OK result, and a
        /// missing column is recorded as a false flag rather than as an error. It must run before
        /// Execute on the same instance; otherwise all three flags stay false and Execute takes
        /// every add path.
        /// </summary>
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Each query gets its own command inside a using block, so the command is disposed
            // before the next marker query is built.
            using (ITCSQLCommande Sql = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
            {
                // The pattern match succeeds only when the scalar is boxed as Int32 and equals 1.
                // A count of 0, a count above 1, a null, or a number of another type such as Int64
                // all leave the flag false. For example, a result of 1 for MapCustomFieldText1
                // sets _Exists to true, while 0 keeps the default false.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, Sql) is Int32 Count && Count == 1)
                {
                    // Only ever set to true here. Init never resets a flag, so one that is already
                    // true on this instance stays true.
                    _Exists = true;
                }
            }

            // Same check as above, applied to the billing marker column ModifyBillingAddress.
            using (ITCSQLCommande Sql = new ITCSQLCommande(cst_ColumnBillingExists, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
            {
                // As with the first query, only an Int32 equal to 1 counts as the column being
                // present.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, Sql) is Int32 Count && Count == 1)
                {
                    _ExistsBilling = true;
                }
            }

            // Same check again, for the CustomerVendor column.
            using (ITCSQLCommande Sql = new ITCSQLCommande(cst_ColumnCustomerVendorExists, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
            {
                // The same exact-1 Int32 rule decides _ExistsCustomerVendor.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, Sql) is Int32 Count && Count == 1)
                {
                    _ExistsCustomerVendor = true;
                }
            }

            // Reached on every path, whatever the three counts were.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Runs three groups in a fixed order: billing columns, then CustomerVendor, then custom
        /// fields. A failure in the billing group returns before CustomerVendor is tried. For
        /// example, if the billing marker exists, CustomerVendor is missing and MapCustomFieldText1
        /// exists, billing is skipped, CustomerVendor is added, and the seven custom-field columns
        /// are retyped.
        /// </summary>
        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Stays null when a group is skipped, which is why the checks below use the
            // null-conditional IsError. A skipped group counts as success.
            IResult Result = null;

            // When the billing marker is missing, all seventeen billing columns are added in
            // sequence.
            if (!_ExistsBilling)
            {
                // If this chain fails part way through, the method itself does not undo columns
                // added before the failing statement.
                Result = ExecuteAddBillingColumns(args);
            }

            // Passes when Result is null because billing was skipped, or when the billing chain
            // returned OK.
            if (Result?.IsError == true)
            {
                // The detail of the inner error is passed on, wrapped in the general
                // database-update message, so the caller sees both.
                return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase, Result.ErrorDetails);
            }

            // Only checked after the billing group has passed. Even if CustomerVendor is missing,
            // it is never added on a run where the billing chain failed.
            if (!_ExistsCustomerVendor)
            {
                // Overwrites Result, so the check below looks at this step's outcome. If this step
                // is skipped, Result still holds the billing outcome or null, and both of those
                // already passed the check above.
                Result = ExecuteAddCustomerVendorColumn(args);
            }

            // Same wrap-and-return as for the billing group. After this point the custom-field
            // group is the only work left.
            if (Result?.IsError == true)
            {
                return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase, Result.ErrorDetails);
            }

            // Exactly one of the two custom-field paths runs, chosen only by whether
            // MapCustomFieldText1 was found. The other six columns of the group are not checked
            // one by one.
            if (_Exists)
            {
                // This result is returned as it is, without the wrapping done for the earlier
                // groups. An error here reaches the caller exactly as ExecuteModifyColumn built
                // it.
                return ExecuteModifyColumn(args);
            }
            else
            {
                // Taken when the marker column was not found, including when Init was never called
                // or when the count query returned anything other than Int32 1.
                return ExecuteAddColumn(args);
            }
        }

        /// <summary>
        /// Adds the seven custom-field columns one ALTER TABLE at a time, in the order Text1 to
        /// Text4, Numeric1, Numeric2, Date1. Each statement runs only if the one before it returned
        /// nonzero. The first zero return stops the chain and returns the general database-update
        /// error, leaving earlier columns in place and later ones not attempted.
        /// </summary>
        private IResult ExecuteAddColumn(IOxDbVersXCallBackArgs args)
        {
            // Text1 goes first. It is also the marker Init checks, so once this statement succeeds
            // the next run treats the whole group as present.
            using (ITCSQLCommande Sql = new ITCSQLCommande(cst_AlterAddMapCustomFieldText1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
            {
                // Any nonzero return from ExecuteNonQuery counts as success here. Only zero sends
                // the chain to the error branch.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql) != 0)
                {
                    // Each nested command lives inside the using block of the one before it.
                    // Earlier commands are disposed only when the method returns through them.
                    using (ITCSQLCommande Sql2 = new ITCSQLCommande(cst_AlterAddMapCustomFieldText2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                    {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql2) != 0)
                        {
                            using (ITCSQLCommande Sql3 = new ITCSQLCommande(cst_AlterAddMapCustomFieldText3, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                            {
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql3) != 0)
                                {
                                    using (ITCSQLCommande Sql4 = new ITCSQLCommande(cst_AlterAddMapCustomFieldText4, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                    {
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql4) != 0)
                                        {
                                            // From this step on, the columns are the Numeric and
                                            // Date ones, still added as nvarchar(35).
                                            using (ITCSQLCommande Sql5 = new ITCSQLCommande(cst_AlterAddMapCustomFieldFloat1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                            {
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql5) != 0)
                                                {
                                                    using (ITCSQLCommande Sql6 = new ITCSQLCommande(cst_AlterAddMapCustomFieldFloat2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                    {
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql6) != 0)
                                                        {
                                                            // Date1 is the last of the seven. Only a nonzero
                                                            // return here produces the OK result for the whole
                                                            // group.
                                                            using (ITCSQLCommande Sql7 = new ITCSQLCommande(cst_AlterAddMapCustomFieldDate1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                            {
                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql7) != 0)
                                                                {
                                                                    // The only success exit of this method. It is
                                                                    // reached only after all seven statements returned
                                                                    // nonzero.
                                                                    return ResultServiceHelper.NewResultOK();
                                                                }
                                                                else
                                                                {
                                                                    // Each error branch returns the same message without
                                                                    // detail, so the caller cannot tell from the result
                                                                    // which of the seven statements stopped the chain.
                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                        }
                                    }
                                }
                                else
                                {
                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                }
                            }
                        }
                        else
                        {
                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                        }
                    }
                }
                else
                {
                    // Reached when the very first ADD returns zero. In that case no column of this
                    // group has been added by this call.
                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                }
            }
        }

        /// <summary>
        /// Adds the seventeen billing columns in a fixed order: ModifyBillingAddress first, then
        /// the MapBillingAddress columns from Company through CountryISOCode. It uses the same
        /// chained rule as the custom-field add: each step needs a nonzero return from the step
        /// before, and the first zero ends the chain with the general error.
        /// </summary>
        private IResult ExecuteAddBillingColumns(IOxDbVersXCallBackArgs args)
        {
            // ModifyBillingAddress goes first. It is the bit column and also the marker Init uses
            // to decide whether this whole group is skipped.
            using (ITCSQLCommande Sql = new ITCSQLCommande(cst_AlterAddModifyBillingAddress, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
            {
                // A zero return here stops everything before any MapBillingAddress column is
                // tried.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql) != 0)
                {
                    // The sixteen steps from here on all add nvarchar(35) NULL mapping columns,
                    // each nested inside the success branch of the one before.
                    using (ITCSQLCommande Sql2 = new ITCSQLCommande(cst_AlterAddMapBillingAddressCompany, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                    {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql2) != 0)
                        {
                            using (ITCSQLCommande Sql3 = new ITCSQLCommande(cst_AlterAddMapBillingAddressTitle, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                            {
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql3) != 0)
                                {
                                    using (ITCSQLCommande Sql4 = new ITCSQLCommande(cst_AlterAddMapBillingAddressFirstName, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                    {
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql4) != 0)
                                        {
                                            using (ITCSQLCommande Sql5 = new ITCSQLCommande(cst_AlterAddMapBillingAddressLastName, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                            {
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql5) != 0)
                                                {
                                                    using (ITCSQLCommande Sql6 = new ITCSQLCommande(cst_AlterAddMapBillingAddressEmail, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                    {
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql6) != 0)
                                                        {
                                                            using (ITCSQLCommande Sql7 = new ITCSQLCommande(cst_AlterAddMapBillingAddressPhone, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                            {
                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql7) != 0)
                                                                {
                                                                    using (ITCSQLCommande Sql8 = new ITCSQLCommande(cst_AlterAddMapBillingAddressCellPhone, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                    {
                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql8) != 0)
                                                                        {
                                                                            // Floor, Building, Street and OtherInfo come in this
                                                                            // order between the phone columns and City. Changing
                                                                            // the order only changes which columns exist after a
                                                                            // failure part way through.
                                                                            using (ITCSQLCommande Sql9 = new ITCSQLCommande(cst_AlterAddMapBillingAddressFloor, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                            {
                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql9) != 0)
                                                                                {
                                                                                    using (ITCSQLCommande Sql10 = new ITCSQLCommande(cst_AlterAddMapBillingAddressBuilding, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                    {
                                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql10) != 0)
                                                                                        {
                                                                                            using (ITCSQLCommande Sql11 = new ITCSQLCommande(cst_AlterAddMapBillingAddressStreet, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                            {
                                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql11) != 0)
                                                                                                {
                                                                                                    using (ITCSQLCommande Sql12 = new ITCSQLCommande(cst_AlterAddMapBillingAddressOtherInfo, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                                    {
                                                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql12) != 0)
                                                                                                        {
                                                                                                            using (ITCSQLCommande Sql13 = new ITCSQLCommande(cst_AlterAddMapBillingAddressCity, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                                            {
                                                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql13) != 0)
                                                                                                                {
                                                                                                                    using (ITCSQLCommande Sql14 = new ITCSQLCommande(cst_AlterAddMapBillingAddressState, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                                                    {
                                                                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql14) != 0)
                                                                                                                        {
                                                                                                                            using (ITCSQLCommande Sql15 = new ITCSQLCommande(cst_AlterAddMapBillingAddressZipCode, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                                                            {
                                                                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql15) != 0)
                                                                                                                                {
                                                                                                                                    using (ITCSQLCommande Sql16 = new ITCSQLCommande(cst_AlterAddMapBillingAddressCountry, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                                                                    {
                                                                                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql16) != 0)
                                                                                                                                        {
                                                                                                                                            // CountryISOCode is the seventeenth and last
                                                                                                                                            // statement. Its nonzero return is the only way this
                                                                                                                                            // method reports OK.
                                                                                                                                            using (ITCSQLCommande Sql17 = new ITCSQLCommande(cst_AlterAddMapBillingAddressCountryISOCode, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                                                                                                            {
                                                                                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql17) != 0)
                                                                                                                                                {
                                                                                                                                                    // Reached only after all seventeen ALTER TABLE
                                                                                                                                                    // statements returned nonzero.
                                                                                                                                                    return ResultServiceHelper.NewResultOK();
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    // Execute wraps this error, and any other one from
                                                                                                                                                    // this method, with the same message and the error
                                                                                                                                                    // details before returning it.
                                                                                                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                        }
                                    }
                                }
                                else
                                {
                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                }
                            }
                        }
                        else
                        {
                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                        }
                    }
                }
                else
                {
                    // Reached when adding ModifyBillingAddress returns zero. No billing column has
                    // been added by this call.
                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                }
            }
        }

        /// <summary>
        /// Runs ALTER COLUMN on the seven existing custom-field columns, in the same order and with
        /// the same stop-at-first-zero chaining as the add path, setting each to nvarchar(35) NULL.
        /// It is chosen only when MapCustomFieldText1 exists, so all the other six are expected to
        /// exist too.
        /// </summary>
        private IResult ExecuteModifyColumn(IOxDbVersXCallBackArgs args)
        {
            // Text1 is altered first. Because it is the marker, it is the one column of the group
            // sure to exist when this path runs.
            using (ITCSQLCommande Sql = new ITCSQLCommande(cst_AlterMapCustomFieldText1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
            {
                // As on the add path, any nonzero return moves on to the next column and zero ends
                // the chain with the general error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql) != 0)
                {
                    using (ITCSQLCommande Sql2 = new ITCSQLCommande(cst_AlterMapCustomFieldText2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                    {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql2) != 0)
                        {
                            using (ITCSQLCommande Sql3 = new ITCSQLCommande(cst_AlterMapCustomFieldText3, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                            {
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql3) != 0)
                                {
                                    using (ITCSQLCommande Sql4 = new ITCSQLCommande(cst_AlterMapCustomFieldText4, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                    {
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql4) != 0)
                                        {
                                            // The Numeric1, Numeric2 and Date1 steps change those
                                            // columns to text as well, the same as the Text
                                            // columns.
                                            using (ITCSQLCommande Sql5 = new ITCSQLCommande(cst_AlterMapCustomFieldFloat1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                            {
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql5) != 0)
                                                {
                                                    using (ITCSQLCommande Sql6 = new ITCSQLCommande(cst_AlterMapCustomFieldFloat2, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                    {
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql6) != 0)
                                                        {
                                                            using (ITCSQLCommande Sql7 = new ITCSQLCommande(cst_AlterMapCustomFieldDate1, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
                                                            {
                                                                // Date1 is the last ALTER COLUMN. A nonzero return
                                                                // here completes the group with OK.
                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql7) != 0)
                                                                {
                                                                    return ResultServiceHelper.NewResultOK();
                                                                }
                                                                else
                                                                {
                                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                        }
                                    }
                                }
                                else
                                {
                                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                                }
                            }
                        }
                        else
                        {
                            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                        }
                    }
                }
                else
                {
                    // Reached when the first ALTER COLUMN returns zero, before any other
                    // custom-field column is touched.
                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                }
            }
        }

        /// <summary>
        /// Adds the single CustomerVendor column. It returns OK on a nonzero driver return and the
        /// general database-update error otherwise. Execute calls it only when Init did not find
        /// the column.
        /// </summary>
        private IResult ExecuteAddCustomerVendorColumn(IOxDbVersXCallBackArgs args)
        {
            // The command is disposed when the using block ends, on both the success return and
            // the path that falls through to the error.
            using (ITCSQLCommande Sql = new ITCSQLCommande(cst_AlterAddCustomerVendor, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Column))
            {
                // Same nonzero rule as the chained methods, with only one statement to run.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, Sql) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
            }

            // Reached only when the ADD returned zero, because the success case already returned
            // inside the using block.
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }
    }
}
