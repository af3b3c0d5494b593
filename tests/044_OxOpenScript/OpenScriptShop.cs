using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ox.DataPlug.Application.Handler;
using Ox.OpenScript.Scheduling.Tasks;
using Ox.OpenScript.UI;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.Network;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxServicesData;
using Ox.Tests.WinApplicationServices;
using Ox.WinApplicationServices.Scheduling;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using Xunit;
using ApplicationHelper = Ox.DataPlug.Application.Helper.InnerServicesHelper;

namespace Ox.Tests.OpenScript
{
    /// <summary>The shop stand-in and the program's side of the open-script connector (see OpenScriptSession).</summary>
    public sealed class OpenScriptShop : ShopDomain<OpenScriptSession>
    {
        private readonly string data;

        public OpenScriptShop() : this(Path.Combine(Path.GetTempPath(), "OxTests044_" + Guid.NewGuid().ToString("N")))
        {
        }

        private OpenScriptShop(string data) : base(data)
        {
            this.data = data;
        }

        public override void Dispose()
        {
            base.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The program's side: the connector's scheduled tasks run as the scheduler runs them, with the
    /// account's open-script settings, on the local database of tests/020_OxSys; the program's
    /// handler of the connector asked whether the account holds it.
    /// </summary>
    public sealed class OpenScriptSession : ShopDomainSession
    {
        private const int AccountId = 4401;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "OxTests044Files_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        protected override int Account { get { return AccountId; } }

        /// <summary>An identity the shop signed in (status 200), as the program's sign-in keeps it.</summary>
        private sealed class SignedIdentity : AbstractWSIdentity
        {
            private readonly string token;
            public SignedIdentity(string token) { this.token = token; }
            public override string SiteName { get { return "test"; } }
            public override string Token { get { return token; } }
            public override int InstanceID { get; set; }
            public override AuthenticationStatusCode Status { get { return AuthenticationStatusCode.Authorized; } }
            public override int AccountId { get { return OpenScriptSession.AccountId; } protected set { } }
            public override int LangId { get { return 1; } }
            public override string IsoLang { get { return "fr"; } }
            public override string CountryISOCode { get { return "FR"; } }
            public override string Email { get { return "user@example.com"; } }
            public override bool IsAdmin { get { return false; } }
            public override int CurrencyCode { get { return 978; } }
            public override bool IsOpenEntreprise { get { return false; } }
            public override string SecurityKey { get { return "key"; } }
        }

        public override void Connect(int port)
        {
            base.Connect(port);
            // The run's history, as the program's upgrade steps create its table (tests/043).
            DataPlugTestContext.Execute("CREATE TABLE [SchedulerTaskHistory]([Id] [int] IDENTITY(1,1) PRIMARY KEY NOT NULL, [TaskName] [nvarchar](255) NULL, " +
                "[Libelle] [nvarchar](255) NULL, [AccountsId] [int] NOT NULL, [StartDate] [datetime] NULL, [EndDate] [datetime] NULL, [Succeeded] [bit] NULL, " +
                "[StatusCode] [int] NULL, [FileName] [nvarchar](1000) NULL, [AppID] nvarchar(50) NULL, [ConnectorName] nvarchar(100) NULL)");
            Directory.CreateDirectory(dir);
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, Name, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode, TaxEngineVersion) VALUES (@ID, 'Shop 4401', 0, 0, 0, 0, 0, 0, 0, 0)",
                SchedulerTestContext.P("ID", AccountId));
        }

        /// <summary>An order downloaded from the shop, with one line.</summary>
        public void Order(int oxId, string email, string sku)
        {
            DataPlugTestContext.Execute("INSERT INTO Orders (AccountsId, DocType, ValnetiaID, OrderDate, EMail, UserID, Created, Modified) VALUES (@A, 0, @V, '2026-03-01 10:00:00', @E, @U, '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("V", oxId), SchedulerTestContext.P("E", email), SchedulerTestContext.P("U", oxId + 100000));
            DataPlugTestContext.Execute("INSERT INTO OrdersDetail (AccountsId, DocType, ValnetiaID, ItemSKU, Quantity, NetPrice, Created, Modified) VALUES (@A, 0, @V, @S, 2, 9.5, '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("V", oxId), SchedulerTestContext.P("S", sku));
        }

        /// <summary>
        /// The account's order script (a shell script that copies the file it is given to
        /// <paramref name="copy"/>), with the file the orders are exported to; then the order
        /// export task run as the scheduler runs it. The run's status code.
        /// </summary>
        public int RunExportOrdersTask(string exportFile, string copy)
        {
            SignIn();
            File.WriteAllText(dir + "run.sh", "#!/bin/sh\ncp \"$1\" \"" + copy + "\"\n");
            Process.Start("chmod", "+x " + dir + "run.sh").WaitForExit();
            var settings = new ScriptsSettings(AccountId);
            settings.TargetSettings.Add(new ScriptSettings
            {
                InternalName = "Export_Orders",
                Active = true,
                Target = ScriptTarget.Orders,
                WorkingDirectory = dir,
                ExecutableFileName = dir + "run.sh",
                ScriptArguments = new List<ScriptSettingArguments>
                {
                    new ScriptSettingArguments { Parameter = "#0#", ParameterEdited = exportFile, ScriptType = ScriptType.File, ScriptDirection = ScriptDirection.Input }
                }
            });
            Directory.CreateDirectory(Path.GetDirectoryName(Ox.WinCRUDServices.Helpers.Misc.OpenScriptSettingsFileName(AccountId)));
            ScriptHelper.OpenScriptSetting = settings;

            var task = new TestScheduleTask("ExportOrdersTaskClient", typeof(ExportOrdersTaskClient), new SettingScheduleTask { SavedHistory = true });
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                using (var client = new ExportOrdersTaskClient())
                using (var completed = new ManualResetEventSlim())
                {
                    client.WorkCompleted += (sender, args) => completed.Set();
                    client.DoWork(task);
                    Assert.True(completed.Wait(30000));
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            List<object[]> history = SchedulerTestContext.Rows("SELECT StatusCode FROM SchedulerTaskHistory WHERE AccountsId = @A AND TaskName = 'ExportOrdersTaskClient'",
                SchedulerTestContext.P("A", AccountId));
            return Convert.ToInt32(history[history.Count - 1][0]);
        }

        /// <summary>
        /// A run of a task of this account and one of another account in the history; then the
        /// history window of this account shown, as the scheduler settings open it. The labels
        /// it lists.
        /// </summary>
        public string[] HistoryWindowLabels()
        {
            SignIn();
            foreach (int account in new[] { AccountId, AccountId + 1 })
                DataPlugTestContext.Execute("INSERT INTO SchedulerTaskHistory (TaskName, Libelle, AccountsId, StartDate, Succeeded, StatusCode) VALUES ('ImportUserTaskClient', @L, @A, '2026-03-02 10:00:00', 1, 200)",
                    SchedulerTestContext.P("L", "Users of " + account), SchedulerTestContext.P("A", account));
            using (var form = new SchedulerTaskHistoryForm())
            {
                form.SetAccountsId(AccountId);
                form.Show();
                Application.DoEvents();
                DataGridView grid = form.Controls[0].Controls.OfType<DataGridView>().Single();
                return grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["Libelle"].Value).ToArray();
            }
        }

        public bool Exported(int oxId)
        {
            return SchedulerTestContext.Rows("SELECT ExportDate FROM Orders WHERE AccountsId = @A AND ValnetiaID = @V",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("V", oxId))[0][0] is DateTime;
        }

        public string Text(string fileName)
        {
            return File.Exists(fileName) ? File.ReadAllText(fileName, Encoding.Default) : null;
        }

        public string FilePath(string name)
        {
            return dir + name;
        }

        /// <summary>
        /// The program's sign-in keeps the shop's identity and reads the account's modules from the
        /// shop; then the connector's handler is asked whether the account holds the connector.
        /// The number of modules read and the answer. The handler is not constructed: one made here
        /// would stay subscribed to the identity changes.
        /// </summary>
        public string Registered()
        {
            string token;
            using (var service = new ProxyAuthenticationService())
            using (IDataResult<string> result = service.GetToken("account@example.com"))
                token = result.Data;
            var identity = new SignedIdentity(token);
            typeof(ApplicationHelper).GetProperty("identity", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, identity);
            Assert.NotNull(ApplicationHelper.Modules);
            return ApplicationHelper.Modules.Modules.Length + ":" + ((LoadPlugIn_OpenScript_Handler)FormatterServices.GetUninitializedObject(typeof(LoadPlugIn_OpenScript_Handler))).IsRegistry(identity);
        }
    }
}
