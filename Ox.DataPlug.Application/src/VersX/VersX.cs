/*
 * Updates the database schema through a set of callbacks derived from AbstractDbVerXCallBack. They
 * add nullable columns to Orders, Products and SageFRExportOrdersSettings, or create two new
 * tables. Each callback needs two calls on the same instance: Init queries
 * information_schema.columns for one marker column and stores the answer in _Exists, and Execute
 * then runs its DDL only when that flag is false. Updates with several statements run as a chain,
 * in which each statement is sent only if the previous ExecuteNonQuery returned nonzero. Some
 * callbacks return an error when the chain stops early, while others return success either way.
 */
using System;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    #region Add shipping address and export document fields to Orders table
    /// <summary>
    /// Adds five nullable columns to Orders, two for a shipping address and three for export
    /// documents. Only ShippingUserAddressID is checked, so once it exists a rerun does nothing,
    /// whatever the state of the other four columns.
    /// </summary>
    internal sealed class _7_00_DataOrdersUpdate : AbstractDbVerXCallBack
    {
        #region Private Fields
        /// <summary>
        /// Counts columns named ShippingUserAddressID on any table called Orders, in any schema. In
        /// SQL Server COUNT yields an int, which the int? cast in Init can unbox. A count of 2, for
        /// example from two schemas that each hold such a table, is not 1 and so reads as missing.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='ShippingUserAddressID'";
        /// <summary>
        /// Set only by Init and read only by Execute, so Init must run first on the same instance;
        /// if it is left at false, Execute sends every ALTER.
        /// </summary>
        private bool _Exists = false;
        #endregion

        #region SQL Requests
        /// <summary>
        /// Every added column allows NULL, so ALTER TABLE ADD can succeed on an Orders table that
        /// already holds rows, without a default value.
        /// </summary>
        private const string cst_AlterAddExportDocumentID = "ALTER TABLE Orders ADD ExportDocumentID [nvarchar](20) NULL";
        private const string cst_AlterAddExportDocumentTransformationDate = "ALTER TABLE Orders ADD ExportDocumentTransformationDate [DateTime] NULL";
        private const string cst_AlterAddExportDocumentOriginID = "ALTER TABLE Orders ADD ExportDocumentOriginID [int] NULL";
        private const string cst_AlterAddShippingUserAddressID = "ALTER TABLE Orders ADD ShippingUserAddressID [int] NULL";
        private const string cst_AlterAddShippingUserLabel = "ALTER TABLE Orders ADD ShippingAddrLabel nvarchar(64) NULL";
        #endregion

        #region AbstractDbVerXCallBack Implementation
        /// <summary>
        /// Operation for Initialize
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists))
            {
                // The as-cast gives null when the scalar is null or is not a boxed int, and the
                // column is then treated as absent.
                int? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;
                // Only an exact count of 1 marks the column present; 0 or any larger count leaves
                // _Exists false.
                if (columnExists.HasValue && columnExists == 1)
                    _Exists = true;
            }
            // Init returns OK whether or not the column was found; only the flag carries the
            // answer over to Execute.
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Operation for Execute
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // When the marker column exists the whole block is skipped, even if some of the other
            // four columns are missing.
            if (!_Exists)
            {
                // Order is ShippingUserAddressID, ShippingAddrLabel, ExportDocumentID,
                // ExportDocumentTransformationDate, ExportDocumentOriginID. Each ALTER runs only
                // when the previous ExecuteNonQuery returned nonzero, so a 0 from the second
                // statement means the last three ALTERs are never sent.
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_AlterAddShippingUserAddressID))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                        using (ITCSQLCommande sqlCommand2 = new ITCSQLCommande(cst_AlterAddShippingUserLabel))
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand2) != 0)
                                using (ITCSQLCommande sqlCommand3 = new ITCSQLCommande(cst_AlterAddExportDocumentID))
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand3) != 0)
                                        using (ITCSQLCommande sqlCommand4 = new ITCSQLCommande(cst_AlterAddExportDocumentTransformationDate))
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand4) != 0)
                                                using (ITCSQLCommande sqlCommand5 = new ITCSQLCommande(cst_AlterAddExportDocumentOriginID))
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand5) != 0)
                                                        return ResultServiceHelper.NewResultOK();
            }
            // Reached when the column already existed or the chain stopped early, and both paths
            // return OK, so a partial update is not reported as an error by this callback.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Adds the nullable smallint column SageMuranoPackID to Products, and skips the ALTER when
    /// Init finds that column already present.
    /// </summary>
    internal sealed class _6_80_DataProductUpdate : AbstractDbVerXCallBack
    {
        #region Private Fields
        /// <summary>
        /// Here the checked column is the same one Execute adds, so the check and the update cover
        /// exactly one column.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='SageMuranoPackID'";
        private bool _Exists = false;
        #endregion

        #region SQL Requests
        private const string cst_AlterAddSageMuranoPackID = "ALTER TABLE [Products] ADD SageMuranoPackID smallint NULL";
        #endregion

        #region AbstractDbVerXCallBack Implementation
        /// <summary>
        /// Operation for Initialize
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists))
            {
                // Same unboxing as in the Orders update: a null or non-int scalar, or a count
                // other than 1, leaves the column treated as missing.
                int? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;
                if (columnExists.HasValue && columnExists == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Operation for Execute
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // A nonzero and a zero result both end in OK, because the fall-through below also
                // returns success.
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_AlterAddSageMuranoPackID))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                        return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }

    /// <summary>
    /// Adds SageMuranoOption1Code and SageMuranoOption2Code, both nvarchar(10) NULL, to Products.
    /// Only the first is checked, so the pair is assumed to be present or absent together.
    /// </summary>
    internal sealed class _6_60_DataProductUpdate : AbstractDbVerXCallBack
    {
        #region Private Fields
        /// <summary>
        /// Marker is SageMuranoOption1Code. If it exists but Option2Code does not, Execute adds
        /// neither.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='SageMuranoOption1Code'";
        private bool _Exists = false;
        #endregion

        #region SQL Requests
        private const string cst_AlterAddSageMuranoOption1Code = "ALTER TABLE [Products] ADD SageMuranoOption1Code nvarchar(10) NULL";
        private const string cst_AlterAddSageMuranoOption2Code = "ALTER TABLE [Products] ADD SageMuranoOption2Code nvarchar(10) NULL";
        #endregion

        #region AbstractDbVerXCallBack Implementation
        /// <summary>
        /// Operation for Initialize
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists))
            {
                int? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;
                if (columnExists.HasValue && columnExists == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Operation for Execute
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // SageMuranoOption2Code is added only when the first ALTER returned nonzero;
                // either way the method returns OK.
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_AlterAddSageMuranoOption1Code))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                        using (ITCSQLCommande sqlCommand2 = new ITCSQLCommande(cst_AlterAddSageMuranoOption2Code))
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand2) != 0)
                                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }

    /// <summary>
    /// Adds seven nullable nvarchar(17) mapping columns to SageFRExportOrdersSettings. Unlike the
    /// Orders and Products callbacks, a chain that stops early here returns an error result.
    /// </summary>
    internal sealed class _6_60_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Private Fields
        private const string cst_AlterAddMapCustomerEUTIAccount = "ALTER TABLE SageFRExportOrdersSettings ADD [MapCustomerEUTIAccount] [nvarchar](17) NULL";

        /// <summary>
        /// Only MapCustomFieldText1 is checked; if it exists, Execute assumes the other six
        /// MapCustomField columns exist too and adds none of them.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapCustomFieldText1'";
        private const string cst_AlterAddMapCustomFieldText1 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText1  nvarchar(17) NULL";
        private const string cst_AlterAddMapCustomFieldText2 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText2  nvarchar(17) NULL";
        private const string cst_AlterAddMapCustomFieldText3 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText3  nvarchar(17) NULL";
        private const string cst_AlterAddMapCustomFieldText4 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldText4  nvarchar(17) NULL";
        private const string cst_AlterAddMapCustomFieldFloat1 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldNumeric1 nvarchar(17) NULL";
        private const string cst_AlterAddMapCustomFieldFloat2 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldNumeric2 nvarchar(17) NULL";
        private const string cst_AlterAddMapCustomFieldDate1 = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapCustomFieldDate1  nvarchar(17) NULL";

        /// <summary>
        /// Written by Init and read by Execute, so Init must run first on the same instance.
        /// </summary>
        private bool _Exists = false;
        #endregion

        /// <summary>
        /// Operation for Initialize
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Existence is decided exactly as in the other callbacks: a count of 1 sets the flag,
            // and anything else leaves it false.
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists))
            {
                int? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;
                if (columnExists.HasValue && columnExists == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Operation for Execute
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // Order is Text1 to Text4, then Numeric1, Numeric2 and Date1, and each ALTER needs
                // a nonzero result from the one before. If all seven return nonzero the result is
                // OK. A 0 from the third statement stops the chain before MapCustomFieldText4 and
                // falls through to the error return below.
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_AlterAddMapCustomFieldText1))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                        using (ITCSQLCommande sqlCommand1 = new ITCSQLCommande(cst_AlterAddMapCustomFieldText2))
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand1) != 0)
                                using (ITCSQLCommande sqlCommand2 = new ITCSQLCommande(cst_AlterAddMapCustomFieldText3))
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand2) != 0)
                                        using (ITCSQLCommande sqlCommand3 = new ITCSQLCommande(cst_AlterAddMapCustomFieldText4))
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand3) != 0)
                                                using (ITCSQLCommande sqlCommand4 = new ITCSQLCommande(cst_AlterAddMapCustomFieldFloat1))
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand4) != 0)
                                                        using (ITCSQLCommande sqlCommand5 = new ITCSQLCommande(cst_AlterAddMapCustomFieldFloat2))
                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand5) != 0)
                                                                using (ITCSQLCommande sqlCommand6 = new ITCSQLCommande(cst_AlterAddMapCustomFieldDate1))
                                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand6) != 0)
                                                                        return ResultServiceHelper.NewResultOK();
                // Reached only when some ExecuteNonQuery in the chain returned 0. Columns added
                // before that point stay in place, since nothing in this method removes them.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // Marker column already present, so there is nothing to add.
            return ResultServiceHelper.NewResultOK();
        }
    }

    /// <summary>
    /// Creates the SageMuranoMapCharacteristics table. Existence is judged by its AccountsID
    /// column, not by the table itself.
    /// </summary>
    internal sealed class _6_60_DataSageMuranoMapCharacteristicsCreate : AbstractDbVerXCallBack
    {
        #region Private Fields
        /// <summary>
        /// A count of 0 also arises when a table of this name exists without an AccountsID column,
        /// and Execute then still issues CREATE TABLE.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageMuranoMapCharacteristics' and Column_Name='AccountsID'";
        private bool _Exists = false;
        #endregion

        #region SQL Requests
        /// <summary>
        /// ID is an IDENTITY(1,1) primary key, so rows are numbered 1, 2, 3 and so on without
        /// callers supplying it. AccountsID, Created and Modified are NOT NULL and must be set on
        /// every insert; every other column may be left NULL.
        /// </summary>
        private const string cst_Create_SageMuranoMapCharacteristics = @"CREATE TABLE SageMuranoMapCharacteristics (
	                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                        [AccountsID] [int] NOT NULL,
                                                            [Language] [nvarchar](2) NULL,
	                                                        [CustomizedField] [nvarchar](35) NULL,
	                                                        [IsMapped] [bit] NULL,
	                                                        [SupportAllLanguages] [bit] NULL,
	                                                        [ToDelete] [bit] NULL,
                                                            [ToTranslate] [bit] NULL,
	                                                        Created datetime NOT NULL,
		                                                    Modified datetime NOT NULL,
		                                                    SentToValnetia datetime NULL,
                                                            ValnetiaID int NULL)";
        #endregion

        #region AbstractDbVerXCallBack Implementation
        /// <summary>
        /// Operation for Initialize
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Init only reads the schema and never changes it; it must be called before Execute on
            // this instance.
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists))
            {
                int? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;
                if (columnExists.HasValue && columnExists == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Operation for Execute
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The single ExecuteNonQuery result decides the outcome: nonzero returns OK, and 0
            // returns the ErrorUpdatingDatabase error.
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_Create_SageMuranoMapCharacteristics))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                        return ResultServiceHelper.NewResultOK();
                    else
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            else
                return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }

    /// <summary>
    /// Creates SageMuranoWarehouses with the same check-then-create steps as the
    /// SageMuranoMapCharacteristics callback.
    /// </summary>
    internal sealed class _6_60_DataSageMuranoWarehousesCreate : AbstractDbVerXCallBack
    {
        #region Private Fields
        /// <summary>
        /// Marker is AccountsID on SageMuranoWarehouses; only an exact count of 1 skips creation.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageMuranoWarehouses' and Column_Name='AccountsID'";
        private bool _Exists = false;
        #endregion

        #region SQL Requests
        /// <summary>
        /// Same identity key and timestamp columns as SageMuranoMapCharacteristics, with a
        /// warehouse code, a name and a Selected flag in place of the mapping fields.
        /// </summary>
        private const string cst_Create_SageMuranoWarehouses = @"CREATE TABLE SageMuranoWarehouses (
	                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                        [AccountsID] [int] NOT NULL,
                                                            [Language] [nvarchar](2) NULL,
                                                            [WareHouseID] [nvarchar](10) NULL,
                                                            [WareHouseName] [nvarchar](35) NULL,
                                                            [Selected] [bit] NULL,
                                                            [ToDelete] [bit] NULL,
                                                            Created datetime NOT NULL,
		                                                    Modified datetime NOT NULL,
		                                                    SentToValnetia datetime NULL,
                                                            ValnetiaID int NULL)";
        #endregion

        #region AbstractDbVerXCallBack Implementation
        /// <summary>
        /// Operation for Initialize
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // An ExecuteScalar result that is null or not an int leaves _Exists false, so Execute
            // will attempt CREATE TABLE.
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists))
            {
                int? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;
                if (columnExists.HasValue && columnExists == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Operation for Execute
        /// </summary>
        /// <param name="sender">Version Starter</param>
        /// <param name="args">Database Version Information</param>
        /// <returns>Operation Return Value</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // One statement, so there is no chain: a 0 from ExecuteNonQuery returns the error,
                // and any other value returns OK.
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_Create_SageMuranoWarehouses))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                        return ResultServiceHelper.NewResultOK();
                    else
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            else
                return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
