/*
 * Prepares and reads the database for the scheduler tests. InitDataBase first lets
 * WinCRUDServicesTests set up the shared database and its tables, then creates
 * SchedulerTaskHistory and TasksSettings once per process. Rows runs a parameterised select
 * through the same driver the program uses. TestScheduleTask and TestSettingScheduleTaskProvider
 * are minimal concrete forms of the scheduler's abstract task and provider, linked through
 * SettingScheduleTaskProviderType, so settings can be stored and refreshed without a running
 * scheduler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxSecurity;
using Ox.Tests.OxServicesData;
using Ox.WinApplicationServices.Scheduling;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// The local database of tests/Ox.Sys.OxServices.Data (and the tables of tests/Ox.WinCRUDServices) with the two tables
    /// the scheduled tasks use, created as the program's upgrade steps create them.
    /// </summary>
    internal static class SchedulerTestContext
    {
        /// <summary>
        /// The lock and flag keep the CREATE TABLE statements to a single run per process even when
        /// test classes are built in parallel, because creating a table name that already exists
        /// fails.
        /// </summary>
        private static readonly object sync = new object();
        private static bool tablesCreated;

        public static void InitDataBase()
        {
            lock (sync)
            {
                // Creates the database, the account table among Ox.WinCRUDServices's.
                new Ox.Tests.WinCRUDServices.WinCRUDServicesTests();
                // The flag is tested after the constructor call, so every caller still goes
                // through WinCRUDServicesTests' setup, which has its own once-only guard.
                if (tablesCreated)
                    return;
                tablesCreated = true;
                DataPlugTestContext.Execute("CREATE TABLE [SchedulerTaskHistory]([Id] [int] IDENTITY(1,1) PRIMARY KEY NOT NULL, [TaskName] [nvarchar](255) NULL, " +
                    "[Libelle] [nvarchar](255) NULL, [AccountsId] [int] NOT NULL, [StartDate] [datetime] NULL, [EndDate] [datetime] NULL, [Succeeded] [bit] NULL, " +
                    "[StatusCode] [int] NULL, [FileName] [nvarchar](1000) NULL, [AppID] nvarchar(50) NULL, [ConnectorName] nvarchar(100) NULL)");
                // The primary key allows one row per account, task and instance, so saving a task
                // again on the same instance cannot add a second row.
                DataPlugTestContext.Execute("CREATE TABLE TasksSettings([AccountsID] [int] NOT NULL, [TaskID] [int] NOT NULL, [InstanceID] [int] NOT NULL, " +
                    "[TaskName] [nvarchar](100) NOT NULL, [Priority] [int] NULL, [ScheduleTaskType] [int] NULL, [SchedulerNumber] [int] NULL, [Interval] [int] NULL, " +
                    "[Active] [bit] NOT NULL, [IsEnabledSunday] [bit] NOT NULL, [IsEnabledMonday] [bit] NOT NULL, [IsEnabledTuesday] [bit] NOT NULL, " +
                    "[IsEnabledWednesday] [bit] NOT NULL, [IsEnabledThursday] [bit] NOT NULL, [IsEnabledFriday] [bit] NOT NULL, [IsEnabledSaturday] [bit] NOT NULL, " +
                    "[FromTime] [datetime] NULL, [ToTime] [datetime] NULL, [AdvancedMode] [bit] NULL, [AppId] [nchar](32) NULL, PRIMARY KEY (AccountsID, TaskID, InstanceID))");
            }
        }

        /// <summary>The rows of a query, each as its column values.</summary>
        public static List<object[]> Rows(string sql, params KeyValuePair<string, object>[] values)
        {
            var rows = new List<object[]>();
            // Each call opens its own driver and disposes it, so no connection is held between
            // queries.
            using (ITCManagerDriver manager = DataHelper.NewITCManagerDriver(null))
            {
                manager.Open();
                var cmd = new ITCSQLCommande(sql, CommandType.Text, ITCTypeRequete.tr_Select);
                // Each pair becomes one named parameter, e.g. P("Account", 4330) fills @Account.
                foreach (var value in values)
                    cmd.AddParametre(manager.NewDataParameter(value.Key, value.Value));
                using (IDataReader reader = ITCManagerDriver.ExecuteReader(manager, cmd))
                {
                    while (reader.Read())
                    {
                        // GetValues fills the array in the column order of the select; database
                        // nulls come back as DBNull.Value.
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            // An empty list when nothing matches.
            return rows;
        }

        public static KeyValuePair<string, object> P(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }
    }

    /// <summary>A task as the scheduler hands it to its client: a name, its setting and its provider.</summary>
    public sealed class TestScheduleTask : AbstractScheduleTask
    {
        private readonly string name;
        private readonly Type client;

        public TestScheduleTask(string name, Type client, IOxSettingScheduleTask setting)
        {
            this.name = name;
            this.client = client;
            Setting = setting;
        }

        /// <summary>
        /// Creates the client by reflection from the stored type, so that type needs a public
        /// parameterless constructor, and the cast fails unless it implements IOxSchedulerClient.
        /// </summary>
        public override IOxSchedulerClient NewClient() { return (IOxSchedulerClient)Activator.CreateInstance(client); }
        public override bool IsBusy { get { return false; } }
        public override bool DisposeAsking { get { return false; } }
        public override IOxSettingScheduleTask Setting { get; set; }
        /// <summary>
        /// The grid test relies on this being non-empty for every task.
        /// </summary>
        public override string Libelle { get { return name + " label"; } }
        /// <summary>
        /// Ties every task of this class to the test provider, whose settings RefreshSettings
        /// reads.
        /// </summary>
        public override Type SettingScheduleTaskProviderType { get { return typeof(TestSettingScheduleTaskProvider); } }
        public override string Name { get { return name; } }
        public override Type TypeOfSchedulerClient { get { return client; } }
        /// <summary>
        /// -1 and null: the task has no thread and no identity of its own.
        /// </summary>
        public override int ThreadId { get { return -1; } }
        public override IOxIdentityScheduleTask Identity { get { return null; } }
    }

    /// <summary>
    /// The settings of a connector's tasks, as a connector supplies its provider: its application id
    /// and the signed-in account.
    /// </summary>
    public sealed class TestSettingScheduleTaskProvider : AbstractSettingScheduleTaskProvider
    {
        /// <summary>
        /// Given to the base class through appId in the constructor, and stored by the tests in
        /// each setting's AppId.
        /// </summary>
        public const string AppId = "OXTESTAPP";

        public TestSettingScheduleTaskProvider()
        {
            appId = AppId;
        }

        /// <summary>
        /// The account comes from the current principal, so a test must sign in before it uses a
        /// provider.
        /// </summary>
        protected override IWSIdentity GetAccountsId()
        {
            return Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity;
        }
    }
}
