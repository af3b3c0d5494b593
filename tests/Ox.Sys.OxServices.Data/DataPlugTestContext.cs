using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

// The test assembly stands for the program's exe (file version 1.0.0.0, set in
// tests/IxdeNia.Sys): its version table and its registered upgrade steps, one beyond the
// application's version.
[assembly: OxParametersVersXControler(typeof(Ox.Tests.OxServicesData.TestDataVersion), MajVersDB = true, StartTransaction = true, AllowedRestoreDataBase = true)]
[assembly: OxDbVerxCallBack("0.9.5.0", typeof(Ox.Tests.OxServicesData.StepB))]
[assembly: OxDbVerxCallBack("0.9.0.0", typeof(Ox.Tests.OxServicesData.StepA))]
[assembly: OxDbVerxCallBack("2.0.0.0", typeof(Ox.Tests.OxServicesData.StepC))]

namespace Ox.Tests.OxServicesData
{
    /// <summary>The version row of the local database, mapped as the program maps it.</summary>
    [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [MapInfosOR("DataVersion")]
    public class TestDataVersion : Ox.Sys.OxObject, IMiroVanVersX
    {
        /// <summary>
        /// The key is supplied rather than generated, and it matches the row InitDataBase inserts
        /// with ID 1.
        /// </summary>
        [FieldMapping("ID", PrimaryKey = true, AutoPK = false)]
        private int id = 1;

        [FieldMapping("LatestVersion")]
        private string latestVersion;

        [FieldMapping("CurrentVersion")]
        private string currentVersion;

        public Version DbVersion
        {
            get { return new Version(currentVersion); }
            set { latestVersion = currentVersion; currentVersion = value.ToString(); }
        }

        /// <summary>
        /// Unlike DbVersion, these set one field without moving the other.
        /// </summary>
        public string CurrentVersion { get { return currentVersion; } set { currentVersion = value; } }
        public string LatestVersion { get { return latestVersion; } set { latestVersion = value; } }
    }

    /// <summary>An upgrade step: writes its name in the log table, in the upgrade's transaction.</summary>
    public abstract class LoggingStep : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>Name of the step that fails after writing, if any.</summary>
        public static string FailingStep;

        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// The row is inserted before the result is chosen, so a failing step has already written.
        /// The failing-step test shows the upgrade undoes that write.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            var cmd = new ITCSQLCommande("INSERT INTO UpgradeLog (Name) VALUES (@Name)", CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
            cmd.AddParametre(args.ManagerDriver.NewDataParameter("Name", GetType().Name));
            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
            return GetType().Name == FailingStep ? ResultServiceHelper.NewError("failed") : ResultServiceHelper.NewResultOK();
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
    }

    /// <summary>
    /// Three empty subclasses give each registered step its own type name. That name is what
    /// Execute logs and what FailingStep matches.
    /// </summary>
    public sealed class StepA : LoggingStep { }
    public sealed class StepB : LoggingStep { }
    public sealed class StepC : LoggingStep { }

    /// <summary>
    /// The program's local data as the tests set it up: a config file in a temp folder naming a
    /// database folder, the SQL Server Compact file there (picked by the "DataPlug" connection),
    /// and the upgrade service installed in the domain, as the program starts them.
    /// </summary>
    internal static class DataPlugTestContext
    {
        /// <summary>
        /// Guards InitConfig and InitDataBase, because xUnit runs different test classes in
        /// parallel by default.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// A fresh folder per run, ending in a separator, so the paths below are built by plain
        /// concatenation.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "OxTests020_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public static readonly string DataDir = Root + "DATA" + Path.DirectorySeparatorChar;
        public static readonly string ConfigFile = Root + "MiroVanPlugConfig";
        /// <summary>
        /// The default file name, which is picked while the folder holds no LocalDb or 2019 file.
        /// </summary>
        public static readonly string DataFile = DataDir + DataHelper.cst_DataPlugFileData;
        /// <summary>
        /// Turns true once this run's database file and tables exist. It makes the creation step
        /// run once per run.
        /// </summary>
        private static bool dataBaseCreated;

        /// <summary>Points the program at the tests' config file, which names the database folder.</summary>
        public static void InitConfig()
        {
            lock (sync)
            {
                // CreateDirectory does nothing if the folder already exists. The config file is
                // chosen before the database folder is set.
                Directory.CreateDirectory(DataDir);
                DataHelper.LoadConfigFromFile(ConfigFile);
                DataHelper.SetDataBasePath(DataDir);
            }
        }

        public static void InitDataBase()
        {
            lock (sync)
            {
                // Runs on every call, even after creation, because some tests change or drop the
                // config. The lock is re-entrant, so the nested lock inside InitConfig doesn't
                // block.
                InitConfig();
                if (dataBaseCreated)
                    return;
                dataBaseCreated = true;
                AppDomain.CurrentDomain.Load("ZalteRix");
                using (SqlCeEngine engine = new SqlCeEngine { LocalConnectionString = "Data Source=" + DataFile })
                {
                    // CreateDatabase fails if the file already exists. Root is new each run, and
                    // the flag allows only one creation.
                    engine.CreateDatabase();
                }
                // The column names match TestDataVersion's field mappings.
                Execute("CREATE TABLE DataVersion (ID int NOT NULL PRIMARY KEY, LatestVersion nvarchar(50) NULL, CurrentVersion nvarchar(50) NULL)");
                // IDENTITY IDs grow in insertion order, so ORDER BY ID gives the order the steps
                // ran in.
                Execute("CREATE TABLE UpgradeLog (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(50) NULL)");
                Execute("CREATE TABLE Marker (ID int NOT NULL PRIMARY KEY, Value nvarchar(50) NULL)");
                Execute("CREATE TABLE ComponentVersion (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, CurrentDbVersion nvarchar(50) NULL, LatestDbVersion nvarchar(50) NULL, MetaName nvarchar(200) NULL, Guid nvarchar(50) NULL, Description nvarchar(200) NULL)");
                Execute("INSERT INTO DataVersion (ID, LatestVersion, CurrentVersion) VALUES (1, '1.0.0.0', '1.0.0.0')");
                Execute("INSERT INTO Marker (ID, Value) VALUES (1, 'none')");

                var context = Ox.Tests.OxSys.TestAppDomainContext.Current;
                // Installs the upgrade service only when the domain doesn't have one yet.
                if (OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity) == null)
                    ((IOxSetServiceProvider)context.GetServiceProvider()).SetService(new _OxVersXService(), context.IdentityAppDomain);
            }
        }

        /// <summary>
        /// Each call opens its own driver on the configured connection. Every key/value pair
        /// becomes a named parameter. It returns what ExecuteNonQuery returns.
        /// </summary>
        public static int Execute(string sql, params KeyValuePair<string, object>[] values)
        {
            using (ITCManagerDriver manager = DataHelper.NewITCManagerDriver(null))
            {
                manager.Open();
                var cmd = new ITCSQLCommande(sql, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                foreach (var value in values)
                    cmd.AddParametre(manager.NewDataParameter(value.Key, value.Value));
                return ITCManagerDriver.ExecuteNonQuery(manager, cmd);
            }
        }

        /// <summary>
        /// Reads only the first column of each row, and keeps database NULLs as null.
        /// </summary>
        public static List<string> Select(string sql)
        {
            var result = new List<string>();
            using (ITCManagerDriver manager = DataHelper.NewITCManagerDriver(null))
            {
                manager.Open();
                using (IDataReader reader = ITCManagerDriver.ExecuteReader(manager, new ITCSQLCommande(sql, CommandType.Text, ITCTypeRequete.tr_Select)))
                {
                    while (reader.Read())
                        result.Add(reader.IsDBNull(0) ? null : reader.GetString(0));
                }
            }
            return result;
        }

        /// <summary>
        /// Changes only CurrentVersion, in every row, and leaves LatestVersion as it was.
        /// </summary>
        public static void SetDbVersion(string version)
        {
            Execute("UPDATE DataVersion SET CurrentVersion = @Version", new KeyValuePair<string, object>("Version", version));
        }
    }
}
