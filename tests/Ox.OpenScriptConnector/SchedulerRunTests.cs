using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DordeVel;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.Tests.DataPlugApplication;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Ox.Tests.WinApplicationServices;
using Valnetia.Framework.Script;
using Xunit;

namespace Ox.Tests.OpenScript
{
    /// <summary>
    /// The program run by its own Main (scheduler on) on an account holding "[SCHEDULER]" and
    /// "[TALEND]", with an order placed on the shop: the OpenScript plug-in loads through its
    /// handler into its own domain, whose scheduler runs the order download and the product upload
    /// as the account's settings say (OpenScriptSchedulerRunner). The shop keeps what it is sent in
    /// its data folder.
    /// </summary>
    public sealed class OpenScriptSchedulerStart : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "OxTests044Scheduler_" + Guid.NewGuid().ToString("N"));
        private readonly Process shop;
        public readonly Dictionary<string, string> Seen;
        public readonly string ShopProducts;

        public OpenScriptSchedulerStart()
        {
            int port;
            shop = ShopStandIn.Start(data, out port);
            using (var client = new WebClient())
            {
                client.UploadString("http://127.0.0.1:" + port + "/test/setModules", "<AccountModules><Modules><Module><Code>[SCHEDULER]</Code></Module><Module><Code>[TALEND]</Code></Module></Modules></AccountModules>");
                client.UploadString("http://127.0.0.1:" + port + "/test/placeOrder", "<Order><Date>" + DateTime.Now.ToString("s") + "</Date><UserEmail>buyer4451@example.com</UserEmail>"
                    + "<BillingLastName>Buyer</BillingLastName><OrderItems><Item><ItemSKU>SKU-4451</ItemSKU><Quantity>2</Quantity></Item></OrderItems></Order>");
            }
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The program's own configuration, which the plug-in's domain shares (its drivers among them).
            setup.ConfigurationFile = setup.ApplicationBase + "Ox.DataPlug.Application.exe.config";
            AppDomain domain = AppDomain.CreateDomain("DataPlugOpenScriptScheduler", null, setup);
            domain.SetData(TestAssemblyInit.NoStart, true);
            var runner = (OpenScriptSchedulerRunner)domain.CreateInstanceAndUnwrap(typeof(OpenScriptSchedulerRunner).Assembly.FullName, typeof(OpenScriptSchedulerRunner).FullName);
            Seen = runner.Run(port).Select(line => line.Split(new[] { '\t' }, 2)).ToDictionary(p => p[0], p => p[1]);
            ShopProducts = File.ReadAllText(Path.Combine(data, "products.xml"));
        }

        public void Dispose()
        {
            try { shop.Kill(); } catch (InvalidOperationException) { }
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    public class SchedulerRunTests : IClassFixture<OpenScriptSchedulerStart>
    {
        private readonly OpenScriptSchedulerStart start;

        public SchedulerRunTests(OpenScriptSchedulerStart start)
        {
            this.start = start;
        }

        private string Seen(string key)
        {
            string value;
            Assert.True(start.Seen.TryGetValue(key, out value), key + " not reached: " + string.Join(" | ", start.Seen.Select(p => p.Key + "=" + p.Value)));
            return value;
        }

        /// <summary>The order placed on the shop is in Données > Commandes after the scheduler's download.</summary>
        [Fact]
        public void SchedulerDownloadsTheShopsOrderIntoTheLocalDatabase()
        {
            Assert.Equal("200", Seen("run DownLoadOrdersTaskClient"));
            Assert.Equal("buyer4451@example.com (SKU-4451)", Seen("orders"));
        }

        /// <summary>
        /// The main window's counters follow the scheduler's runs by themselves (the jobs' view events in
        /// the plug-in's domain reach the window): the order downloaded waits to be exported, the
        /// product imported then uploaded no longer waits (failed before: nothing listened to the events).
        /// </summary>
        [Fact]
        public void MainWindowCountersFollowTheSchedulersRuns()
        {
            Assert.Equal("Produits à mettre à jour dans Valnetia: 0|Utilisateurs à mettre à jour: 0|Commandes à mettre en ligne: 1|Mise à jour des commandes non terminées: 0|Devis à mettre en ligne: 0", Seen("status bar"));
        }

        /// <summary>The product entered in the local database is on the shop after the scheduler's upload.</summary>
        [Fact]
        public void SchedulerUploadsTheLocalProductToTheShop()
        {
            Assert.Equal("200", Seen("run UploadingProductsTaskClient"));
            Assert.Equal("sent", Seen("product LAMP-4451"));
            Assert.Contains("<ItemSKU>LAMP-4451</ItemSKU>", start.ShopProducts);
            Assert.Contains("<Name>Lampe laiton</Name>", start.ShopProducts);
        }
    }

    public sealed class OpenScriptSchedulerRunner : MarshalByRefObject
    {
        private readonly List<string> seen = new List<string>();

        /// <summary>
        /// Program.Main with the shop's URL. At the welcome wizard (the local database made), the
        /// account's settings are written as Open Script > Paramètres généraux > Scheduler saves them:
        /// the scheduler on, the order download and the product upload active every day, every
        /// minute. The wizard keeps Excel/CSV; once the main window is made, a product is imported
        /// into the local database as Excel CSV > Import Produits imports it; when the scheduler has
        /// sent it (or two minutes and a half pass), the runs, the order list and the product are
        /// noted and the window is closed. Gives back what was seen, "name\tvalue" a line.
        /// </summary>
        public string[] Run(int shopPort)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            AssemblyUtils.Provider = new StartRunner.ProgramEntryAssemblyProvider();
            // The user's data folder of its own, the program's and the plug-in's domain both taking
            // the local database there, as on a first start.
            string home = Path.Combine(Path.GetTempPath(), "OxTests044SchedulerHome_" + Guid.NewGuid().ToString("N"));
            string previous = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            AppDomain.CurrentDomain.Load("ZalteRix");
            Action<Form> welcome = StartRunner.WelcomeWizardKeepingExcel();
            Stopwatch watch = Stopwatch.StartNew();
            bool settings = false, entered = false, done = false;
            Stopwatch uploaded = null;
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    var main = OxApplication.CurrentApplication.ContextApplication == null ? null : OxApplication.CurrentApplication.ContextApplication.MainForm as Main;
                    if (dialog is WelcomeWizardForm)
                    {
                        if (!settings) SchedulerSettings();
                        settings = true;
                        welcome(dialog);
                    }
                    else if (dialog != null)
                    {
                        Note("dialog", dialog.Text);
                        dialog.Close();
                    }
                    else if (!entered && main != null)
                    {
                        entered = true;
                        string csv = Path.Combine(home, "produits4451.csv");
                        File.WriteAllText(csv, "ItemSKU;Name;QtyInStock\r\nLAMP-4451;Lampe laiton;5\r\n");
                        new Ox.ExcelConnector.Helpers.ImportProductHelper().Import(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportFormat", "Products.oximport"), csv, null);
                    }
                    else if (entered && !done && uploaded == null && Uploaded())
                        uploaded = Stopwatch.StartNew();
                    // The window's refresh, raised as the upload ends, reaches it on its own thread: a few seconds for it.
                    else if (entered && !done && (uploaded != null && uploaded.ElapsedMilliseconds > 3000 || watch.ElapsedMilliseconds > 150000))
                    {
                        done = true;
                        Note("status bar", string.Join("|", main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text)));
                        foreach (object[] run in SchedulerTestContext.Rows("SELECT TaskName, MAX(StatusCode) FROM SchedulerTaskHistory WHERE EndDate IS NOT NULL GROUP BY TaskName"))
                            Note("run " + run[0], run[1]);
                        Note("orders", Orders());
                        Note("product LAMP-4451", Sent() ? "sent" : "not sent");
                        main.Close();
                    }
                    else if (watch.ElapsedMilliseconds > 200000)
                        Application.ExitThread();
                };
                timer.Start();
                try
                {
                    typeof(FilesResources).Assembly.GetType("Ox.DataPlug.Application.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                        .Invoke(null, new object[] { new[] { "URL=http://127.0.0.1:" + shopPort + "/shop" } });
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", previous);
                    try { Directory.Delete(home, true); } catch (IOException) { }
                }
            }
            return seen.ToArray();
        }

        /// <summary>The settings of the account the wizard makes (the first, 1): its scripts' settings file and its two tasks' settings.</summary>
        private static void SchedulerSettings()
        {
            new ScriptsSettings(1) { ActiveScheduler = true }.Save();
            foreach (var task in new[] { new { Name = "DownLoadOrdersTaskClient", Id = 1 }, new { Name = "UploadingProductsTaskClient", Id = 7 } })
                DataPlugTestContext.Execute("INSERT INTO TasksSettings (AccountsID, TaskID, InstanceID, TaskName, Priority, ScheduleTaskType, SchedulerNumber, Interval, Active, IsEnabledSunday, IsEnabledMonday, "
                    + "IsEnabledTuesday, IsEnabledWednesday, IsEnabledThursday, IsEnabledFriday, IsEnabledSaturday, FromTime, ToTime, AdvancedMode, AppId) "
                    + "VALUES (1, @ID, 0, @Name, @ID, 1, 0, 60, 1, 1, 1, 1, 1, 1, 1, 1, '2010-01-01 00:00:00', '2010-01-01 23:59:59', 0, 'YOUR_APP_ID')",
                    SchedulerTestContext.P("ID", task.Id), SchedulerTestContext.P("Name", task.Name));
        }

        private static bool Sent()
        {
            return SchedulerTestContext.Rows("SELECT SentToValnetia FROM Products WHERE ItemSKU = 'LAMP-4451' AND SentToValnetia IS NOT NULL").Count > 0;
        }

        /// <summary>The product sent, and the run that sent it ended (its history written after).</summary>
        private static bool Uploaded()
        {
            return Sent() && SchedulerTestContext.Rows("SELECT ID FROM SchedulerTaskHistory WHERE TaskName = 'UploadingProductsTaskClient' AND EndDate IS NOT NULL "
                + "AND EndDate >= (SELECT SentToValnetia FROM Products WHERE ItemSKU = 'LAMP-4451')").Count > 0;
        }

        /// <summary>Données > Commandes as it opens, its first row clicked: each order's e-mail, with the first's lines.</summary>
        private static string Orders()
        {
            using (var list = new OrderListForm(true, false))
            {
                list.Show();
                Application.DoEvents();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)list.Controls.Find("orderDataGridView", true).Single()).MainView;
                view.FocusedRowHandle = 0;
                Application.DoEvents();
                return string.Join(" ", Column(list, "orderDataGridView", "EMail")) + " (" + string.Join(" ", Column(list, "orderDetailDataGridView", "ItemSKU")) + ")";
            }
        }

        private static IEnumerable<object> Column(Form list, string grid, string column)
        {
            var rows = (BindingSource)((DevExpress.XtraGrid.GridControl)list.Controls.Find(grid, true).Single()).DataSource;
            return rows.Cast<System.Data.DataRowView>().Select(row => row[column]);
        }

        private void Note(string name, object value)
        {
            seen.Add(name + "\t" + Convert.ToString(value).Replace("\t", " "));
        }
    }
}
