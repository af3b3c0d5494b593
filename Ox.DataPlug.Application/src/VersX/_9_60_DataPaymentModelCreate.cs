/*
 * Creates the PaymentModel table with its two indexes and fills it from PaymentType, and does
 * nothing when the table already exists. Init asks information_schema whether PaymentModel is
 * present and stores the answer in _Exists. Execute reads that flag, so Init has to run first on
 * the same instance. When the table is missing, Execute runs CREATE TABLE, then both CREATE INDEX
 * statements, then inserts one PaymentModel row for each PaymentType row through
 * args.ManagerDriver. Exceptions during the copy are turned into a rollback and an error result.
 */
using System;
using System.Data;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using Ox.DataPlug.Application.Resources;

using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_60_DataPaymentModelCreate : AbstractDbVerXCallBack
    {
        #region Variables locales
        /// <summary>
        /// Set only by Init, and only when the existence query returns exactly 1. A fresh instance
        /// starts false, so Execute called without Init would attempt the creation.
        /// </summary>
        bool _Exists = false;

        #region Queries
        /// <summary>
        /// The CASE makes the query itself yield only 1 or 0. No schema filter is applied, so a
        /// PaymentModel table in any schema counts.
        /// </summary>
        private const string cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'PaymentModel')) then 1 else 0 end";
        /// <summary>
        /// ID is assigned by the database and is the primary key. The last three columns accept
        /// NULL, which lets the copy insert leave them out.
        /// </summary>
        private const string CST_CREATE_PaymentModel = @"CREATE TABLE PaymentModel(
	                                                            [ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	                                                            [AccountsID] [int] NOT NULL,
	                                                            [ValnetiaID] [int] NOT NULL,
	                                                            [Name] [nvarchar](100) NOT NULL,
	                                                            [Created] [datetime] NOT NULL,
	                                                            [Modified] [datetime] NOT NULL,
	                                                            [SentToValnetia] [datetime] NULL,
	                                                            [ExternalID] [nvarchar](35) NULL,
	                                                            [IsDefault] [bit] NULL)";

        /// <summary>
        /// Created first, and its nonzero result is what allows the Name index to be created.
        /// </summary>
        private const string CreateIndexValnetiaID = "CREATE INDEX IDX_ACCOUNTSID_VALNETIAID  ON PaymentModel  (ACCOUNTSID, VALNETIAID)";
        /// <summary>
        /// A zero result from this statement is the one index outcome that Execute turns into an
        /// error.
        /// </summary>
        private const string CreateIndexName = "CREATE INDEX IDX_ACCOUNTSID_NAME  ON PaymentModel  (ACCOUNTSID, NAME)";
        /// <summary>
        /// Every column is fetched, but only AccountsID, ValnetiaID, Name, Created and Modified are
        /// read from each row.
        /// </summary>
        private const string SQL_Select_PaymentType = @"SELECT * FROM PaymentType";
        /// <summary>
        /// Only five columns are filled. SentToValnetia, ExternalID and IsDefault are left NULL for
        /// copied rows, and ID comes from the IDENTITY seed starting at 1.
        /// </summary>
        private const string SQL_Update_PaymentModel = @"INSERT INTO PaymentModel
                                                               ([AccountsID]
                                                               ,[ValnetiaID]
                                                               ,[Name]
                                                               ,[Created]
                                                               ,[Modified])
                                                             VALUES
                                                                   (#AccountsID#
                                                                   ,#ValnetiaID#
                                                                   ,#Name#
                                                                   ,#Created#
                                                                   ,#Modified#)";

        #endregion
        #endregion

        #region Events VerX centralisé
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="sender">Ox.DataPlug.Applications.Update</param>
        /// <param name="args">Args</param>
        /// <returns>IResult</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // Because of as int?, a null scalar or a boxed value of another type gives null
                // and leaves _Exists false.
                int? iCount = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommande) as int?;
                if (iCount != null)
                {
                    if (iCount == 1)
                    {
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="sender">Ox.DataPlug.Applications.Update</param>
        /// <param name="args">Args</param>
        /// <returns>IResult</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(CST_CREATE_PaymentModel, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // A nonzero driver result counts as success of CREATE TABLE. On zero, none of
                    // the later steps run and the final OK is returned.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        using (ITCSQLCommande sqlCommandeIndexCreate = new ITCSQLCommande(CreateIndexValnetiaID, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommandeIndexCreate) != 0)
                            {
                                using (ITCSQLCommande sqlCommandeIndexCreate2 = new ITCSQLCommande(CreateIndexName, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                                {
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommandeIndexCreate2) == 0)
                                    {
                                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                                    }
                                }
                            }
                        }

                        // This try covers only the row copy; exceptions from the CREATE statements
                        // above are not caught here.
                        try
                        {
                            DataTable dtResult = null;
                            try
                            {
                                // All PaymentType rows are loaded into memory, and the reader
                                // command is disposed before any insert runs.
                                using (ITCSQLCommandBuilder sqlCommande1 = new ITCSQLCommandBuilder(args.ManagerDriver, ITCTypeRequete.ExecuteReader, SQL_Select_PaymentType, false))
                                {
                                    dtResult = sqlCommande1.ExecuteReaderDataTable();
                                }

                                // An empty PaymentType leaves the new table empty and still ends
                                // in OK.
                                if (dtResult.Rows.Count > 0)
                                {
                                    int iCount = 0; 
                                    foreach (DataRow drCurrent in dtResult.Rows)
                                    {
                                        // iCount is incremented before formatting, so with 3
                                        // source rows the values passed are (1, 3), (2, 3) and (3,
                                        // 3).
                                        Program.SetProcessName(STRUtils.Format(SR.UpdatingPaymentModel, ++iCount, dtResult.Rows.Count));
                                        // A fresh builder is created and disposed for every row,
                                        // so each insert binds its own five values.
                                        using (ITCSQLCommandBuilder sqlCommande1 = new ITCSQLCommandBuilder(args.ManagerDriver, ITCTypeRequete.ExecuteNonQuery, SQL_Update_PaymentModel, false))
                                        {
                                            sqlCommande1.AppliedSqlFormat();
                                            // SetValue names match the #...# markers in
                                            // SQL_Update_PaymentModel without the hash signs. The
                                            // DataRow indexer throws ArgumentException for a
                                            // missing column, and the outer catch handles it.
                                            sqlCommande1.SetValue("AccountsID", DBUtils.Cast<int>(drCurrent["AccountsID"]));
                                            sqlCommande1.SetValue("ValnetiaID", DBUtils.Cast<int>(drCurrent["ValnetiaID"]));
                                            sqlCommande1.SetValue("Name", DBUtils.Cast<string>(drCurrent["Name"]));
                                            sqlCommande1.SetValue("Created", DBUtils.Cast<DateTime>(drCurrent["Created"]));
                                            sqlCommande1.SetValue("Modified", DBUtils.Cast<DateTime>(drCurrent["Modified"]));
                                            sqlCommande1.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // Runs on success and on exception, so the DataTable is released
                                // before either return path.
                                ClassUtils.FreeAndNull(ref dtResult);
                            }

                            return ResultServiceHelper.NewResultOK();
                        }
                        catch (Exception ex)
                        {
                            // Rollback is requested on the driver from args before the error
                            // result is built.
                            args.ManagerDriver.Transaction_RollBack();

                            // The result carries the exception itself, with its message prefixed
                            // by a fixed step label.
                            return ResultServiceHelper.GetDataResultError<object>("_9_60_PaymentTypeModel : " + ex.Message, ex);
                        }
                    }
                }
            }

            // Reached when the table already existed or when CREATE TABLE returned zero.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
