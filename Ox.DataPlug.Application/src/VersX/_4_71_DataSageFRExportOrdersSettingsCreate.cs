/*
 * Creates the SageFRExportOrdersSettings table as a database version step and seeds it with one
 * row for each row already in SageFRSettings. All of the work happens in Init. The CREATE TABLE
 * runs first, and only when the driver reports a nonzero result are the source rows read into a
 * DataTable and copied, one placeholder-filled INSERT per row, inside a single transaction.
 * Execute adds nothing and just reports success. An exception during the copy rolls the
 * transaction back and becomes an error result that carries the exception message.
 */
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Data;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Version step object; the work lives in Init, so the new table and its seed rows exist once
    /// Init has returned success.
    /// </summary>
    internal sealed class _4_71_DataSageFRExportOrdersSettingsCreate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// The column widths limit what the copied values may hold, for example 17 characters for
        /// MapCustomerAccount and 6 for MapItemCategoryPrefix. Created and Modified are NOT NULL,
        /// so every insert has to set them. ID comes from the identity and is not listed in the
        /// INSERT.
        /// </summary>
        const string cst_Create_SageFRExportOrdersSettings = @"CREATE TABLE SageFRExportOrdersSettings (
	                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                        [AccountsID] [int] NOT NULL,
                                                            [Language] [nvarchar](2) NULL,
	                                                        [MapAssignAccount] [bit] NULL,
	                                                        [MapAssignPayingCustomerAccount] [bit] NULL,
	                                                        [MapCategoryDocNumber] [nvarchar](35) NULL,
	                                                        [MapCustomerAccount] [nvarchar](17) NULL,
	                                                        [MapCustomerAccountPrefix] [nvarchar](10) NULL,
	                                                        [MapGeneralAccount] [nvarchar](13) NULL,
	                                                        [MapGlobalDiscountRate] [nvarchar](18) NULL,
	                                                        [MapItemCategoryPrefix] [nvarchar](6) NULL,
	                                                        [MapItemPrefix] [nvarchar](10) NULL,
	                                                        [MapPayingCustomerAccount] [nvarchar](17) NULL,
	                                                        [MapPaymentCC] [nvarchar](35) NULL,
	                                                        [MapPaymentCheck] [nvarchar](35) NULL,
	                                                        [MapPaymentMisc] [nvarchar](35) NULL,
	                                                        [MapPaymentWireTransfer] [nvarchar](35) NULL,
	                                                        [MapPaymentPayPal] [nvarchar](35) NULL,
                                                            [MapPaymentCC3x] [nvarchar](35) NULL,
                                                            [MapShippingAddressBuilding] [nvarchar](35) NULL,
	                                                        [MapShippingAddressCellPhone] [nvarchar](35) NULL,
	                                                        [MapShippingAddressCity] [nvarchar](35) NULL,
	                                                        [MapShippingAddressCompany] [nvarchar](35) NULL,
	                                                        [MapShippingAddressCountry] [nvarchar](35) NULL,
	                                                        [MapShippingAddressCountryISOCode] [nvarchar](35) NULL,
	                                                        [MapShippingAddressEmail] [nvarchar](35) NULL,
	                                                        [MapShippingAddressFirstName] [nvarchar](35) NULL,
	                                                        [MapShippingAddressFloor] [nvarchar](35) NULL,
	                                                        [MapShippingAddressLastName] [nvarchar](35) NULL,
	                                                        [MapShippingAddressOtherInfo] [nvarchar](35) NULL,
	                                                        [MapShippingAddressPhone] [nvarchar](35) NULL,
	                                                        [MapShippingAddressStreet] [nvarchar](35) NULL,
	                                                        [MapShippingAddressTitle] [nvarchar](35) NULL,
	                                                        [MapShippingInformation] [nvarchar](35) NULL,
	                                                        [MapSpecialInstructions] [nvarchar](35) NULL,
	                                                        [MapShippingAddressZipCode] [nvarchar](35) NULL,
	                                                        [MapWarehouse] [nvarchar](35) NULL,
	                                                        [UpperCaseCustomerData] [bit] NULL,
	                                                        [CategorySalesEU] [nvarchar](35) NULL,
	                                                        [CategorySalesOutsideEU] [nvarchar](35) NULL,
	                                                        [CustomerSettlementModel] [nvarchar](35) NULL,
	                                                        [MapCustomerBirthdayDate] [nvarchar](35) NULL,
	                                                        [CategorySalesNational] [nvarchar](35) NULL,
	                                                        [MapCustomerPassword] [nvarchar](20) NULL,
                                                            [CustomerPriceCategory] [nvarchar](35) NULL,
                                                            Created datetime NOT NULL,
	                                                        Modified datetime NOT NULL,
	                                                        SentToValnetia datetime NULL,
                                                            ValnetiaID int NULL)";

        /// <summary>
        /// Source of the seed rows. Because it is SELECT *, the loop reads columns by name and
        /// needs SageFRSettings to have each one it reads, including AccountID.
        /// </summary>
        const string SQLSelect_SelectAllSageFRSettings = @"SELECT * FROM SageFRSettings";

        /// <summary>
        /// Each #Name# placeholder is filled by the SetValue call of the same name in Init. The
        /// column list and the VALUES list follow the same order, so a new column must be added to
        /// both lists and given a matching SetValue.
        /// </summary>
        const string SQLInsert_DataSageFRExportOrdersSettings = @"INSERT INTO SageFRExportOrdersSettings 
           ( 
            AccountsID, 
            Language,
            MapAssignAccount, 
            MapAssignPayingCustomerAccount,
	        MapCategoryDocNumber,
	        MapCustomerAccount,
	        MapCustomerAccountPrefix,
	        MapGeneralAccount,
	        MapGlobalDiscountRate,
	        MapItemCategoryPrefix,
	        MapItemPrefix,
	        MapPayingCustomerAccount,
	        MapPaymentCC,
	        MapPaymentCheck,
	        MapPaymentMisc,
	        MapPaymentWireTransfer,
	        MapPaymentPayPal,
	        MapPaymentCC3x,
	        MapShippingAddressBuilding,
	        MapShippingAddressCellPhone,
	        MapShippingAddressCity,
	        MapShippingAddressCompany,
	        MapShippingAddressCountry,
	        MapShippingAddressCountryISOCode,
	        MapShippingAddressEmail,
	        MapShippingAddressFirstName,
	        MapShippingAddressFloor,
	        MapShippingAddressLastName,
	        MapShippingAddressOtherInfo,
	        MapShippingAddressPhone,
	        MapShippingAddressStreet,
	        MapShippingAddressTitle,
	        MapShippingInformation,
	        MapSpecialInstructions,
	        MapShippingAddressZipCode,
	        MapWarehouse,
	        UpperCaseCustomerData,
	        CategorySalesEU,
	        CategorySalesOutsideEU,
	        CustomerSettlementModel,
	        MapCustomerBirthdayDate,
	        CategorySalesNational,
	        MapCustomerPassword,
            CustomerPriceCategory,
            Created,
            Modified,
            SentToValnetia,
            ValnetiaID
            )
            
            VALUES 
            (
            #AccountsID#, 
            #Language#,
            #MapAssignAccount#, 
            #MapAssignPayingCustomerAccount#,
	        #MapCategoryDocNumber#,
	        #MapCustomerAccount#,
	        #MapCustomerAccountPrefix#,
	        #MapGeneralAccount#,
	        #MapGlobalDiscountRate#,
	        #MapItemCategoryPrefix#,
	        #MapItemPrefix#,
	        #MapPayingCustomerAccount#,
	        #MapPaymentCC#,
	        #MapPaymentCheck#,
	        #MapPaymentMisc#,
	        #MapPaymentWireTransfer#,
            #MapPaymentPayPal#,
            #MapPaymentCC3x#,
	        #MapShippingAddressBuilding#,
	        #MapShippingAddressCellPhone#,
	        #MapShippingAddressCity#,
	        #MapShippingAddressCompany#,
	        #MapShippingAddressCountry#,
	        #MapShippingAddressCountryISOCode#,
	        #MapShippingAddressEmail#,
	        #MapShippingAddressFirstName#,
	        #MapShippingAddressFloor#,
	        #MapShippingAddressLastName#,
	        #MapShippingAddressOtherInfo#,
	        #MapShippingAddressPhone#,
	        #MapShippingAddressStreet#,
	        #MapShippingAddressTitle#,
	        #MapShippingInformation#,
	        #MapSpecialInstructions#,
	        #MapShippingAddressZipCode#,
	        #MapWarehouse#,
	        #UpperCaseCustomerData#,
	        #CategorySalesEU#,
	        #CategorySalesOutsideEU#,
	        #CustomerSettlementModel#,
	        #MapCustomerBirthdayDate#,
	        #CategorySalesNational#,
	        #MapCustomerPassword#,
            #CustomerPriceCategory#,
            #Created#,
            #Modified#,
            #SentToValnetia#,
            #ValnetiaID#
            )";

        public _4_71_DataSageFRExportOrdersSettingsCreate() { }

        #region IOxDbVersXCallback Members

        /// <summary>
        /// Runs the whole migration. It returns an error result without copying anything if the
        /// CREATE reports zero, an error result with the exception message if the copy throws, and
        /// success otherwise.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Declared outside the try so the finally block can release it whether the copy
            // succeeds or fails.
            DataTable tableSageFRSettings = null;

            // The table creation is a separate command that runs before, and outside, the
            // transaction started below.
            using (ITCSQLCommande sqlCreate = new ITCSQLCommande(cst_Create_SageFRExportOrdersSettings, CommandType.Text, ITCTypeRequete.tr_Select))
            {
                // A nonzero result from the driver is the only condition for going on to copy
                // rows. Zero leads to the ErrorUpdatingDatabase result at the end.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCreate) != 0)
                {
                    try
                    {
                        {
                            // Reads every SageFRSettings row into memory at once, before the
                            // transaction starts, so the inserts that follow do not depend on an
                            // open reader.
                            using (ITCSQLCommandBuilder sqlBuilder = new ITCSQLCommandBuilder(args.ManagerDriver, ITCTypeRequete.tr_Select, SQLSelect_SelectAllSageFRSettings, false))
                            {
                                tableSageFRSettings = sqlBuilder.ExecuteReaderDataTable();
                            }
                        }

                        // Counts the rows processed so far, used only for the progress text.
                        int index = 0;

                        // Every insert below joins this one transaction. It ends with the commit
                        // after the loop or the rollback in the catch.
                        args.ManagerDriver.StartTransaction();

                        // An empty source table produces no inserts. The empty transaction is
                        // still committed and the step reports success.
                        foreach (DataRow rowSageFRSettings in tableSageFRSettings.Rows)
                        {
                            // The pre-increment passes positions counting from 1. With 3 source
                            // rows the format receives (1, 3), then (2, 3), then (3, 3).
                            Program.SetProcessName(STRUtils.Format(SR.UpdatingSageFRSettings,++index, tableSageFRSettings.Rows.Count),false);

                            // A new builder is made for each row, so values set for one row do not
                            // carry over to the next.
                            using (ITCSQLCommandBuilder sqlBuild = new ITCSQLCommandBuilder(args.ManagerDriver, ITCTypeRequete.tr_Insert, SQLInsert_DataSageFRExportOrdersSettings, false))
                            {
                                // Called before any SetValue so the builder's SQL formatting is in
                                // place before the placeholders are filled.
                                sqlBuild.AppliedSqlFormat();

                                // The source column is AccountID while the target column is
                                // AccountsID, so the name changes here.
                                sqlBuild.SetValue("AccountsID", DBUtils.Cast<int>(rowSageFRSettings["AccountID"]));
                                // Every migrated row gets the fixed language "fr"; SageFRSettings
                                // is not read for this value.
                                sqlBuild.SetValue("Language", "fr");

                                // The bit columns go through Cast<bool> and the text columns
                                // through Cast<string>, so each value is converted to the target
                                // column's type on the way in.
                                sqlBuild.SetValue("MapAssignAccount", DBUtils.Cast<bool>(rowSageFRSettings["MapAssignAccount"]));
                                sqlBuild.SetValue("MapAssignPayingCustomerAccount", DBUtils.Cast<bool>(rowSageFRSettings["MapAssignPayingCustomerAccount"]));
                                sqlBuild.SetValue("MapCategoryDocNumber", DBUtils.Cast<string>(rowSageFRSettings["MapCategoryDocNumber"]));
                                sqlBuild.SetValue("MapCustomerAccount", DBUtils.Cast<string>(rowSageFRSettings["MapCustomerAccount"]));
                                sqlBuild.SetValue("MapCustomerAccountPrefix", DBUtils.Cast<string>(rowSageFRSettings["MapCustomerAccountPrefix"]));
                                sqlBuild.SetValue("MapGeneralAccount", DBUtils.Cast<string>(rowSageFRSettings["MapGeneralAccount"]));
                                sqlBuild.SetValue("MapGlobalDiscountRate", DBUtils.Cast<string>(rowSageFRSettings["MapGlobalDiscountRate"]));
                                sqlBuild.SetValue("MapItemCategoryPrefix", DBUtils.Cast<string>(rowSageFRSettings["MapItemCategoryPrefix"]));
                                sqlBuild.SetValue("MapItemPrefix", DBUtils.Cast<string>(rowSageFRSettings["MapItemPrefix"]));
                                sqlBuild.SetValue("MapPayingCustomerAccount", DBUtils.Cast<string>(rowSageFRSettings["MapPayingCustomerAccount"]));
                                sqlBuild.SetValue("MapPaymentCC", DBUtils.Cast<string>(rowSageFRSettings["MapPaymentCC"]));
                                sqlBuild.SetValue("MapPaymentCheck", DBUtils.Cast<string>(rowSageFRSettings["MapPaymentCheck"]));
                                sqlBuild.SetValue("MapPaymentMisc", DBUtils.Cast<string>(rowSageFRSettings["MapPaymentMisc"]));
                                sqlBuild.SetValue("MapPaymentWireTransfer", DBUtils.Cast<string>(rowSageFRSettings["MapPaymentWireTransfer"]));
                                // MapPaymentPayPal and the CC3x column have no source column and
                                // start out null on every migrated row.
                                sqlBuild.SetValue("MapPaymentPayPal", (string)null);
                                sqlBuild.SetValue("MapPaymentCC3X", (string)null);
                                sqlBuild.SetValue("MapShippingAddressBuilding", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressBuilding"]));
                                sqlBuild.SetValue("MapShippingAddressCellPhone", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressCellPhone"]));
                                sqlBuild.SetValue("MapShippingAddressCity", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressCity"]));
                                sqlBuild.SetValue("MapShippingAddressCompany", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressCompany"]));
                                sqlBuild.SetValue("MapShippingAddressCountry", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressCountry"]));
                                sqlBuild.SetValue("MapShippingAddressCountryISOCode", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressCountryISOCode"]));
                                sqlBuild.SetValue("MapShippingAddressEmail", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressEmail"]));
                                sqlBuild.SetValue("MapShippingAddressFirstName", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressFirstName"]));
                                sqlBuild.SetValue("MapShippingAddressFloor", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressFloor"]));
                                sqlBuild.SetValue("MapShippingAddressLastName", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressLastName"]));
                                sqlBuild.SetValue("MapShippingAddressOtherInfo", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressOtherInfo"]));
                                sqlBuild.SetValue("MapShippingAddressPhone", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressPhone"]));
                                sqlBuild.SetValue("MapShippingAddressStreet", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressStreet"]));
                                sqlBuild.SetValue("MapShippingAddressTitle", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressTitle"]));
                                sqlBuild.SetValue("MapShippingInformation", DBUtils.Cast<string>(rowSageFRSettings["MapShippingInformation"]));
                                sqlBuild.SetValue("MapSpecialInstructions", DBUtils.Cast<string>(rowSageFRSettings["MapSpecialInstructions"]));
                                sqlBuild.SetValue("MapShippingAddressZipCode", DBUtils.Cast<string>(rowSageFRSettings["MapShippingAddressZipCode"]));
                                sqlBuild.SetValue("MapWarehouse", DBUtils.Cast<string>(rowSageFRSettings["MapWarehouse"]));
                                // UpperCaseCustomerData is the third and last bit column copied.
                                // Everything after it up to MapCustomerPassword is text.
                                sqlBuild.SetValue("UpperCaseCustomerData", DBUtils.Cast<bool>(rowSageFRSettings["UpperCaseCustomerData"]));
                                sqlBuild.SetValue("CategorySalesEU", DBUtils.Cast<string>(rowSageFRSettings["CategorySalesEU"]));
                                sqlBuild.SetValue("CategorySalesOutsideEU", DBUtils.Cast<string>(rowSageFRSettings["CategorySalesOutsideEU"]));
                                sqlBuild.SetValue("CustomerSettlementModel", DBUtils.Cast<string>(rowSageFRSettings["CustomerSettlementModel"]));
                                sqlBuild.SetValue("MapCustomerBirthdayDate", DBUtils.Cast<string>(rowSageFRSettings["MapCustomerBirthdayDate"]));
                                sqlBuild.SetValue("CategorySalesNational", DBUtils.Cast<string>(rowSageFRSettings["CategorySalesNational"]));
                                sqlBuild.SetValue("MapCustomerPassword", DBUtils.Cast<string>(rowSageFRSettings["MapCustomerPassword"]));
                                // CustomerPriceCategory has no counterpart in SageFRSettings and
                                // starts out null.
                                sqlBuild.SetValue("CustomerPriceCategory", (string)null);
                                // Created and Modified each take their own DateTime.Now, so the
                                // two can differ slightly within the same row.
                                sqlBuild.SetValue("Created", DateTime.Now);
                                sqlBuild.SetValue("Modified", DateTime.Now);
                                // The row starts out as never sent, so both Valnetia columns are
                                // null.
                                sqlBuild.SetValue<DateTime?>("SentToValnetia", null);
                                sqlBuild.SetValue<int?>("ValnetiaID", null);
                                // Each row is sent to the database as soon as its values are set.
                                // A failure here jumps to the catch, and the rows already inserted
                                // are rolled back with the transaction.
                                sqlBuild.ExecuteNonQuery();
                            }

                        }

                        // The commit is reached only after every row has been inserted without an
                        // exception.
                        args.ManagerDriver.Transaction_Commit();
                    }
                    catch (Exception ex)
                    {
                        // The rollback covers the inserts only. The CREATE TABLE ran before
                        // StartTransaction and is not part of it.
                        args.ManagerDriver.Transaction_RollBack();
                        // The prefix in the error message names this step, so the message shows
                        // which migration failed.
                        return ResultServiceHelper.GetDataResultError<object>("DataSageFRExportOrdersSettings: " + ex.Message, ex);
                    }
                    finally
                    {
                        // Runs on the success path and also after the catch has built its error
                        // result, so the DataTable is always released.
                        ClassUtils.FreeAndNull(ref tableSageFRSettings);
                    }

                    // Reached only when the try block finished without an exception.
                    return ResultServiceHelper.NewResultOK();
                }
                else
                {

                    // The CREATE reported zero, so the copy is skipped and no transaction is
                    // started.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
        }

        /// <summary>
        /// Nothing is left to do here because Init both created and seeded the table.
        /// </summary>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}
