using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DordeVel;
using DordeVel.UI;
using DordeVel.UI.Wizard;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.UI;
using Ox.DataPlug.Application.UserControls;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    /// <summary>
    /// The program's start on the shop stand-in, in a domain of its own whose entry assembly is the
    /// program's exe: the first start makes the local database and signs in through the welcome
    /// wizard; a later start signs in with the token the wizard saved.
    /// </summary>
    public class StartTests : IDisposable
    {
        private readonly ShopStandIn shop = new ShopStandIn();
        private readonly StartRunner runner;

        public StartTests()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugStart", null, AppDomain.CurrentDomain.SetupInformation);
            runner = (StartRunner)domain.CreateInstanceAndUnwrap(typeof(StartRunner).Assembly.FullName, typeof(StartRunner).FullName);
        }

        public void Dispose() { shop.Dispose(); }

        [Fact]
        public void FirstStartMakesTheDatabaseAndTheWizardSignsInAndCreatesTheAccount()
        {
            Assert.Equal("OK 1 shop.valnetia.com token", runner.FirstStart(shop.Port));
        }

        /// <summary>Cancel on the first start's welcome wizard, on its first page: the start ends (InitAccount's Cancel) with no account kept.</summary>
        [Fact]
        public void CancelOnTheFirstStartsWelcomeWizardEndsItWithNoAccount()
        {
            Assert.Equal("Cancel 0", runner.FirstStart(shop.Port, true));
        }

        [Fact]
        public void LaterStartSignsInWithTheSavedToken_AndAWrongPasswordIsRefused()
        {
            runner.FirstStart(shop.Port);
            Assert.Equal("OK no window", runner.LaterStart());
            Assert.Equal(SR.WrongPassword, runner.SignInWithPassword("secret", "wrong"));
        }

        [Fact]
        public void AccountsMenuSignsInToTheAccountPickedInTheList()
        {
            runner.FirstStart(shop.Port);
            using (var client = new System.Net.WebClient())
                client.UploadString("http://127.0.0.1:" + shop.Port + "/test/newAccount", "");
            Assert.Equal("shop2.valnetia.com -> shop.valnetia.com, identity 1, title - shop, columns ID Name Token", runner.SwitchAccount());
        }

        [Fact]
        public void OrderPlacedOnTheShopIsDownloadedByTheWizardAndListedWithItsCustomer()
        {
            runner.FirstStart(shop.Port);
            using (var client = new System.Net.WebClient())
                client.UploadString("http://127.0.0.1:" + shop.Port + "/test/placeOrder", "<Order><Date>" + DateTime.Now.ToString("s") + "</Date><UserEmail>buyer3950.example.com</UserEmail>"
                    + "<BillingLastName>Buyer</BillingLastName><OrderItems><Item><ItemSKU>SKU-3950</ItemSKU><Quantity>2</Quantity></Item></OrderItems></Order>");
            Assert.Equal("Downloaded orders: 1/1, Sales order 1: the e-mail address buyer3950.example.com is not valid., copy button | buyer3950.example.com (SKU-3950) | Buyer",
                runner.DownloadOrders());
        }

        [Fact]
        public void ProductPictureInTheDataFolderIsReadAsTheProductScreenReadsIt()
        {
            runner.FirstStart(shop.Port);
            Assert.Equal("640", runner.ProductPicture());
        }
    }

    public sealed class StartRunner : MarshalByRefObject
    {
        /// <summary>
        /// The data folder named with '\' as the program names it (DataHelper.cst_DataPlugRootDirBdd),
        /// a product's picture there, read as the product screen reads it: by the name
        /// ImageFromProduct gives, through GDI+.
        /// </summary>
        public string ProductPicture()
        {
            DataHelper.SetDataBasePath(DataPlugTestContext.Root + "DATA\\");
            using (var gallery = new Ox.WinApplicationServices.Services.ImageGalleryApplicationService())
            {
                string file = gallery.ImageFromProduct(InnerServicesHelper.Identity, "picture3951.jpg");
                using (var bitmap = new System.Drawing.Bitmap(640, 480))
                using (var stream = new System.IO.MemoryStream())
                {
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    System.IO.File.WriteAllBytes(file, stream.ToArray());
                }
                using (System.Drawing.Image picture = System.Drawing.Image.FromFile(file))
                    return picture.Width.ToString();
            }
        }

        /// <summary>
        /// Technique > Récuperation des commandes: the wizard driven as a user does (Next, Next);
        /// then, the download ended, Données > Commandes and Utilisateurs: what the last page shows
        /// (its text, its result list, its copy button), the email of each row of the order list
        /// with the lines of the first, and the name of each row of the customer list.
        /// </summary>
        public string DownloadOrders()
        {
            var posted = new Ox.Tests.DordeVel.WizardTests.QueueContext();
            System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(posted);
            string shown;
            try
            {
                using (var form = new DownloadingOrdersWizard())
                {
                    form.Show();
                    OxWizard wizard = (OxWizard)form.Controls.Find("orderWizardCtrl", true).Single();
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    while (wizard.SelectedPage != wizard.Pages[wizard.Pages.Count - 1] && watch.ElapsedMilliseconds < 30000)
                    {
                        if (!wizard.IsBusy) wizard.Next();
                        posted.RunPosted();
                        Application.DoEvents();
                    }
                    shown = form.Controls.Find("resultsLabel", true).Single().Text.Split('\r')[0];
                    // Each result of the list, "(cut)" where its column is narrower than its text.
                    var results = (DataGridView)form.Controls.Find("resultDataGridView", true).Single();
                    foreach (DataGridViewRow row in results.Rows)
                    {
                        DataGridViewCell cell = row.Cells["errorDetailsDataGridViewTextBoxColumn"];
                        shown += ", " + cell.Value + (TextRenderer.MeasureText((string)cell.Value, results.Font).Width <= cell.OwningColumn.Width ? "" : " (cut)");
                    }
                    shown += form.Controls.Find("copyToClipBoardButton", true).Single().Visible ? ", copy button" : "";
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            }
            return shown + " | " + ListRows(new OrderListForm(true, false), "orderDataGridView", "EMail", "orderDetailDataGridView", "ItemSKU")
                + " | " + ListRows(new CustomerListForm(true), "userDataGridView", "LastName");
        }

        /// <summary>The list opened as its menu opens it, its first row clicked: that column of each row, and of the rows of the detail grid.</summary>
        private static string ListRows(Form list, string grid, string column, string detailGrid = null, string detailColumn = null)
        {
            using (list)
            {
                list.Show();
                Application.DoEvents();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)list.Controls.Find(grid, true).Single()).MainView;
                view.FocusedRowHandle = 0;
                Application.DoEvents();
                string shown = string.Join(" ", Column(list, grid, column));
                return detailGrid == null ? shown : shown + " (" + string.Join(" ", Column(list, detailGrid, detailColumn)) + ")";
            }
        }

        private static IEnumerable<object> Column(Form list, string grid, string column)
        {
            var rows = (BindingSource)((DevExpress.XtraGrid.GridControl)list.Controls.Find(grid, true).Single()).DataSource;
            return rows.Cast<System.Data.DataRowView>().Select(row => row[column]);
        }

        /// <summary>
        /// As Program's first start: the embedded database copied and upgraded, then InitAccount
        /// with no account, whose welcome wizard is driven as a user does: Next opens the shop's
        /// sign-in page, Next takes the token, Next shows the Excel/ERP choice, Finish keeps Excel;
        /// or Cancel pressed on its first page (the count of accounts after it).
        /// </summary>
        public string FirstStart(int shopPort, bool cancel = false)
        {
            AssemblyUtils.Provider = new ProgramEntryAssemblyProvider();
            // The application's context with its settings read (its start's first step).
            var application = new OxContextApplication(ConfigurationUtils.DefautConfigManager, new string[0]);
            typeof(OxApplication).GetProperty("ContextApplication").SetValue(OxApplication.CurrentApplication, application);
            application.BeginInit();
            AppDomain.CurrentDomain.Load("ZalteRix");
            DataPlugTestContext.InitConfig();
            IOxAppDomainContext context = OxAppDomainManager.CurrentAppDomainContext;
            ((IOxSetServiceProvider)context.GetServiceProvider()).SetService(new _OxVersXService(), context.IdentityAppDomain);
            ContextUrl.SetArgsContext = new[] { "NOSCHEDULER", "URL=http://127.0.0.1:" + shopPort + "/shop" };

            using (IDataResult<bool> copy = DataHelper.CopyBDD(FilesResources.MiroVanPlug, DataHelper.GetDataBasePathFile()))
                if (!copy.Data) return copy.ErrorDetails;
            IResult upgrade = DataHelper.MajDataBase();
            if (!upgrade.IsOk) return upgrade.ErrorDetails;

            IResult result = WithOpenForms(() => InnerServicesHelper.InitAccount(InnerServicesHelper.CountAccountData(), false, string.Empty),
                cancel ? (Action<Form>)PressCancel : WelcomeWizardKeepingExcel());
            if (cancel) return (result.IsOk ? "OK " : result.ErrorDetails + " ") + InnerServicesHelper.CountAccountData();
            return (result.IsOk ? "OK " : result.ErrorDetails + " ") + InnerServicesHelper.CountAccountData() + " "
                + InnerServicesHelper.DataAccount.Name + (STRUtils.IsNullOrEmpty(InnerServicesHelper.DataAccount.Token) ? "" : " token");
        }

        /// <summary>
        /// After the first start, a second account made with the account list's New (the welcome
        /// wizard driven as in FirstStart) is the one signed in. The application's init then ends,
        /// opening the main window, whose Accounts menu opens the list: the first account picked
        /// and OK signs in to it again. The list shows no password.
        /// </summary>
        public string SwitchAccount()
        {
            string columns = null;
            using (var list = new AccountListForm(true))
                WithOpenForms(() => { list.newButton_Click(list, EventArgs.Empty); return null; }, WelcomeWizardKeepingExcel());
            string before = InnerServicesHelper.DataAccount.Name;
            OxApplication.CurrentApplication.ContextApplication.EndInit();
            Form main = OxApplication.CurrentApplication.ContextApplication.MainForm;
            main.Show();
            WithOpenForms(() => { ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick(); return null; }, form =>
            {
                columns = string.Join(" ", ((DataGridView)form.Controls.Find("AccountDataGridView", true).Single()).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName));
                ((AccountUserControl)form.Controls.Find("accountUserControl", true).Single()).SelectAccount(1);
                ((IButtonControl)form.Controls.Find("oKButton", true).Single()).PerformClick();
            });
            using (main)
                return before + " -> " + InnerServicesHelper.DataAccount.Name + ", identity " + InnerServicesHelper.Identity.AccountId
                    + ", title" + main.Text.Substring(OxForm.TitleApplication.Length) + ", columns " + columns;
        }

        /// <summary>InitAccount with the one saved account: no window opens.</summary>
        public string LaterStart()
        {
            string opened = "no window";
            IResult result = WithOpenForms(() => InnerServicesHelper.InitAccount(InnerServicesHelper.CountAccountData(), false, string.Empty),
                form => { opened = form.Name; form.Close(); });
            return (result.IsOk ? "OK " : result.ErrorDetails + " ") + opened;
        }

        /// <summary>The account protected by password: the sign-in asks it and takes typed.</summary>
        public string SignInWithPassword(string password, string typed)
        {
            InnerServicesHelper.DataAccount.Password = password;
            InnerServicesHelper.SaveAccountData(true, false);
            IResult result = WithOpenForms(() => InnerServicesHelper.TokenIsValid(null), form =>
            {
                form.Controls.Find("passwordTextBox", true).Single().Text = typed;
                ((IButtonControl)form.Controls.Find("okButton", true).Single()).PerformClick();
            });
            return result.IsOk ? "OK" : result.ErrorDetails;
        }

        /// <summary>Next opens the shop's sign-in page, Next takes the token, Next shows the Excel/ERP choice, Finish keeps Excel.</summary>
        internal static Action<Form> WelcomeWizardKeepingExcel()
        {
            int step = 0;
            return form =>
            {
                OxWizard wizard = (OxWizard)form.Controls.Find("WelcomeWizard", true).Single();
                if (step++ < 3) wizard.Next();
                else wizard.buttonCancel.PerformClick();
            };
        }

        /// <summary>The welcome wizard's Cancel pressed.</summary>
        internal static void PressCancel(Form form)
        {
            ((OxWizard)form.Controls.Find("WelcomeWizard", true).Single()).buttonCancel.PerformClick();
        }

        /// <summary>Runs start, acting on each window it opens (a dialog, from its own loop).</summary>
        private static IResult WithOpenForms(Func<IResult> start, Action<Form> act)
        {
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f is WelcomeWizardForm || f is PasswordForm || f is AccountListForm));
                    if (form != null) act(form);
                };
                timer.Start();
                return start();
            }
        }

        internal sealed class ProgramEntryAssemblyProvider : AbstractAssemblyProvider
        {
            public override Assembly Load(string assemblyName) { return Assembly.Load(assemblyName); }
            public override Assembly Load(AssemblyName assemblyName) { return Assembly.Load(assemblyName); }
            public override AssemblyName GetAssemblyName(string assemblyName) { return new AssemblyName(assemblyName); }
            public override Assembly GetEntryAssembly() { return typeof(FilesResources).Assembly; }
            public override Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }
        }
    }
}
