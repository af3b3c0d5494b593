using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DordeVel;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Resources;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Misc = Ox.WinCRUDServices.Helpers.Misc;
using ExcelSR = Ox.ExcelConnector.Resources.SR;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    /// <summary>
    /// The program run by its own Main, as a user starts it, on an account whose module list holds
    /// "[EXCEL]": the welcome wizard keeps Excel/CSV, the main window opens, its handlers load the
    /// connectors and ConnectorManager builds the connector menus; then the Excel/CSV entries run
    /// their jobs, each read back as the screens show it, and the window is closed.
    /// </summary>
    public sealed class ExcelJobs : IDisposable
    {
        private readonly ShopStandIn shop = new ShopStandIn();
        public readonly Dictionary<string, string> Seen;

        public ExcelJobs()
        {
            using (var client = new WebClient())
                client.UploadString("http://127.0.0.1:" + shop.Port + "/test/setModules", "<AccountModules><Modules><Module><Code>[EXCEL]</Code></Module></Modules></AccountModules>");
            AppDomain domain = AppDomain.CreateDomain("DataPlugExcel", null, AppDomain.CurrentDomain.SetupInformation);
            // The program's start installs the configuration and starts the class registry itself.
            domain.SetData(TestAssemblyInit.NoStart, true);
            var runner = (ExcelJobsRunner)domain.CreateInstanceAndUnwrap(typeof(ExcelJobsRunner).Assembly.FullName, typeof(ExcelJobsRunner).FullName);
            Seen = runner.Run(shop.Port, false).Select(line => line.Split(new[] { '\t' }, 2)).ToDictionary(p => p[0], p => p[1]);
        }

        public void Dispose() { shop.Dispose(); }
    }

    /// <summary>
    /// Program.Main, where the main window's creation fails as the start's error (the handlers of
    /// its handle, as ConnectorManager's failed): the program's error handler, raised on a pool
    /// thread (AsyncOnError), shows the error's own message from the UI thread, so the start does
    /// not hang with the splash.
    /// </summary>
    public class StartErrorTests
    {
        [Fact]
        public void AnErrorDuringTheStartReachesTheUserWithItsMessage()
        {
            using (var shop = new ShopStandIn())
            {
                AppDomain domain = AppDomain.CreateDomain("DataPlugStartError", null, AppDomain.CurrentDomain.SetupInformation);
                domain.SetData(TestAssemblyInit.NoStart, true);
                var runner = (ExcelJobsRunner)domain.CreateInstanceAndUnwrap(typeof(ExcelJobsRunner).Assembly.FullName, typeof(ExcelJobsRunner).FullName);
                string[] seen = runner.Run(shop.Port, true);
                string detail = seen.First(line => line.StartsWith("error detail\t")).Substring(13);
                Assert.Contains("start dialog\tMain window failed\r\n" + detail + " (UI thread)", seen);
            }
        }
    }

    public class ExcelJobsTests : IClassFixture<ExcelJobs>
    {
        private readonly Dictionary<string, string> seen;

        public ExcelJobsTests(ExcelJobs jobs)
        {
            seen = jobs.Seen;
        }

        private string Seen(string key)
        {
            string value;
            Assert.True(seen.TryGetValue(key, out value), key + " not reached: " + string.Join(" | ", seen.Where(p => !p.Key.EndsWith(" file")).Select(p => p.Key + "=" + p.Value)));
            return value;
        }

        [Fact]
        public void TheStartBringsUpTheMainWindowWithItsExcelCsvMenu()
        {
            Assert.Equal("True", Seen("excel menu"));
        }

        [Fact]
        public void ProductsOfACsvAndOfAWorkbookAreImported_ListedInArticlesAndCounted()
        {
            Assert.Equal("ProductsImported", Seen("products csv"));
            Assert.Equal("ProductsImported", Seen("products xlsx"));
            Assert.Equal("SKU-3981 Lampe|SKU-3982 Chaise|SKU-3983 Vase", Seen("articles"));
            Assert.EndsWith(": 3", Seen("products counter"));
        }

        [Fact]
        public void UsersOfACsvAndOfAWorkbookAreImported_ListedInUtilisateursAndCounted()
        {
            Assert.Equal("UsersImported", Seen("users csv"));
            Assert.Equal("UsersImported", Seen("users xlsx"));
            Assert.Equal("anne3984@example.com Martin|paul3985@example.com Durand", Seen("utilisateurs"));
            Assert.EndsWith(": 2", Seen("users counter"));
        }

        [Fact]
        public void OrdersDownloadedFromTheShopAreExportedToTheFile()
        {
            Assert.StartsWith("Downloaded orders: 1/1", Seen("orders download"));
            Assert.Equal("OrdersExported", Seen("orders export"));
            Assert.Contains("SKU-3986", Seen("orders file"));
            Assert.Contains("buyer3986@example.com", Seen("orders file"));
            Assert.EndsWith(": 0", Seen("orders counter"));
        }

        [Fact]
        public void QuotationsExport_WithNoneDownloaded_SaysSo()
        {
            Assert.Equal("NoQuotationsExported", Seen("quotations export"));
            Assert.EndsWith(": 0", Seen("quotations counter"));
        }

        [Fact]
        public void AFileWithABadRowAndAFileWithNoSavedFormatAreRefusedWithTheirMessages()
        {
            Assert.Contains("'QtyInStock'", Seen("bad row"));
            Assert.Contains("'beaucoup'", Seen("bad row"));
            Assert.Equal("NoColumnsMapped", Seen("no format"));
            Assert.DoesNotContain("SKU-3988", Seen("articles after"));
            Assert.DoesNotContain("SKU-3989", Seen("articles after"));
        }
    }

    public sealed class ExcelJobsRunner : MarshalByRefObject
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "OxTests039Excel_" + Guid.NewGuid().ToString("N"));
        private readonly List<string> seen = new List<string>();
        private Main main;
        private int shopPort;

        /// <summary>
        /// Program.Main with the shop's URL; the welcome wizard keeps Excel/CSV; once the main
        /// window shows, the jobs run from its menus, then it is closed. Every other dialog of the
        /// start is noted and closed. Gives back what was seen, "name\tvalue" a line.
        /// </summary>
        public string[] Run(int shopPort, bool failAtStart)
        {
            this.shopPort = shopPort;
            // As LANG=fr_FR.UTF-8 gives it (README): the program refuses the invariant culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            AssemblyUtils.Provider = new StartRunner.ProgramEntryAssemblyProvider();
            // The local database in the tests' folder.
            DataPlugTestContext.InitConfig();
            // The local database's driver, which the exe's own configuration loads (modulesplugin).
            AppDomain.CurrentDomain.Load("ZalteRix");
            Directory.CreateDirectory(dir);
            Action<Form> welcome = StartRunner.WelcomeWizardKeepingExcel();
            Stopwatch watch = Stopwatch.StartNew();
            bool done = false;
            if (failAtStart)
                OxApplication.CurrentApplication.CreateMainForm += (s, e) =>
                    OxApplication.CurrentApplication.ContextApplication.MainForm.HandleCreated += (f, a) => { throw new InvalidOperationException("Main window failed"); };
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    Form shown = OxApplication.CurrentApplication == null || OxApplication.CurrentApplication.ContextApplication == null ? null : OxApplication.CurrentApplication.ContextApplication.MainForm;
                    if (dialog is WelcomeWizardForm)
                        welcome(dialog);
                    else if (dialog != null)
                    {
                        Note("start dialog", (Field(dialog, "msgbox_text") ?? dialog.Text) + (dialog.InvokeRequired ? " (another thread)" : " (UI thread)"));
                        dialog.Close();
                        // The text the program's error dialog adds to the error's message.
                        Note("error detail", typeof(OxApplication).Assembly.GetType("DordeVel.Resources.SR").GetProperty("ThreadException_ErrorDetail", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
                        done = failAtStart;
                    }
                    else if ((done && failAtStart) || watch.ElapsedMilliseconds > 120000)
                        // The start's error told (or the start stuck), its loop is ended, outside the dialog's own.
                        Application.ExitThread();
                    else if (!done && shown != null && shown.Visible && (Excel(shown).Available || watch.ElapsedMilliseconds > 60000))
                    {
                        done = true;
                        timer.Stop();
                        main = (Main)shown;
                        Note("excel menu", Excel(shown).Available);
                        if (Excel(shown).Available) Jobs();
                        timer.Start();
                        main.Close();
                    }
                };
                timer.Start();
                typeof(FilesResources).Assembly.GetType("Ox.DataPlug.Application.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new[] { "NOSCHEDULER", "URL=http://127.0.0.1:" + shopPort + "/shop" } });
            }
            return seen.ToArray();
        }

        private void Note(string name, object value)
        {
            seen.Add(name + "\t" + Convert.ToString(value).Replace("\t", " "));
        }

        private static ToolStripMenuItem Excel(Form main)
        {
            return (ToolStripMenuItem)((Main)main).ConnectorsToolStripMenuItem.DropDownItems[0];
        }

        /// <summary>The jobs, as a user runs them from the main window; a job that fails is noted and the next runs.</summary>
        private void Jobs()
        {
            foreach (Action job in new Action[] { ProductsJob, UsersJob, OrdersJob, QuotationsJob, RefusalsJob })
                try { job(); }
                catch (Exception error) { Note("error " + job.Method.Name, error); }
        }

        private const int productsImport = 0, usersImport = 1, ordersExport = 2, quotationsExport = 3, articles = 0, utilisateurs = 2;

        private void ProductsJob()
        {
            Note("products csv", Named(Run(productsImport, Csv("products3981", "ItemSKU;Name;QtyInStock", "SKU-3981;Lampe;5", "SKU-3982;Chaise;12"))));
            Note("products xlsx", Named(Run(productsImport, Workbook("products3983", "ItemSKU;Name;QtyInStock", "SKU-3983;Vase;7"))));
            Note("articles", List(articles, "productDataGridView", "ItemSKU", "Name"));
            Note("products counter", Counter(0));
        }

        private void UsersJob()
        {
            Note("users csv", Named(Run(usersImport, Csv("users3984", "Email;FirstName;LastName", "anne3984@example.com;Anne;Martin"))));
            Note("users xlsx", Named(Run(usersImport, Workbook("users3985", "Email;FirstName;LastName", "paul3985@example.com;Paul;Durand"))));
            Note("utilisateurs", List(utilisateurs, "userDataGridView", "Email", "LastName"));
            Note("users counter", Counter(1));
        }

        private void OrdersJob()
        {
            // An order placed on the shop, downloaded by Technique > Récuperation des commandes.
            Post("placeOrder", "<Order><Date>" + DateTime.Now.ToString("s") + "</Date><UserEmail>buyer3986@example.com</UserEmail>"
                + "<BillingLastName>Buyer</BillingLastName><OrderItems><Item><ItemSKU>SKU-3986</ItemSKU><Quantity>2</Quantity></Item></OrderItems></Order>");
            Note("orders download", new StartRunner().DownloadOrders());
            Note("orders export", Named(Run(ordersExport, FilePath("orders3986.csv"))));
            Note("orders file", File.ReadAllText(FilePath("orders3986.csv")));
            Note("orders counter", Counter(2));
        }

        private void QuotationsJob()
        {
            // Quotations reach the local database only through OpenScript's scheduled download (Ox.OpenScriptConnector),
            // in the plug-in's own domain: none is there to export.
            Note("quotations export", Named(Run(quotationsExport, FilePath("quotations3987.csv"))));
            Note("quotations counter", Counter(4));
        }

        private void RefusalsJob()
        {
            Note("bad row", Run(productsImport, Csv("products3988", "ItemSKU;Name;QtyInStock", "SKU-3988;Bureau;beaucoup")));
            string noFormat = Csv("products3989", "ItemSKU;Name;QtyInStock", "SKU-3989;Tabouret;3");
            File.Delete(Misc.FormatProductImportSchemaFileName("products3989"));
            Note("no format", Named(Run(productsImport, noFormat)));
            Note("articles after", List(articles, "productDataGridView", "ItemSKU", "Name"));
        }

        /// <summary>The name of the program's own text that the message is (count aside), else the message.</summary>
        private static string Named(string message)
        {
            foreach (var text in new Dictionary<string, string> { { "ProductsImported", ExcelSR.ProductsImported }, { "UsersImported", ExcelSR.UsersImported },
                { "OrdersExported", ExcelSR.OrdersExported }, { "NoQuotationsExported", ExcelSR.NoQuotationsExported }, { "NoColumnsMapped", SR.NoColumnsMapped } })
                if (message != null && STRUtils.Format(text.Value, 1, 1) == System.Text.RegularExpressions.Regex.Replace(message, "[0-9]+", "1"))
                    return text.Key;
            return message;
        }

        private void Post(string call, string xml)
        {
            using (var client = new WebClient())
                client.UploadString("http://127.0.0.1:" + shopPort + "/test/" + call, xml);
        }

        private string FilePath(string name) { return Path.Combine(dir, name); }

        /// <summary>A CSV file (fields split by ';'), with the import format saved under its name as README tells.</summary>
        private string Csv(string name, params string[] lines)
        {
            File.WriteAllText(FilePath(name + ".csv"), string.Join("\r\n", lines) + "\r\n", Encoding.Default);
            return WithFormat(FilePath(name + ".csv"), lines[0]);
        }

        /// <summary>An .xlsx workbook of one sheet, the first row the column names, with its import format.</summary>
        private string Workbook(string name, params string[] lines)
        {
            var table = new System.Data.DataTable();
            foreach (string column in lines[0].Split(';'))
                table.Columns.Add(column);
            foreach (string line in lines.Skip(1))
                table.Rows.Add(line.Split(';'));
            using (var book = new SmartXLS.WorkBook())
            using (var stream = File.Create(FilePath(name + ".xlsx")))
            {
                book.ImportDataTable(table, true, 0, 0, lines.Length, table.Columns.Count);
                book.writeXLSX(stream);
            }
            return WithFormat(FilePath(name + ".xlsx"), lines[0]);
        }

        /// <summary>The program's import format of that kind copied under the file's name.</summary>
        private static string WithFormat(string file, string header)
        {
            bool users = header.StartsWith("Email");
            string name = Path.GetFileNameWithoutExtension(file);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportFormat", users ? "Users.oximport" : "Products.oximport"),
                users ? Misc.FormatUserImportSchemaFileName(name) : Misc.FormatProductImportSchemaFileName(name), true);
            return file;
        }

        /// <summary>
        /// Connecteurs > Excel/CSV > the entry: the file named in the file dialog as a user types
        /// it, then Open or Save; gives back the message that ends the job.
        /// </summary>
        private string Run(int entry, string fileName)
        {
            string message = null;
            WithDialogs(() => Excel(main).DropDownItems[entry].PerformClick(), form =>
            {
                var dialog = Field(form, "owner") as FileDialog;
                if (dialog != null)
                {
                    ((ComboBox)Field(dialog, "fileNameComboBox")).Text = fileName;
                    ((Button)Field(dialog, "openSaveButton")).PerformClick();
                }
                else
                {
                    message = (string)Field(form, "msgbox_text");
                    form.Close();
                }
            });
            return message;
        }

        /// <summary>Données > the list: each row's values of the two columns, as the list holds them.</summary>
        private string List(int entry, string grid, string column, string other)
        {
            string rows = null;
            WithDialogs(() => ((ToolStripMenuItem)main.MainMenuStrip.Items[1]).DropDownItems[entry].PerformClick(), form =>
            {
                var source = (BindingSource)((DevExpress.XtraGrid.GridControl)form.Controls.Find(grid, true).Single()).DataSource;
                rows = string.Join("|", source.Cast<System.Data.DataRowView>().Select(row => row[column] + " " + row[other]).OrderBy(r => r));
                form.Close();
            });
            return rows;
        }

        /// <summary>The main window's counter at that place in its status bar, as shown.</summary>
        private string Counter(int index)
        {
            return main.Controls.OfType<StatusStrip>().Single().Items[index].Text;
        }

        private static object Field(object instance, string name)
        {
            for (Type t = instance.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Private);
                if (field != null) return field.GetValue(instance);
            }
            return null;
        }

        /// <summary>Runs start, acting on each dialog it opens, from the dialog's own loop.</summary>
        private static void WithDialogs(Action start, Action<Form> act)
        {
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form != null) act(form);
                };
                timer.Start();
                start();
            }
        }
    }
}
