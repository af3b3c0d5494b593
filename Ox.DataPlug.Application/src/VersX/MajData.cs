using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace Ox.DataPlug.Application.VersX
{
    #region _1_70

        /// <summary>
        /// Creates the ShippingType table. Its Execute is the only method here that touches the
        /// database, and it runs the CREATE TABLE a single time with no check that the table
        /// already exists.
        /// </summary>
        internal sealed class _1_70_DataShippingTypeCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
        {
            /// <summary>
            /// ID is an identity key starting at 1. AccountsID, ValnetiaID, Name, Created and
            /// Modified are required. SentToValnetia and ExternalID may be null, and ExternalID is
            /// limited to 20 characters.
            /// </summary>
            private const string cst_CREATE_SHIPPINGTYPE = @"CREATE TABLE ShippingType (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                Name nvarchar(100) NOT NULL,	                                                
		                                            Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL,
                                                    ExternalID nvarchar(20) NULL)";

            public _1_70_DataShippingTypeCreate(): base() { }

            #region Methods

            /// <summary>
            ///	Executed at the begin of an upgrade.
            /// </summary>
            public IResult Init(object sender, IOxDbVersXCallBackArgs args)
            {
                // No preparation is needed because the table is created in Execute.
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a application upgrade.
            /// </summary>
            /// <param name="sender">Is the manager of upgrade.</param>
            /// <param name="args">Gives all settings to perform the execution.</param>
            /// <returns>The result of execution.</returns>
            public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
            {
                // An affected-row count of zero is treated as failure. The step therefore relies
                // on the driver returning a non-zero value for this DDL statement, not on a real
                // row count.
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_CREATE_SHIPPINGTYPE, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                {
                    // Any other value, including a negative one, counts as success.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                        return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
                    else
                        return (ResultServiceHelper.NewResultOK());
                }
            }

            /// <summary>
            ///	Executed at the end of an upgrade.
            /// </summary>
            public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a upgrade rollback.
            /// </summary>
            public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
            {
                // RollBack does not drop ShippingType, so a table created by a partial upgrade
                // remains.
                return (ResultServiceHelper.NewResultOK());
            }
            #endregion
        }

        /// <summary>
        /// Adds ShippingID to Orders, then makes sure the CURRENCYCODE column expected from the
        /// 1.60 step is present.
        /// </summary>
        internal sealed class _1_70_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
        {

            private const string cst_AlterColShippingID = "ALTER TABLE Orders ADD ShippingID [INT] NULL";            
        
            public _1_70_DataOrdersUpdate(): base() { }

            #region Methods

            /// <summary>
            ///	Executed at the begin of an upgrade.
            /// </summary>
            public IResult Init(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	verify if _1_60_DataOrdersUpdate has created the column 
            /// </summary>
            public IResult VerifyOldRelease(object sender, IOxDbVersXCallBackArgs args)
            {
                // VerifyOldRelease opens its own driver from DataHelper rather than using
                // args.ManagerDriver, so the probe query runs on a separate connection from the
                // upgrade that called it.
                using (ITCManagerDriver oDrv = DataHelper.NewITCManagerDriver(null))
                {
                    using (ITCSQLCommande cmdtest = new ITCSQLCommande("SELECT CURRENCYCODE FROM ORDERS", System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                    {
                        try
                        {
                            // The probe only matters through whether it throws. Any exception, not
                            // just a missing column, is taken to mean CURRENCYCODE is absent and
                            // leads to the 1.60 repair step.
                            ITCManagerDriver.ExecuteNonQuery(oDrv, cmdtest); // if no exception it's concerning an old release of database
                        }
                        catch
                        {         
                            //exception: the currency code column is missing, create it
                            using (_1_60_DataOrdersUpdate _1_60dow = new _1_60_DataOrdersUpdate())
                                return _1_60dow.Execute(sender, args);
                        }
                    }
                }
                return ResultServiceHelper.NewResultOK();
            }

            /// <summary>
            ///	Performs a application upgrade.
            /// </summary>
            /// <param name="sender">Is the manager of upgrade.</param>
            /// <param name="args">Gives all settings to perform the execution.</param>
            /// <returns>The result of execution.</returns>
            public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
            {
                // Adding ShippingID is the only work whose failure stops this step. A zero return
                // from the driver ends it before the currency column check runs.
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterColShippingID, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique)) { 
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                    return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
                }
                // The result of VerifyOldRelease is returned, so an error from the 1.60 repair
                // step is reported to the caller. The probe runs only after ShippingID has
                // been added successfully.
                return VerifyOldRelease(sender, args);
            }

            /// <summary>
            ///	Executed at the end of an upgrade.
            /// </summary>
            public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a upgrade rollback.
            /// </summary>
            public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
            {
                // RollBack leaves both ShippingID and any repaired currency column in place.
                return (ResultServiceHelper.NewResultOK());
            }
            #endregion
        }

        /// <summary>
        /// Adds the external and internal category columns to Products, all in Init.
        /// </summary>
        internal sealed class _1_70_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
        {

            /// <summary>
            /// Both external category columns are nvarchar(10), so an external identifier longer
            /// than ten characters will not fit.
            /// </summary>
            private const string cst_AlterColExternalCategoryID1 = "ALTER TABLE Products ADD ExternalCategoryID1 [NVARCHAR] (10) NULL";
            private const string cst_AlterColExternalCategoryID2 = "ALTER TABLE Products ADD ExternalCategoryID2 [NVARCHAR] (10) NULL";
            //ID
            private const string cst_AlterColCategoryID = "ALTER TABLE Products ADD CategoryID int NULL";
            private const string cst_AlterColCategoryID1 = "ALTER TABLE Products ADD CategoryID1 int NULL";
            private const string cst_AlterColCategoryID2 = "ALTER TABLE Products ADD CategoryID2 int NULL";

            public _1_70_DataProductUpdate(): base() { }

            #region Methods

            /// <summary>
            ///	Executed at the begin of an upgrade.
            /// </summary>
            public IResult Init(object sender, IOxDbVersXCallBackArgs args)
            {
                // The five columns are added in a fixed order, and the chain stops at the first
                // statement whose driver return is zero. Columns added before that point stay in
                // place, and RollBack does not remove them. A second run would then try to add an
                // existing column again.
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterColExternalCategoryID1, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        using (ITCSQLCommande cmdC2 = new ITCSQLCommande(cst_AlterColExternalCategoryID2, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdC2) != 0)
                            {
                                using (ITCSQLCommande cmdCID = new ITCSQLCommande(cst_AlterColCategoryID, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdCID) != 0)
                                    {
                                        using (ITCSQLCommande cmdC1ID = new ITCSQLCommande(cst_AlterColCategoryID1, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdC1ID) != 0)
                                            {
                                                using (ITCSQLCommande cmdC2ID = new ITCSQLCommande(cst_AlterColCategoryID2, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdC2ID) != 0)
                                                        return (ResultServiceHelper.NewResultOK());
                                            }
                                        // This error, and the ones below it, belong to the levels
                                        // of the chain that stopped. All of them return the same
                                        // ErrorUpdatingDatabase message, so the result does not
                                        // show which column failed.
                                        return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
                                    }
                                return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
                            }
                        return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
                    }
                return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
            }

            /// <summary>
            ///	Performs a application upgrade.
            /// </summary>
            /// <param name="sender">Is the manager of upgrade.</param>
            /// <param name="args">Gives all settings to perform the execution.</param>
            /// <returns>The result of execution.</returns>
            public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
            {
                // All of this class's schema work is done in Init, so Execute has nothing left to
                // do.
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Executed at the end of an upgrade.
            /// </summary>
            public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a upgrade rollback.
            /// </summary>
            public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
            {
                // RollBack does not remove any columns that Init added.
                return (ResultServiceHelper.NewResultOK());
            }
            #endregion
        }

    #endregion

    #region _1_80

        /// <summary>
        /// Creates SyncTablesAnnexe during Init. Execute, Finish and RollBack do nothing.
        /// </summary>
        internal sealed class _1_80_DataSyncTablesAnnexeCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
        {
            /// <summary>
            /// DataToSynchronize is ntext and may be null. Unlike ShippingType, Created and
            /// Modified may also be null here.
            /// </summary>
            private const string cst_CREATE_SyncTablesAnnexe = @"CREATE TABLE SyncTablesAnnexe (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
                                                    TableName nvarchar(50) NOT NULL,
	                                                ValnetiaId int NOT NULL,
	                                                DataToSynchronize ntext NULL,
	                                                Created datetime NULL,
	                                                Modified datetime NULL,
	                                                SentToValnetia datetime NULL)";

            public _1_80_DataSyncTablesAnnexeCreate()
                : base() { }

            #region Methods

            /// <summary>
            ///	Executed at the begin of an upgrade.
            /// </summary>
            public IResult Init(object sender, IOxDbVersXCallBackArgs args)
            {
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_CREATE_SyncTablesAnnexe, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                {            
                    // A zero return from the driver means the CREATE TABLE did not run; any other
                    // value is taken as success.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                        return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
                    else
                        return (ResultServiceHelper.NewResultOK());
                }

            }

            /// <summary>
            ///	Performs a application upgrade.
            /// </summary>
            /// <param name="sender">Is the manager of upgrade.</param>
            /// <param name="args">Gives all settings to perform the execution.</param>
            /// <returns>The result of execution.</returns>
            public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Executed at the end of an upgrade.
            /// </summary>
            public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a upgrade rollback.
            /// </summary>
            public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }
            #endregion
        }

    #endregion

    #region _1_90

        /// <summary>
        /// Adds the accounting-server connection columns to Accounts in Init. Each statement runs
        /// only if the one before it returned non-zero.
        /// </summary>
        internal sealed class _1_90_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
        {
            //Methode d'authentification SQL server
            private const string cst_AlterColSageSQLServerName = "ALTER TABLE Accounts ADD SageSQLServerName [NVARCHAR](50) NULL";
            /// <summary>
            /// The authentication type is a smallint that may be null, and no values are set here.
            /// </summary>
            private const string cst_AlterColSageSQLAuthType = "ALTER TABLE Accounts ADD SageSQLAuthType smallint  NULL";
            private const string cst_AlterColSageMapSageSQLogin = "ALTER TABLE Accounts ADD SageSQLogin [NVARCHAR](50) NULL";
            /// <summary>
            /// The password column is nvarchar(50) and may be null. This step writes no values into
            /// it.
            /// </summary>
            private const string cst_AlterColSageMapSageSQLPassword = "ALTER TABLE Accounts ADD SageSQLPassword [NVARCHAR](50) NULL";
            private const string cst_AlterColSageMapSageSQLDataTable = "ALTER TABLE Accounts ADD SageSQLDataTable [NVARCHAR](50)  NULL";       

            public _1_90_DataAccountUpdate()
                : base() { }

            #region Methods

            /// <summary>
            ///	Executed at the begin of an upgrade.
            /// </summary>
            public IResult Init(object sender, IOxDbVersXCallBackArgs args)
            {
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterColSageSQLServerName, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        using (ITCSQLCommande cmd2 = new ITCSQLCommande(cst_AlterColSageSQLAuthType, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                            {
                                using (ITCSQLCommande cmd3 = new ITCSQLCommande(cst_AlterColSageMapSageSQLogin, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd3) != 0)
                                    {
                                        using (ITCSQLCommande cmd4 = new ITCSQLCommande(cst_AlterColSageMapSageSQLPassword, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd4) != 0)
                                            {
                                                using (ITCSQLCommande cmd5 = new ITCSQLCommande(cst_AlterColSageMapSageSQLDataTable, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd5) != 0)
                                                        return (ResultServiceHelper.NewResultOK());
                                            }
                                    }
                            }
                    }
                // Every failure in the chain above lands on this single return, so the error does
                // not identify which ALTER failed.
                return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));
            }

            /// <summary>
            ///	Performs a application upgrade.
            /// </summary>
            /// <param name="sender">Is the manager of upgrade.</param>
            /// <param name="args">Gives all settings to perform the execution.</param>
            /// <returns>The result of execution.</returns>
            public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Executed at the end of an upgrade.
            /// </summary>
            public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a upgrade rollback.
            /// </summary>
            public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
            {
                // RollBack leaves the added Accounts columns in place.
                return (ResultServiceHelper.NewResultOK());
            }
            #endregion
        }

        /// <summary>
        /// Adds the shipping processor code and two shipping parameter columns to Orders, during
        /// Execute rather than Init.
        /// </summary>
        internal sealed class _1_90_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
        {

            private const string cst_ShippingProcessorCode = "ALTER TABLE Orders ADD  ShippingProcessorCode smallint  NULL ";
            /// <summary>
            /// Both shipping parameters are limited to 10 characters.
            /// </summary>
            private const string cst_AlterColShippingParam1 = "ALTER TABLE Orders ADD ShippingParam1 [NVARCHAR](10) NULL";
            private const string cst_AlterColShippingParam2 = "ALTER TABLE Orders ADD ShippingParam2 [NVARCHAR](10) NULL";

            public _1_90_DataOrdersUpdate() : base() { }

            #region Methods

            /// <summary>
            ///	Executed at the begin of an upgrade.
            /// </summary>
            public IResult Init(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a application upgrade.
            /// </summary>
            /// <param name="sender">Is the manager of upgrade.</param>
            /// <param name="args">Gives all settings to perform the execution.</param>
            /// <returns>The result of execution.</returns>
            public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
            {
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ShippingProcessorCode, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        using (ITCSQLCommande cmd2 = new ITCSQLCommande(cst_AlterColShippingParam1, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                            {
                                using (ITCSQLCommande cmd3 = new ITCSQLCommande(cst_AlterColShippingParam2, System.Data.CommandType.Text, ITCTypeRequete.esqDynamique))
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd3) != 0)
                                        return (ResultServiceHelper.NewResultOK());
                            }
                    }
                    // This is reached when any of the three ALTER statements returns zero. Columns
                    // added before that point are kept.
                    return (ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase));

            }

            /// <summary>
            ///	Executed at the end of an upgrade.
            /// </summary>
            public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
            {
                return (ResultServiceHelper.NewResultOK());
            }

            /// <summary>
            ///	Performs a upgrade rollback.
            /// </summary>
            public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
            {
                // RollBack leaves the added Orders columns in place.
                return (ResultServiceHelper.NewResultOK());
            }
            #endregion
        }

        #endregion

    }
