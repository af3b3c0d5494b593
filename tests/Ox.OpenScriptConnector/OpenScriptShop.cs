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
using IxdeNia.Sys.Utils;
using Ox.Sys.Network;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxServicesData;
using Ox.Tests.WinApplicationServices;
using Ox.WinApplicationServices.Scheduling;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using Xunit;
using OxConnectorEntity;
using Ox.ExcelConnector.Helpers;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;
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
    /// account's open-script settings, on the local database of tests/Ox.Sys.OxServices.Data; the program's
    /// handler of the connector asked whether the account holds it.
    /// </summary>
    public sealed class OpenScriptSession : ShopDomainSession
    {
        private const int AccountId = 4401;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "OxTests044Files_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private string[] settingsWindow;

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

        private sealed class PlugInEntryAssemblyProvider : AbstractAssemblyProvider
        {
            public override Assembly Load(string assemblyName) { return File.Exists(assemblyName) ? Assembly.LoadFrom(assemblyName) : Assembly.Load(assemblyName); }
            public override Assembly Load(AssemblyName assemblyName) { return Assembly.Load(assemblyName); }
            public override AssemblyName GetAssemblyName(string assemblyName) { return new AssemblyName(assemblyName); }
            public override Assembly GetEntryAssembly() { return typeof(ExportOrdersTaskClient).Assembly; }
            public override Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }
        }

        public override void Connect(int port)
        {
            base.Connect(port);
            // The run's history and the tasks' settings, as the program's upgrade steps create their tables (tests/Ox.WinApplicationServices/SchedulerTestContext.cs).
            DataPlugTestContext.Execute("CREATE TABLE [SchedulerTaskHistory]([Id] [int] IDENTITY(1,1) PRIMARY KEY NOT NULL, [TaskName] [nvarchar](255) NULL, " +
                "[Libelle] [nvarchar](255) NULL, [AccountsId] [int] NOT NULL, [StartDate] [datetime] NULL, [EndDate] [datetime] NULL, [Succeeded] [bit] NULL, " +
                "[StatusCode] [int] NULL, [FileName] [nvarchar](1000) NULL, [AppID] nvarchar(50) NULL, [ConnectorName] nvarchar(100) NULL)");
            DataPlugTestContext.Execute("CREATE TABLE TasksSettings([AccountsID] [int] NOT NULL, [TaskID] [int] NOT NULL, [InstanceID] [int] NOT NULL, " +
                "[TaskName] [nvarchar](100) NOT NULL, [Priority] [int] NULL, [ScheduleTaskType] [int] NULL, [SchedulerNumber] [int] NULL, [Interval] [int] NULL, " +
                "[Active] [bit] NOT NULL, [IsEnabledSunday] [bit] NOT NULL, [IsEnabledMonday] [bit] NOT NULL, [IsEnabledTuesday] [bit] NOT NULL, " +
                "[IsEnabledWednesday] [bit] NOT NULL, [IsEnabledThursday] [bit] NOT NULL, [IsEnabledFriday] [bit] NOT NULL, [IsEnabledSaturday] [bit] NOT NULL, " +
                "[FromTime] [datetime] NULL, [ToTime] [datetime] NULL, [AdvancedMode] [bit] NULL, [AppId] [nchar](32) NULL, PRIMARY KEY (AccountsID, TaskID, InstanceID))");
            // The connector's assembly stands first in its domain, as the plug-in loader makes it:
            // the scheduler of the domain runs the connector's tasks.
            AssemblyUtils.Provider = new PlugInEntryAssemblyProvider();
            OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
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
            Directory.CreateDirectory(Path.GetDirectoryName(Misc.OpenScriptSettingsFileName(AccountId)));
            ScriptHelper.OpenScriptSetting = settings;

            return Run(typeof(ExportOrdersTaskClient));
        }

        /// <summary>The task client run as the scheduler runs it; the status code of its run in the history.</summary>
        private static int Run(Type client)
        {
            var task = new TestScheduleTask(client.Name, client, new SettingScheduleTask { SavedHistory = true });
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                using (var worker = (AbstractDataplugSchedulerClient)Activator.CreateInstance(client))
                using (var completed = new ManualResetEventSlim())
                {
                    worker.WorkCompleted += (sender, args) => completed.Set();
                    worker.DoWork(task);
                    Assert.True(completed.Wait(30000));
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            List<object[]> history = SchedulerTestContext.Rows("SELECT StatusCode FROM SchedulerTaskHistory WHERE AccountsId = @A AND TaskName = @T",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("T", client.Name));
            return Convert.ToInt32(history[history.Count - 1][0]);
        }

        /// <summary>
        /// The account's product script (a shell script writing <paramref name="rows"/> to the
        /// file it is given), with the import format saved for its file; then the product import
        /// task run by the scheduler. The run's status code.
        /// </summary>
        public int RunImportProductsTask(string rows)
        {
            SignIn();
            string output = dir + "items.csv";
            File.WriteAllText(dir + "items.sh", "#!/bin/sh\nprintf '" + rows.Replace("\r\n", "\\r\\n") + "' > \"$1\"\n");
            Process.Start("chmod", "+x " + dir + "items.sh").WaitForExit();
            // The format the mapping step saves for the script's file, columns named as the entity's members.
            File.WriteAllText(dir + "sample.csv", rows);
            var excel = new SettingConnectorExcel { GetColumnName = true };
            using (var connector = (IExcelConnector)ExcelConnectorHelper.GetExcelConnector(excel, dir + "sample.csv", string.Empty))
            using (ISchemaEntity schema = connector.GetSchemaEntity<DataPlugProductEntity>(connector.GetDataTable()))
                schema.SaveAs(Misc.OpenScriptProductImportSchemaFileName("items", AccountId));
            var settings = new ScriptsSettings(AccountId);
            settings.TargetSettings.Add(new ScriptSettings
            {
                InternalName = "Import_Products",
                Active = true,
                Target = ScriptTarget.Products,
                WorkingDirectory = dir,
                ExecutableFileName = dir + "items.sh",
                SchemaFileName = "items",
                ScriptArguments = new List<ScriptSettingArguments>
                {
                    new ScriptSettingArguments { Parameter = "#0#", ParameterEdited = output, ScriptType = ScriptType.File, ScriptDirection = ScriptDirection.Output }
                }
            });
            Directory.CreateDirectory(Path.GetDirectoryName(Misc.OpenScriptSettingsFileName(AccountId)));
            ScriptHelper.OpenScriptSetting = settings;
            return RunOnScheduler(typeof(ImportProductTaskClient));
        }

        /// <summary>
        /// The task switched on every day, all day, in the account's settings as the scheduler
        /// settings save it; then the domain's scheduler started, until it has run the task once.
        /// The status code of that run.
        /// </summary>
        private static int RunOnScheduler(Type client)
        {
            Activate(client);
            string sql = "SELECT StatusCode FROM SchedulerTaskHistory WHERE AccountsId = @A AND TaskName = @T AND EndDate IS NOT NULL";
            Func<List<object[]>> runs = () => SchedulerTestContext.Rows(sql, SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("T", client.Name));
            int before = runs().Count;
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
                OxRuntimeScheduler.SetEnableWithTaskHistory(true);
                Stopwatch watch = Stopwatch.StartNew();
                while (runs().Count == before && watch.ElapsedMilliseconds < 30000)
                    Thread.Sleep(100);
            }
            finally
            {
                OxRuntimeScheduler.Enabled = false;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            List<object[]> history = runs();
            Assert.True(history.Count > before);
            return Convert.ToInt32(history[history.Count - 1][0]);
        }

        private static void Activate(Type client, bool active = true)
        {
            IOxScheduleTask task = OxRuntimeScheduler.GetTask(client);
            var provider = (IOxSettingScheduleTaskProvider)Activator.CreateInstance(task.SettingScheduleTaskProviderType, true);
            task.Setting.Active = active;
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                task.Setting.SetWeekDay(day, true);
            using (IResult saved = provider.UpdateSetting(task))
                Assert.False(saved.IsError, saved.ErrorDetails);
        }

        /// <summary>
        /// Paramètres généraux processed as its menu item does while the user import task is at
        /// work on the scheduler (its script still running): the notice the window shows then is
        /// answered OK until the task is done. The notice's text, then whether the window is enabled
        /// once the notice is gone; null and "no notice" when none came (one run: the task's next is
        /// a minute later).
        /// </summary>
        public string[] SettingsWindowWhileATaskRuns()
        {
            if (settingsWindow != null)
                return settingsWindow;
            SignIn();
            File.WriteAllText(dir + "users.sh", "#!/bin/sh\nsleep 3\n");
            Process.Start("chmod", "+x " + dir + "users.sh").WaitForExit();
            var scripts = new ScriptsSettings(AccountId);
            scripts.TargetSettings.Add(new ScriptSettings { InternalName = "Import_Users", Active = true, Target = ScriptTarget.Users, WorkingDirectory = dir, ExecutableFileName = dir + "users.sh", ScriptArguments = new List<ScriptSettingArguments>() });
            Directory.CreateDirectory(Path.GetDirectoryName(Misc.OpenScriptSettingsFileName(AccountId)));
            ScriptHelper.OpenScriptSetting = scripts;
            Activate(typeof(ImportUserTaskClient));
            var seen = new List<string>();
            int quiet = 0;
            bool noticed = false;
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
                OxRuntimeScheduler.SetEnableWithTaskHistory(true);
                Stopwatch watch = Stopwatch.StartNew();
                while (OxRuntimeScheduler.ProcessCount == 0 && watch.ElapsedMilliseconds < 30000)
                    Thread.Sleep(50);
                SynchronizationContext.SetSynchronizationContext(previous);
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (sender, args) =>
                    {
                        Form settings = Application.OpenForms.OfType<GeneralSettingsForm>().FirstOrDefault();
                        Form notice = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is GeneralSettingsForm));
                        noticed |= notice != null;
                        if (notice != null)
                            foreach (Button ok in notice.Controls.OfType<Button>().Where(b => b.Text.Replace("&", "") == "OK").ToArray())
                                ok.PerformClick();
                        else if (settings != null && OxRuntimeScheduler.ProcessCount == 0 && ++quiet == 10)
                        {
                            seen.Add(noticed ? ((global::DordeVel.Scheduling.SyncScheduleTaskComponent)typeof(GeneralSettingsForm).GetField("syncScheduleTaskComponent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings)).Message : null);
                            seen.Add(noticed ? settings.Enabled.ToString() : "no notice");
                            // Mono closes no disabled window.
                            settings.Enabled = true;
                            settings.Close();
                        }
                    };
                    timer.Start();
                    Type component = typeof(GeneralSettingsForm).Assembly.GetType("Ox.OpenScript.UI.ShowDialogComponent");
                    IOxPlugInServices services = OxPlugInHelper.PlugInServices;
                    IOxPlugInInfo info = services.FactoryPlugInInfo.NewPlugInInfo(services, services.FactoryCommandId.NewCommandId(services, component.GUID, Guid.Empty, component));
                    IOxPlugIn plugIn = info.NewInstancePlugIn();
                    plugIn.Initialization(OxAppDomainManager.CurrentIdentity);
                    plugIn.Processor.Processing(info.Actions.Single(a => a.CommandId.Id == new Guid("{1684c813-51f0-4aa2-bbf9-71dcd2729872}")));
                }
            }
            finally
            {
                OxRuntimeScheduler.Enabled = false;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            return settingsWindow = seen.ToArray();
        }

        /// <summary>
        /// A zip of one product script installed for the account as Ox.DataPlug.Application's handler of the connector
        /// installs it, the account having no script yet. Whether the script is then in the
        /// account's folder and active for products.
        /// </summary>
        public bool InstallScripts()
        {
            SignIn();
            File.Delete(Misc.OpenScriptSettingsFileNameExist(AccountId));
            ScriptHelper.OpenScriptSetting = null;
            string pack = dir + "pack" + Path.DirectorySeparatorChar + "Import_Products" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(pack);
            File.WriteAllText(pack + "import.xml", "<?xml version=\"1.0\"?>\n<Script Target=\"Products\">\n  <ExecutableFileName>import.sh</ExecutableFileName>\n" +
                "  <Version>1.0</Version>\n  <Arguments>\n    <ScriptArgument ScriptType=\"File\" Index=\"0\" ScriptDirection=\"Output\">\n      <Parameter>#0#</Parameter>\n" +
                "    </ScriptArgument>\n  </Arguments>\n</Script>\n");
            File.WriteAllText(pack + "import.sh", "exit 0\n");
            string zip = dir + "scripts4401.zip";
            Assert.True(new Valnetia.Framework.Compression.Compression().CompressDirectory(dir + "pack" + Path.DirectorySeparatorChar, zip).IsOk);

            using (IDataResult<bool> result = ScriptHelper.InstallScripts(zip, Misc.OpenScriptSettingsDirectory(AccountId), AccountId))
                if (!result.Data)
                    throw new InvalidOperationException(result.ErrorDetails);

            return File.Exists(Path.Combine(Misc.OpenScriptSettingsDirectory(AccountId), "Import_Products", "import.sh"))
                && ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Products, AccountId);
        }

        /// <summary>
        /// The account with an active product script; then each command of the connector's menu
        /// processed as its menu item does (the plug-in made from its component's declaration),
        /// the window it opens closed at once. The class names of the windows opened.
        /// </summary>
        public string[] FormsOpenedBy(params string[] commands)
        {
            SignIn();
            var settings = new ScriptsSettings(AccountId);
            settings.TargetSettings.Add(new ScriptSettings { InternalName = "Import_Products", Active = true, Target = ScriptTarget.Products, ScriptArguments = new List<ScriptSettingArguments>() });
            Directory.CreateDirectory(Path.GetDirectoryName(Misc.OpenScriptSettingsFileName(AccountId)));
            ScriptHelper.OpenScriptSetting = settings;

            return OpenedByMenuCommands(typeof(GeneralSettingsForm).Assembly.GetType("Ox.OpenScript.UI.ShowDialogComponent"), "fr", commands);
        }

        /// <summary>
        /// Each command processed as the connector's menu item does (the plug-in made from its
        /// component's declaration) in the language the program sets at start-up, the window it
        /// opens closed at once. The class names of the windows opened.
        /// </summary>
        internal static string[] OpenedByMenuCommands(Type component, string language, string[] commands)
        {
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(language);
            IOxPlugInServices services = OxPlugInHelper.PlugInServices;
            IOxPlugInInfo info = services.FactoryPlugInInfo.NewPlugInInfo(services,
                services.FactoryCommandId.NewCommandId(services, component.GUID, Guid.Empty, component));
            IOxPlugIn plugIn = info.NewInstancePlugIn();
            plugIn.Initialization(OxAppDomainManager.CurrentIdentity);
            var opened = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, args) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        opened.Add(form.GetType().Name);
                        form.Close();
                    }
                };
                timer.Start();
                try
                {
                    foreach (string command in commands)
                        plugIn.Processor.Processing(info.Actions.Single(a => a.CommandId.Id == new Guid(command)));
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = culture;
                }
            }
            return opened.ToArray();
        }

        /// <summary>The stored product of that SKU: name and stock, null when none.</summary>
        public object[] Product(string sku)
        {
            return SchedulerTestContext.Rows("SELECT e.Name, p.QuantityInStock FROM Products p INNER JOIN ProductsExt e ON e.ProductID = p.ID WHERE p.AccountsId = @A AND p.ItemSKU = @S",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("S", sku)).FirstOrDefault();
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

        /// <summary>
        /// The account's order script active and the order export task switched on, as the
        /// settings window saves them: the active tasks the connector names at start (the list the
        /// main window's status bar shows). The task is switched off again.
        /// </summary>
        public string[] ActiveTasks()
        {
            SignIn();
            var settings = new ScriptsSettings(AccountId);
            settings.TargetSettings.Add(new ScriptSettings { InternalName = "Export_Orders", Active = true, Target = ScriptTarget.Orders, ScriptArguments = new List<ScriptSettingArguments>() });
            Directory.CreateDirectory(Path.GetDirectoryName(Misc.OpenScriptSettingsFileName(AccountId)));
            ScriptHelper.OpenScriptSetting = settings;
            Activate(typeof(ExportOrdersTaskClient));
            try
            {
                return Ox.OpenScript.Helper.InnerServicesHelper.TasksActivatedAndScheduling.ToArray();
            }
            finally
            {
                Activate(typeof(ExportOrdersTaskClient), false);
            }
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
