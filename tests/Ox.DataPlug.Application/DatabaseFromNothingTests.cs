using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Microsoft.Win32;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.VersX;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Tests.OxServicesData;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    /// <summary>
    /// The program's local database created from nothing, as Program starts it: the embedded
    /// database file copied (DataPlugCopyBDD), then every upgrade step of src/VersX run by Ox.Sys.OxServices.Data's
    /// upgrade service (DataPlugMajDataBase) up to the program's version. Each run is in a domain of
    /// its own, whose entry assembly is the program's exe.
    /// </summary>
    public class DatabaseFromNothingTests
    {
        /// <summary>Tables the program reads (Ox.WinCRUDServices's row classes, Ox.DataPlug.Application's data sets and wizards).</summary>
        private const string ProgramTables = "Accounts Products ProductsExt ProductPrices ProductPackaging Users UsersAddresses Orders OrdersDetail OrdersTaxDetail OrdersBundleDetails TaxRules TaxRates PaymentModel TasksSettings SchedulerTaskHistory ImageGallery";

        [Fact]
        public void TheEmbeddedDatabaseIsUpgradedToTheProgramsVersion()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugDatabase", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (DatabaseRunner)domain.CreateInstanceAndUnwrap(typeof(DatabaseRunner).Assembly.FullName, typeof(DatabaseRunner).FullName);

            // Current version: the exe's file version; latest: the last step's version.
            Assert.Equal("11.30.0.0 11.30 ", runner.CreateFromNothing(DataHelper.cst_DataPlugFileData, ProgramTables));
        }

        [Fact]
        public void AProductsPricesAndTaxRateKeepTheirDecimalsThroughTheUpgrade()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugDatabase", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (DatabaseRunner)domain.CreateInstanceAndUnwrap(typeof(DatabaseRunner).Assembly.FullName, typeof(DatabaseRunner).FullName);

            // A product of the embedded (1.0) database, priced before the 4.01 step moves its prices to ProductPrices.
            Assert.Equal("11.30.0.0 11.30 ", runner.CreateFromNothing(DataHelper.cst_DataPlugFileData, "ProductPrices",
                "INSERT INTO Products (AccountsID, ItemSKU, Created, Modified) VALUES (1, 'LAMP-01', getdate(), getdate())",
                "INSERT INTO ProductsExt (AccountsID, ProductID, Language, Name, PriceVATExcluded, PriceVATIncluded, TaxRateValue, Created, Modified) VALUES (1, 1, 'FR', 'Lampe laiton', 12.5, 13.19, 5.5, getdate(), getdate())"));
            Assert.Equal(new List<string> { "12.5" }, runner.Select("SELECT CAST(PriceVATExcluded AS nvarchar) FROM ProductPrices WHERE PriceIndex = 1"));
            Assert.Equal(new List<string> { "13.19" }, runner.Select("SELECT CAST(PriceVATIncluded AS nvarchar) FROM ProductPrices WHERE PriceIndex = 1"));
            Assert.Equal(new List<string> { "5.5" }, runner.Select("SELECT CAST(TaxRateValue AS nvarchar) FROM ProductPrices WHERE PriceIndex = 1"));
        }

        /// <summary>
        /// With no backup before an upgrade (registry value DisableBackupOnUpgrade), an upgrade that a
        /// statement of the 9.00 Products step stops is finished by the next one, once the cause is gone.
        /// </summary>
        [Fact]
        public void AnUpgradeStoppedInTheProductsStepIsFinishedByTheNextOne()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugDatabase", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (DatabaseRunner)domain.CreateInstanceAndUnwrap(typeof(DatabaseRunner).Assembly.FullName, typeof(DatabaseRunner).FullName);
            bool hadKey;
            object disabled = null;
            using (RegistryKey before = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia"))
                if (hadKey = before != null)
                    disabled = before.GetValue("DisableBackupOnUpgrade");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Valnetia"))
                key.SetValue("DisableBackupOnUpgrade", "1");
            try
            {
                // A Category4Name already there stops the step's ADD of it.
                Assert.Contains("Category4Name", runner.CreateFromNothing(DataHelper.cst_DataPlugFileData, "Products", "ALTER TABLE Products ADD Category4Name ntext NULL"));
                Assert.Equal("11.30.0.0 11.30 ", runner.Upgrade("Products", "ALTER TABLE Products DROP COLUMN Category4Name"));
            }
            finally
            {
                // As it was: no key, no value, or its value.
                if (!hadKey)
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Valnetia", false);
                else
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Valnetia"))
                        if (disabled == null) key.DeleteValue("DisableBackupOnUpgrade", false); else key.SetValue("DisableBackupOnUpgrade", disabled);
            }
            Assert.Equal(new List<string> { "Category4Name", "CategoryParentID9", "State" }, runner.Select("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS " +
                "WHERE TABLE_NAME = 'Products' AND COLUMN_NAME IN ('Category4Name', 'CategoryParentID9', 'State') ORDER BY COLUMN_NAME"));
        }

        /// <summary>The 8.00 CielSettings step, on a database that has one of its two columns (an upgrade stopped between them), adds the other.</summary>
        [Fact]
        public void TheCielSettingsStepAddsTheColumnThatIsMissing()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugDatabase", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (DatabaseRunner)domain.CreateInstanceAndUnwrap(typeof(DatabaseRunner).Assembly.FullName, typeof(DatabaseRunner).FullName);
            Assert.Equal("11.30.0.0 11.30 ", runner.CreateFromNothing(DataHelper.cst_DataPlugFileData, "CielSettings"));
            Assert.Equal("", runner.RunStep(typeof(_8_00_CielSettingsUpdate).FullName, "ALTER TABLE CielSettings DROP COLUMN CheckPhone"));
            Assert.Equal(new List<string> { "CheckPhone", "ImportSalesRepresentative" }, runner.Select("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS " +
                "WHERE TABLE_NAME = 'CielSettings' AND COLUMN_NAME IN ('ImportSalesRepresentative', 'CheckPhone') ORDER BY COLUMN_NAME"));
        }

        /// <summary>The 7.40 steps, on a database that an upgrade left part way (ProductPackaging with its first three columns, Accounts with Password alone), add the columns missing.</summary>
        [Fact]
        public void The740StepsAddTheColumnsThatAreMissing()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugDatabase", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (DatabaseRunner)domain.CreateInstanceAndUnwrap(typeof(DatabaseRunner).Assembly.FullName, typeof(DatabaseRunner).FullName);
            Assert.Equal("11.30.0.0 11.30 ", runner.CreateFromNothing(DataHelper.cst_DataPlugFileData, "ProductPackaging"));
            Assert.Equal("", runner.RunStep(typeof(_7_40_DataProductPackagingUpdate).FullName,
                "ALTER TABLE ProductPackaging DROP COLUMN Optional", "ALTER TABLE ProductPackaging DROP COLUMN DefaultPackagingName"));
            Assert.Equal("", runner.RunStep(typeof(_7_40_DataAccountUpdate).FullName, "ALTER TABLE Accounts DROP COLUMN AuthorizeProductPackagingSalePerUnit"));
            Assert.Equal(new List<string> { "AuthorizeProductPackagingSalePerUnit", "DefaultPackagingName", "Optional", "Password", "UserID" }, runner.Select("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS " +
                "WHERE TABLE_NAME = 'ProductPackaging' AND COLUMN_NAME IN ('UserID', 'Optional', 'DefaultPackagingName') " +
                "OR TABLE_NAME = 'Accounts' AND COLUMN_NAME IN ('Password', 'AuthorizeProductPackagingSalePerUnit') ORDER BY COLUMN_NAME"));
        }

        /// <summary>
        /// The 7.50 steps, on a database that an upgrade left with the first of their two columns alone
        /// (Products' TaxClassID, OrdersTaxDetail's TaxRateID, Users' TaxUserGroupID, which 7.54 drops later), add the second.
        /// </summary>
        [Fact]
        public void The750StepsAddTheNameThatIsMissing()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugDatabase", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (DatabaseRunner)domain.CreateInstanceAndUnwrap(typeof(DatabaseRunner).Assembly.FullName, typeof(DatabaseRunner).FullName);
            Assert.Equal("11.30.0.0 11.30 ", runner.CreateFromNothing(DataHelper.cst_DataPlugFileData, "Products"));
            Assert.Equal("", runner.RunStep(typeof(_7_50_DataProductUpdate).FullName, "ALTER TABLE Products DROP COLUMN TaxClassName"));
            Assert.Equal("", runner.RunStep(typeof(_7_50_DataOrdersTaxDetailUpdate).FullName, "ALTER TABLE OrdersTaxDetail DROP COLUMN TaxRateName"));
            Assert.Equal("", runner.RunStep(typeof(_7_50_DataUserUpdate).FullName, "ALTER TABLE Users ADD TaxUserGroupID int NULL"));
            Assert.Equal(new List<string> { "TaxClassName", "TaxRateName", "TaxUserGroupName" }, runner.Select("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS " +
                "WHERE TABLE_NAME = 'Products' AND COLUMN_NAME = 'TaxClassName' OR TABLE_NAME = 'OrdersTaxDetail' AND COLUMN_NAME = 'TaxRateName' " +
                "OR TABLE_NAME = 'Users' AND COLUMN_NAME = 'TaxUserGroupName' ORDER BY COLUMN_NAME"));
        }

        /// <summary>The 7.90 ProductPackaging step, on a table whose Quantity is still nullable and holds NULL, gives that row the default 1.</summary>
        [Fact]
        public void The790PackagingStepGivesANullQuantityTheDefault()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugDatabase", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (DatabaseRunner)domain.CreateInstanceAndUnwrap(typeof(DatabaseRunner).Assembly.FullName, typeof(DatabaseRunner).FullName);
            Assert.Equal("11.30.0.0 11.30 ", runner.CreateFromNothing(DataHelper.cst_DataPlugFileData, "ProductPackaging"));
            // "Init": the step keeps the default Init, whose success result says so.
            Assert.Equal("Init", runner.RunStep(typeof(_7_90_DataProductPackagingUpdate).FullName, "DROP TABLE ProductPackaging",
                "CREATE TABLE ProductPackaging (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsID int NOT NULL, ProductID int NOT NULL, Quantity float NULL, Price float NOT NULL)",
                "INSERT INTO ProductPackaging (AccountsID, ProductID, Quantity, Price) VALUES (1, 1, NULL, 9.5)",
                "INSERT INTO ProductPackaging (AccountsID, ProductID, Quantity, Price) VALUES (1, 1, 6, 50)"));
            Assert.Equal(new List<string> { "1", "6" }, runner.Select("SELECT CAST(CAST(Quantity AS int) AS nvarchar) FROM ProductPackaging ORDER BY ID"));
        }
    }

    /// <summary>In the test's domain: the program's exe as entry assembly, its local database in a temp folder.</summary>
    public sealed class DatabaseRunner : MarshalByRefObject
    {
        /// <summary>
        /// Copies the embedded file named dataFile, runs the given statements on it, runs the upgrade;
        /// returns the stored current and latest versions and the given tables missing, or the
        /// upgrade's error.
        /// </summary>
        public string CreateFromNothing(string dataFile, string tables, params string[] before)
        {
            Ox.Tests.Sys.SysTestContext.Init();
            AppDomain.CurrentDomain.Load("ZalteRix");
            DataPlugTestContext.InitConfig();
            var context = Ox.Tests.OxSys.TestAppDomainContext.Current;
            IxdeNia.Sys.Utils.AssemblyUtils.Provider = new ProgramEntryAssemblyProvider();
            ((IOxSetServiceProvider)context.GetServiceProvider()).SetService(new _OxVersXService(), context.IdentityAppDomain);

            using (IDataResult<bool> copy = DataHelper.CopyBDD(FilesResources.MiroVanPlug, DataHelper.GetDataBasePathFile()))
                if (!copy.Data)
                    return copy.ErrorDetails;
            return Upgrade(tables, before);
        }

        /// <summary>Runs the given statements on this domain's database, then the upgrade; returns as CreateFromNothing does.</summary>
        public string Upgrade(string tables, params string[] before)
        {
            foreach (string sql in before)
                DataPlugTestContext.Execute(sql);
            using (IResult result = DataHelper.MajDataBase())
                if (!result.IsOk)
                    return result.ErrorDetails;

            string found = string.Join(" ", DataPlugTestContext.Select("SELECT CurrentVersion FROM DataVersion"))
                + " " + string.Join(" ", DataPlugTestContext.Select("SELECT LatestVersion FROM DataVersion")) + " ";
            using (ITCManagerDriver manager = DataHelper.NewITCManagerDriver(null))
            {
                manager.Open();
                foreach (string table in tables.Split(' '))
                {
                    try { ITCManagerDriver.ExecuteScalar(manager, new ITCSQLCommande("SELECT COUNT(*) FROM " + table, CommandType.Text, ITCTypeRequete.tr_Scalar)); }
                    catch (Exception) { found += table + " "; }
                }
            }
            return found;
        }

        /// <summary>
        /// Runs the given statements, then the upgrade step of that type as the upgrade runs it (Init,
        /// then Execute, on one instance); returns their errors.
        /// </summary>
        public string RunStep(string stepType, params string[] before)
        {
            foreach (string sql in before)
                DataPlugTestContext.Execute(sql);
            var step = (IOxDbVersXCallBack)Activator.CreateInstance(typeof(FilesResources).Assembly.GetType(stepType, true));
            using (ITCManagerDriver manager = DataHelper.NewITCManagerDriver(null))
            {
                manager.Open();
                var args = new StepArgs { ManagerDriver = manager };
                using (IResult init = step.Init(null, args))
                using (IResult execute = step.Execute(null, args))
                    return init.ErrorDetails + execute.ErrorDetails;
            }
        }

        private sealed class StepArgs : IOxDbVersXCallBackArgs
        {
            public ITCManagerDriver ManagerDriver { get; set; }
            public OxDbVerXContext ContextVersX { get { return OxDbVerXContext.MajApp; } }
            public Version CurrentDbVersion { get { return null; } }
            public Version FinalDbVers { get { return null; } }
            public OxDbVersXStep Step { get { return OxDbVersXStep.Execute; } }
        }

        /// <summary>The first column of the rows the query returns, from the database of this domain.</summary>
        public List<string> Select(string sql)
        {
            return DataPlugTestContext.Select(sql);
        }

        private sealed class ProgramEntryAssemblyProvider : IxdeNia.Sys.Utils.AbstractAssemblyProvider
        {
            public override Assembly Load(string assemblyName) { return Assembly.Load(assemblyName); }
            public override Assembly Load(AssemblyName assemblyName) { return Assembly.Load(assemblyName); }
            public override AssemblyName GetAssemblyName(string assemblyName) { return new AssemblyName(assemblyName); }
            public override Assembly GetEntryAssembly() { return typeof(FilesResources).Assembly; }
            public override Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }
        }
    }
}
