using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Ox.SageMuranoConnector;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Helper;
using Ox.SageMuranoConnector.Scheduling.Tasks;
using Ox.SageMuranoConnector.UI;
using Ox.WinApplicationServices.Scheduling;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxServicesData;
using Ox.Tests.SQLServerDriver;
using Ox.Tests.WinApplicationServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;
using Xunit;

namespace Ox.Tests.SageMurano
{
    /// <summary>
    /// The shop stand-in, the SQL Server stand-in holding the ERP's database, and the program's
    /// side of the connector (see MuranoSession).
    /// </summary>
    public sealed class MuranoShop : ShopDomain<MuranoSession>
    {
        public readonly SqlServerStandIn Erp;

        public MuranoShop() : this(new SqlServerStandIn())
        {
        }

        private MuranoShop(SqlServerStandIn erp) : base(Path.Combine(Path.GetTempPath(), "OxTests029_" + Guid.NewGuid().ToString("N")))
        {
            Erp = erp;
            Session.UseErp(erp.Port);
            Session.Erp(SageMurano.Erp.Products);
            Session.Erp(SageMurano.Erp.Orders);
            Session.Erp(SageMurano.Erp.Articles);
        }

        public override void Dispose()
        {
            Session.StopScheduler();
            base.Dispose();
            Erp.Dispose();
        }
    }

    /// <summary>
    /// The program's side: the connector's settings of the account (the ERP's database on the SQL
    /// Server stand-in, company 1, Spanish), read as the connector's identity handler reads them,
    /// on the local database of tests/Ox.Sys.OxServices.Data; the jobs run through Ox.SageMuranoConnector's helpers as its
    /// scheduled tasks run them.
    /// </summary>
    public sealed class MuranoSession : ShopDomainSession
    {
        private const int AccountId = 2901;
        private string erp;

        protected override int Account { get { return AccountId; } }

        private sealed class PlugInEntryAssemblyProvider : IxdeNia.Sys.Utils.AbstractAssemblyProvider
        {
            public override Assembly Load(string assemblyName) { return File.Exists(assemblyName) ? Assembly.LoadFrom(assemblyName) : Assembly.Load(assemblyName); }
            public override Assembly Load(AssemblyName assemblyName) { return Assembly.Load(assemblyName); }
            public override AssemblyName GetAssemblyName(string assemblyName) { return new AssemblyName(assemblyName); }
            public override Assembly GetEntryAssembly() { return typeof(ImportProductTaskClient).Assembly; }
            public override Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }
        }

        public override void Connect(int port)
        {
            base.Connect(port);
            foreach (string create in CreateTables(typeof(DataSageMuranoSettings).Assembly))
                DataPlugTestContext.Execute(create);
            // The runs' history, as the program's upgrade steps create it (tests/Ox.WinApplicationServices/SchedulerTestContext.cs).
            DataPlugTestContext.Execute("CREATE TABLE [SchedulerTaskHistory]([Id] [int] IDENTITY(1,1) PRIMARY KEY NOT NULL, [TaskName] [nvarchar](255) NULL, " +
                "[Libelle] [nvarchar](255) NULL, [AccountsId] [int] NOT NULL, [StartDate] [datetime] NULL, [EndDate] [datetime] NULL, [Succeeded] [bit] NULL, " +
                "[StatusCode] [int] NULL, [FileName] [nvarchar](1000) NULL, [AppID] nvarchar(50) NULL, [ConnectorName] nvarchar(100) NULL)");
            // The connector's assembly stands first in its domain, as the plug-in loader makes it:
            // the scheduler of the domain runs the connector's tasks.
            IxdeNia.Sys.Utils.AssemblyUtils.Provider = new PlugInEntryAssemblyProvider();
            // The id sent to the shop is the entry assembly's, the connector's in its domain.
            Ox.Sys.OxSecurity.OxWSInformations.RefreshAppId();
            OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode, TaxEngineVersion) VALUES (@ID, 0, 0, 0, 0, 0, 0, 0, 0)",
                SchedulerTestContext.P("ID", AccountId));
        }

        /// <summary>The account's settings name the ERP's database on the stand-in of that port.</summary>
        public void UseErp(int sqlPort)
        {
            erp = "Data Source=127.0.0.1," + sqlPort + ";Initial Catalog=Murano" + AccountId + ";User ID=sa;Password=x";
            DataPlugTestContext.Execute("INSERT INTO SageMuranoSettings (AccountsId, CompanyNo, ActiveScheduler, SQLServerName, SQLAuthType, SQLDatabase, SQLLogin, SQLPassword, ItemsES) " +
                "VALUES (@A, 1, 0, @S, 1, @D, 'sa', 'x', 1)",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("S", "127.0.0.1," + sqlPort), SchedulerTestContext.P("D", "Murano" + AccountId));
            SignIn();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
        }

        /// <summary>Runs batches on the ERP's database.</summary>
        public void Erp(params string[] sql)
        {
            using (var connection = new SqlConnection(erp))
            {
                connection.Open();
                foreach (string batch in sql)
                    using (var command = new SqlCommand(batch, connection))
                        command.ExecuteNonQuery();
            }
        }

        /// <summary>The rows of a query on the ERP's database, each as its column values.</summary>
        public List<object[]> ErpRows(string sql)
        {
            var rows = new List<object[]>();
            using (var connection = new SqlConnection(erp))
            {
                connection.Open();
                using (var command = new SqlCommand(sql, connection))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        private static string[] Texts(IEnumerable<IResult> results)
        {
            return results.Select(r => r.StatusCode + ":" + r.ErrorDetails).ToArray();
        }

        /// <summary>The scheduled product import of a language (ImportProductTaskClient).</summary>
        public string[] ImportProducts(string language)
        {
            SignIn();
            using (var helper = new ImportProductHelper())
                return Texts(helper.Import(null, true, language)).Concat(new[] { helper.FormatResult() }).ToArray();
        }

        /// <summary>The customer import of a language, as its wizard runs it (ImportUserWizardForm).</summary>
        public string[] ImportUsers(string language)
        {
            SignIn();
            using (var helper = new ImportUserHelper())
                return Texts(helper.Import(null, false, language));
        }

        /// <summary>The customer import of a language, with the customers' shipping address callback added to the saved format.</summary>
        public string[] ImportUsersWithTheirShippingAddress(string language)
        {
            SignIn();
            string file = Misc.SageMuranoUserImportSchemaFileName(AccountId, language);
            using (OxConnectorEntity.ISchemaEntity schema = OxConnectorEntity.Helpers.ConnectorHelper.LoadSchema<SageMuranoConnector.SageMuranoConnector>(file))
            {
                CallBackHelper.AddUserShippingAddressCallBack(schema);
                schema.SaveAs(file);
            }
            return ImportUsers(language);
        }

        /// <summary>
        /// The connector's settings window opened on the account's settings, the password typed
        /// in, that company picked (none when 0) and OK pressed: the stored settings' password, scheduler flag and
        /// company.
        /// </summary>
        public object[] SaveSettingsInTheirWindow(string password, short company = 1)
        {
            SignIn();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
            using (var form = new GeneralSettingsForm())
            {
                form.Show();
                Application.DoEvents();
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                ((TextBox)typeof(GeneralSettingsForm).GetField("passwordTextBox", flags).GetValue(form)).Text = password;
                // A first opening has no company selected: the user picks it.
                if (company != 0)
                    ((ComboBox)typeof(GeneralSettingsForm).GetField("companyComboBox", flags).GetValue(form)).SelectedValue = company;
                typeof(GeneralSettingsForm).GetMethod("butOK_Click", flags).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            return SchedulerTestContext.Rows("SELECT SQLPassword, ActiveScheduler, CompanyNo FROM SageMuranoSettings WHERE AccountsId = @A",
                SchedulerTestContext.P("A", AccountId)).Single();
        }

        /// <summary>
        /// The connector's settings window opened on the account's settings, the last character of
        /// the server name deleted and typed again, that password typed in and OK pressed: the stored
        /// settings' login and password.
        /// </summary>
        public object[] SaveSettingsWithTheServerTypedAgain(string password)
        {
            SignIn();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
            using (var form = new GeneralSettingsForm())
            {
                form.Show();
                Application.DoEvents();
                var server = Field<TextBox>(form, "serverNameTextBox");
                string name = server.Text;
                server.Text = name.Substring(0, name.Length - 1);
                server.Text = name;
                Field<TextBox>(form, "passwordTextBox").Text = password;
                typeof(GeneralSettingsForm).GetMethod("butOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            return SchedulerTestContext.Rows("SELECT SQLLogin, SQLPassword FROM SageMuranoSettings WHERE AccountsId = @A",
                SchedulerTestContext.P("A", AccountId)).Single();
        }

        /// <summary>A window of the connector opened on the account's settings, as its menu command opens it, shown, at that tab (a field) when named.</summary>
        private T Open<T>(string tab = null) where T : Form, new()
        {
            SignIn();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
            var form = new T();
            form.Show();
            Application.DoEvents();
            if (tab != null)
            {
                Field<TabControl>(form, "tabControl").SelectedTab = Field<TabPage>(form, tab);
                Application.DoEvents();
            }
            return form;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>The settings window's languages tab opened: the default language shown, null when the window closed.</summary>
        public string DefaultLanguageShown()
        {
            using (GeneralSettingsForm form = Open<GeneralSettingsForm>("languageTabPage"))
                return form.IsDisposed ? null : Field<ComboBox>(form, "defaultLanguageComboBox").Text;
        }

        /// <summary>
        /// The settings window's scheduler tab opened: the names of the controls met at the middle
        /// of the tasks' schedule type, from the window down, each the topmost shown at that point.
        /// </summary>
        public string[] ControlsAtTheTasksScheduleType()
        {
            using (GeneralSettingsForm form = Open<GeneralSettingsForm>("schedulerTabPage"))
            {
                var type = Field<Control>(Field<Control>(form, "settingTasksSchedulerUserControl1"), "scheduleTypeComboBox");
                System.Drawing.Point middle = type.PointToScreen(new System.Drawing.Point(type.Width / 2, type.Height / 2));
                var met = new List<string>();
                for (Control control = form; control != null; control = control.GetChildAtPoint(control.PointToClient(middle), GetChildAtPointSkip.Invisible))
                    met.Add(control.Name);
                return met.ToArray();
            }
        }

        /// <summary>The settings window's scheduler tab opened and that schedule type picked: whether the tasks' interval is shown.</summary>
        public bool IntervalShownFor(ScheduleType type)
        {
            using (GeneralSettingsForm form = Open<GeneralSettingsForm>("schedulerTabPage"))
            {
                var tasks = Field<Control>(form, "settingTasksSchedulerUserControl1");
                var types = Field<ComboBox>(tasks, "scheduleTypeComboBox");
                types.SelectedItem = types.Items.Cast<IxdeNia.Sys.Utils.ITCEnumInformation>().Single(i => (ScheduleType)i.Value == type);
                Application.DoEvents();
                return Field<Control>(tasks, "intervalNumericUpDown").Visible;
            }
        }

        /// <summary>
        /// The settings window's scheduler tab opened and that start time typed into its picker: the end
        /// time its picker shows, and the error of OK's check (null when none).
        /// </summary>
        public string[] StartTimeTypedIn(TimeSpan start)
        {
            using (GeneralSettingsForm form = Open<GeneralSettingsForm>("schedulerTabPage"))
            {
                var tasks = Field<Ox.SageMuranoConnector.UI.UC.SettingTasksSchedulerUserControl>(form, "settingTasksSchedulerUserControl1");
                Func<string, DateTimePicker> picker = name => Descendants(Field<Control>(tasks, name)).OfType<DateTimePicker>().Single();
                picker("startTimeDateTimePicker").Value = picker("startTimeDateTimePicker").Value.Date + start;
                Application.DoEvents();
                IResult check = tasks.CheckValue();
                return new[] { picker("endTimeDateTimePicker").Value.ToString("HH:mm:ss"), check.IsError ? check.ErrorDetails : null };
            }
        }

        /// <summary>The process history window (Historique des processus) opened: the texts of its grid's cells.</summary>
        public string[] HistoryShown()
        {
            using (SchedulerTaskHistoryForm form = Open<SchedulerTaskHistoryForm>())
                return Descendants(form).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .SelectMany(row => row.Cells.Cast<DataGridViewCell>()).Select(cell => Convert.ToString(cell.Value)).ToArray();
        }

        /// <summary>
        /// The settings window's scheduler tab opened, the arrow of OK clicked, then the first item
        /// of the menu under it: whether the window stayed after the first click, and was closed
        /// after the second.
        /// </summary>
        public bool[] SaveAndRunThroughOksArrow()
        {
            GeneralSettingsForm form = Open<GeneralSettingsForm>("schedulerTabPage");
            var ok = Field<Control>(form, "butOK");
            Click(ok, new System.Drawing.Point(ok.Width - 6, ok.Height / 2));
            bool stayed = !form.IsDisposed;
            Click(ok, new System.Drawing.Point(20, ok.Height + 10));
            bool closed = form.IsDisposed;
            form.Dispose();
            return new[] { stayed, closed };
        }

        /// <summary>Runs a statement on the local database, @A being the account; the connector's settings then read again, as its settings window has them read.</summary>
        public void Local(string sql)
        {
            DataPlugTestContext.Execute(sql, SchedulerTestContext.P("A", AccountId));
            SignIn();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
        }

        /// <summary>
        /// A click of the mouse's left button at that point of a control, sent to the X server as the
        /// user's (XTest, through a connection of its own); the events then processed.
        /// </summary>
        private static void Click(Control control, System.Drawing.Point at)
        {
            System.Drawing.Point point = control.PointToScreen(at);
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XTestFakeMotionEvent(display, -1, point.X, point.Y, 0);
            XTestFakeButtonEvent(display, 1, true, 0);
            XTestFakeButtonEvent(display, 1, false, 0);
            XCloseDisplay(display);
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [DllImport("libXtst.so.6")] private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, ulong delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, ulong delay);

        /// <summary>
        /// The scheduled product import (ImportProductTaskClient) switched on every day, all day,
        /// in the account's settings as Ox.SageMuranoConnector's settings provider saves it; then the domain's
        /// scheduler started, until it has run the task once. The status code of that run.
        /// </summary>
        public int RunImportProductTask()
        {
            SignIn();
            IOxScheduleTask task = OxRuntimeScheduler.GetTask(typeof(ImportProductTaskClient));
            var provider = (IOxSettingScheduleTaskProvider)Activator.CreateInstance(task.SettingScheduleTaskProviderType, true);
            task.Setting.Active = true;
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                task.Setting.SetWeekDay(day, true);
            using (IResult saved = provider.UpdateSetting(task))
                Assert.False(saved.IsError, saved.ErrorDetails);
            string sql = "SELECT StatusCode FROM SchedulerTaskHistory WHERE AccountsId = @A AND TaskName = @T AND EndDate IS NOT NULL";
            Func<List<object[]>> runs = () => SchedulerTestContext.Rows(sql, SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("T", typeof(ImportProductTaskClient).Name));
            int before = runs().Count;
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
                OxRuntimeScheduler.SetEnableWithTaskHistory(true);
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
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

        /// <summary>
        /// Each command of the connector's menu processed as its menu item does (the plug-in made
        /// from its component's declaration), the window it opens closed at once. The class names
        /// of the windows opened.
        /// </summary>
        public string[] FormsOpenedBy(params string[] commands)
        {
            SignIn();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
            // In the language the program sets at start-up.
            return OpenScript.OpenScriptSession.OpenedByMenuCommands(typeof(GeneralSettingsForm).Assembly.GetType("Ox.SageMuranoConnector.UI.ShowDialogComponent"), "es", commands);
        }

        /// <summary>The stored product of that SKU: its SKU, stock, name and price 1 without VAT, null when none.</summary>
        public object[] Product(string sku)
        {
            return SchedulerTestContext.Rows("SELECT p.ItemSKU, p.QuantityInStock, e.Name, pp.PriceVATExcluded FROM Products p LEFT JOIN ProductsExt e ON e.ProductID = p.ID " +
                "LEFT JOIN ProductPrices pp ON pp.ProductID = p.ID AND pp.PriceIndex = 1 WHERE p.AccountsId = @A AND p.ItemSKU = @S",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("S", sku)).FirstOrDefault();
        }

        /// <summary>The stored user of that email: its email, customer code, first and last name, shipping address and city, null when none.</summary>
        public object[] User(string email)
        {
            return SchedulerTestContext.Rows("SELECT Email, ExternalID, FirstName, LastName, ShippingAddress, ShippingCity FROM Users WHERE AccountsId = @A AND Email = @E",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("E", email)).FirstOrDefault();
        }

        /// <summary>
        /// The order export settings of a language (payment types, shipping and fees items of the
        /// ERP), a customer of the shop known in the ERP, and one order of it downloaded from the
        /// shop: one line of that SKU, billed to that street (none when empty), paid through that
        /// processor (none when 0).
        /// </summary>
        public void Order(string language, int oxId, string email, string customer, string sku, string street = "Calle Mayor 1", int processor = 30)
        {
            var P = (Func<string, object, KeyValuePair<string, object>>)SchedulerTestContext.P;
            DataPlugTestContext.Execute("INSERT INTO SageMuranoExportOrdersSettings (AccountsId, Language, MapPaymentCheck, MapPaymentCC, MapPaymentMisc, MapPaymentWireTransfer, " +
                "MapPaymentPayPal, ItemShipping, ItemPaymentFees, ItemComment, MapCustomerCentralAccount, CreateInvoice, LocalSalesTransactionTypeID, CanarySalesTransactionTypeID, " +
                "CeutaAndMelillaTransactionTypeID, EUVATIncSalesTransactionTypeID, EUVATExcSalesTransactionTypeID, ExportSalesTransactionTypeID, Created, Modified) " +
                "VALUES (@A, @L, 1, 2, 3, 4, 5, 'PORTES', 'GASTOS', 'COMENT', 0, 0, 1, 1, 1, 1, 1, 1, '2026-03-01 10:00:00', '2026-03-01 10:00:00')", P("A", AccountId), P("L", language));
            DataPlugTestContext.Execute("INSERT INTO Users (AccountsId, ValnetiaID, Email, ExternalID, Created, Modified) VALUES (@A, @U, @E, @C, '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                P("A", AccountId), P("U", oxId + 100000), P("E", email), P("C", customer));
            DataPlugTestContext.Execute("INSERT INTO Orders (AccountsId, DocType, ValnetiaID, OrderDate, EMail, UserID, VATIncluded, PMProcessorCode, BillingLastName, BillingFirstName, " +
                "BillingAddressStreet, BillingZipCode, BillingCity, BillingCountryISOCode, Created, Modified) " +
                "VALUES (@A, 0, @V, '2026-03-01 10:00:00', @E, @U, 0, NULLIF(@Pm, 0), 'Garcia', 'Ana', NULLIF(@St, ''), '28013', 'Madrid', 'ES', '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                P("A", AccountId), P("V", oxId), P("E", email), P("U", oxId + 100000), P("St", street), P("Pm", processor));
            DataPlugTestContext.Execute("INSERT INTO OrdersDetail (AccountsId, DocType, ValnetiaID, ItemOxID, ItemSKU, ItemName, Quantity, NetPrice, Created, Modified) " +
                "VALUES (@A, 0, @V, 990001, @S, 'Silla', 2, 9.5, '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                P("A", AccountId), P("V", oxId), P("S", sku));
        }

        /// <summary>The scheduled order export (ExportOrdersTaskClient), with the orders not exported yet.</summary>
        public string[] ExportOrders(string language)
        {
            SignIn();
            IDataResult<ISageMuranoConnector> connector = SageMuranoConnectorHelper.GetConnector(InnerServicesHelper.DataSageMuranoSettings);
            using (var helper = new ExportOrdersHelper((Ox.SageMuranoConnector.SageMuranoConnector)connector.Data))
                return Texts(helper.ExportOrders(Misc.OrdersNotExportedCount(InnerServicesHelper.Identity, false, null), null, true, null, new List<IResult>(), language));
        }

        /// <summary>The order of that id, counted as the main window counts the orders to put online (0 or 1).</summary>
        public int CountedToPutOnline(int oxId)
        {
            using (var order = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ValnetiaID", oxId))
                return Misc.OrdersNotExportedCount(InnerServicesHelper.Identity, false, new IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere[] { order });
        }

        /// <summary>
        /// Export des commandes chosen in the connector's menu (the plug-in made from its component's
        /// declaration, as FormsOpenedBy does) and its wizard driven as a user drives it: Next, then
        /// Terminer on its results. The top-level windows of the wizard's title that the X server still
        /// holds once the command has returned (asked through a connection of its own), and the text
        /// its finish page shows above the results.
        /// </summary>
        public string[] WindowsLeftByTheExportWizard(out string summary)
        {
            SignIn();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
            Type component = typeof(GeneralSettingsForm).Assembly.GetType("Ox.SageMuranoConnector.UI.ShowDialogComponent");
            IOxPlugInServices services = OxPlugInHelper.PlugInServices;
            IOxPlugInInfo info = services.FactoryPlugInInfo.NewPlugInInfo(services, services.FactoryCommandId.NewCommandId(services, component.GUID, Guid.Empty, component));
            IOxPlugIn plugIn = info.NewInstancePlugIn();
            plugIn.Initialization(Ox.Sys.OxComponentModel.OxAppDomainManager.CurrentIdentity);
            string title = null, shown = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, args) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    var wizard = form == null ? null : form.Controls.OfType<global::DordeVel.UI.Wizard.OxWizard>().Single();
                    if (wizard == null || wizard.IsBusy) return;
                    title = form.Text;
                    if (wizard.SelectedPage == wizard.Pages[2])
                    {
                        timer.Stop();
                        shown = Field<Control>(Descendants(form).OfType<global::DordeVel.UI.ResultsUserControl>().Single(), "resultTextBox").Text;
                    }
                    wizard.Next();
                };
                timer.Start();
                plugIn.Processor.Processing(info.Actions.Single(a => a.CommandId.Id == new Guid("C55D788D-E999-4D7D-9723-4D11FFD0AE58")));
            }
            Assert.NotNull(title);
            IntPtr display = XOpenDisplay(IntPtr.Zero), root, parent, children, name;
            int count;
            var left = new List<string>();
            XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
            for (int i = 0; i < count; i++)
                if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) != 0 && Marshal.PtrToStringAnsi(name) == title)
                    left.Add(title);
            XCloseDisplay(display);
            summary = shown;
            return left.ToArray();
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>The domain's scheduler halted and disposed (the domain itself stays to the process's end).</summary>
        public void StopScheduler()
        {
            OxRuntimeScheduler.Enabled = false;
            OxRuntimeScheduler.CurrentSchedulerProvider.HaltTasks(HaltTaskReason.None);
            ((IDisposable)OxRuntimeScheduler.CurrentSchedulerProvider).Dispose();
        }

        /// <summary>What the stand-in of the ERP's process runner was asked to run.</summary>
        public string[] ProcessesRun()
        {
            lock (LogicControlOEM.OEM_EjecutaOEM.Executed)
                return LogicControlOEM.OEM_EjecutaOEM.Executed.ToArray();
        }
    }
}
