using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DordeVel;
using DordeVel.UI.Wizard;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.DataPlug.Application.Forms;
using Ox.ProxyApplicationServices.Configuration;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.Network;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Tests.CRUDServices;
using Ox.Tests.OxServicesData;
using Ox.Tests.WinApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    /// <summary>
    /// The program's screens in a domain of their own whose context is the program's OxApplication
    /// (the lists ask it for the main window), on the local database that the tests' domain made.
    /// </summary>
    public sealed class ScreensDomain : MarshalByRefObject
    {
        private sealed class QueueContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
            public override void Post(SendOrPostCallback d, object state) { queue.Enqueue(() => d(state)); }
            public void RunPosted() { Action a; while (queue.TryDequeue(out a)) a(); }
        }

        private string token;

        public static ScreensDomain NewDomain(string name, int shopPort)
        {
            AppDomain domain = AppDomain.CreateDomain(name, null, AppDomain.CurrentDomain.SetupInformation);
            var screens = (ScreensDomain)domain.CreateInstanceAndUnwrap(typeof(ScreensDomain).Assembly.FullName, typeof(ScreensDomain).FullName);
            screens.Start(DataPlugTestContext.ConfigFile, DataPlugTestContext.DataDir, shopPort);
            return screens;
        }

        private void Start(string configFile, string dataDir, int shopPort)
        {
            if (Assembly.GetEntryAssembly() == null)
                AssemblyUtils.Provider = new Ox.Tests.OxSys.TestEntryAssemblyProvider();
            Ox.Tests.Sys.SysTestContext.Init();
            OxApplication app = OxApplication.CurrentApplication;
            typeof(OxApplication).GetProperty("ContextApplication").SetValue(app, new OxContextApplication(ConfigurationUtils.ActifConfigManager, new string[0]));
            AppDomain.CurrentDomain.Load("ZalteRix");
            DataHelper.LoadConfigFromFile(configFile);
            DataHelper.SetDataBasePath(dataDir);
            Ox.Sys.OxSecurity.OxWSInformations.SetAppId(new KeyValuePair<string, string>("Ox.Tests", "OXTESTS"));
            ContextUrl.SetArgsContext = new[] { "NOSCHEDULER", "URL=http://127.0.0.1:" + shopPort + "/shop" };
            using (var service = new ProxyAuthenticationService())
            using (IDataResult<string> result = service.GetToken("account@example.com"))
                token = result.Data;
        }

        private static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the download-orders wizard as a user does, signed in on the shop: Next counts the
        /// orders, Next downloads them on the wizard's worker, which reports back through this
        /// thread's queue. Gives back the finish page's text as it shows, or the page the wizard stayed on.
        /// </summary>
        public string DownloadOrdersWithTheWizard(int account)
        {
            OxSecurityPrincipal.SetIdentity(new ShopDomainSession.ShopIdentity(token, account));
            var posted = new QueueContext();
            using (var form = new DownloadingOrdersWizard())
            {
                form.Show();
                SynchronizationContext previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(posted);
                try
                {
                    OxWizard wizard = Find<OxWizard>(form, "orderWizardCtrl");
                    wizard.Next();
                    if (wizard.SelectedPage == wizard.Pages[0])
                        return "stayed on the welcome page";
                    wizard.Next();
                    Stopwatch watch = Stopwatch.StartNew();
                    while ((wizard.IsBusy || wizard.SelectedPage != wizard.Pages[wizard.Pages.Count - 1]) && watch.ElapsedMilliseconds < 20000)
                    {
                        posted.RunPosted();
                        Application.DoEvents();
                    }
                    // The lines of the text that the label's height shows.
                    Control label = Find<Control>(form, "resultsLabel");
                    return string.Join("\n", label.Text.Split('\n').Take(label.Height / label.Font.Height));
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }

        /// <summary>
        /// Opens the list window as the main window's menu does, signed in on the account, and
        /// gives back the values of one field in the rows of one of its grids, with the fields of
        /// the grid's columns that show.
        /// </summary>
        public string[] ListRows(string formType, int account, string gridName, string field, out string[] shown)
        {
            OxSecurityPrincipal.SetIdentity(new TestIdentity(account));
            Type t = typeof(Ox.DataPlug.Application.Main).Assembly.GetType("Ox.DataPlug.Application." + formType, true);
            using (Form form = (Form)Activator.CreateInstance(t, t.GetConstructors()[0].GetParameters().Select(p => (object)true).ToArray()))
            {
                form.Show();
                Application.DoEvents();
                GridControl grid = (GridControl)form.Controls.Find(gridName, true).Single();
                shown = ((GridView)grid.MainView).Columns.Where(c => c.Visible).Select(c => c.FieldName).ToArray();
                // The text the rows show in the field's column, as on screen.
                DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
                int column = cells.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == field).Index;
                return cells.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].FormattedValue)).ToArray();
            }
        }

        /// <summary>
        /// Deletes the account's user as the user list's Delete does (ResetData.DeleteUser, whose
        /// session's transaction is open while TriggerDeleteUserSyncTables takes the user off the shop's
        /// queue); gives back the error text, or null when the delete has not ended in 30 seconds.
        /// </summary>
        public string DeleteUserAsTheListDoes(int account, string email)
        {
            OxSecurityPrincipal.SetIdentity(new TestIdentity(account));
            IWSIdentity identity = Ox.DataPlug.Application.Helper.InnerServicesHelper.Identity;
            using (var users = new UserCRUDService())
            using (var byEmail = new ITCEqualExpression("Email", email))
            {
                IDataPlugUser user = users.NewDataUser(identity);
                user.Id = users.Select(identity, byEmail).Single().Id;
                var delete = System.Threading.Tasks.Task.Run(() => Ox.WinCRUDServices.Helpers.ResetData.DeleteUser(identity, user, users));
                return delete.Wait(30000) ? delete.Result.ErrorDetails ?? "" : null;
            }
        }

        /// <summary>
        /// Signs the account in as the program's start does (its row becomes the account in use),
        /// opens the quotation list as the main window's menu does, ticks its filter box and gives
        /// back the box's text, then the ValnetiaIDs of the rows it keeps.
        /// </summary>
        public string[] TickQuotationsToExport(int account)
        {
            OxSecurityPrincipal.SetIdentity(new TestIdentity(account));
            using (var accounts = new AccountCRUDService())
            using (var id = new ITCEqualExpression("ID", account))
                Ox.DataPlug.Application.Helper.InnerServicesHelper.UpdateDataAccount(accounts.Select(id).Single());
            using (var form = new Ox.DataPlug.Application.UI.QuotationListForm())
            {
                form.Show();
                Application.DoEvents();
                CheckBox box = Find<CheckBox>(form, "filterExportOrdersCheckBox");
                box.Checked = true;
                Application.DoEvents();
                GridView view = (GridView)Find<GridControl>(form, "orderDataGridView").MainView;
                return new[] { box.Text }.Concat(Enumerable.Range(0, view.RowCount).Select(h => Convert.ToString(view.GetRowCellValue(h, "ValnetiaID")))).ToArray();
            }
        }

        /// <summary>
        /// Opens the product list signed in on the account, clicks the product's row and, from the
        /// menu of its first additional image (whose file is in the account's image folder),
        /// chooses that image as the main picture.
        /// </summary>
        public void SetFirstAdditionalImageAsMainPicture(int account, string fileName)
        {
            OxSecurityPrincipal.SetIdentity(new TestIdentity(account));
            using (var gallery = new ImageGalleryApplicationService())
            using (var bitmap = new System.Drawing.Bitmap(8, 8))
            {
                string path = gallery.ImageFromProduct(OxSecurityPrincipal.Principal.Identity, fileName);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            using (var form = new ProductListForm(true))
            {
                form.Show();
                Application.DoEvents();
                GridView view = (GridView)Find<GridControl>(form, "productDataGridView").MainView;
                view.ClearSelection();
                view.FocusedRowHandle = 0;
                Find<Control>(form, "image1PictureBox").ContextMenuStrip.Items["image1SetAsMainPictureToolStripMenuItem"].PerformClick();
            }
        }

        /// <summary>
        /// Opens the product list signed in on the account and, on the product panel's Stock tab,
        /// clicks the products' rows in the order of the SKUs; gives back after each click what the
        /// stock quantity and reorder threshold boxes show ("SKU quantity/threshold"). Where typed
        /// is given, it is then put in the stock box of the product clicked last (the panel shows
        /// the box read-only: it goes in through the box's Text, as the binding's control value),
        /// and the last line gives the stock of the entity that the panel holds then.
        /// </summary>
        public string[] StockTabs(int account, string[] skus, string typed)
        {
            OxSecurityPrincipal.SetIdentity(new TestIdentity(account));
            var shown = new List<string>();
            using (var form = new ProductListForm(true))
            {
                form.Show();
                Application.DoEvents();
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(form, "itemTabControl");
                tabs.SelectedTabPage = tabs.TabPages.Single(p => p.Name == "stockPage");
                Application.DoEvents();
                Control quantity = Find<Control>(form, "quantityInStockCalcEdit"), threshold = Find<Control>(form, "reorderThresholdCalcEdit");
                GridView view = (GridView)Find<GridControl>(form, "productDataGridView").MainView;
                foreach (string sku in skus)
                {
                    int row = Enumerable.Range(0, view.RowCount).Single(h => Convert.ToString(view.GetRowCellValue(h, "ItemSKU")) == sku);
                    view.ClearSelection();
                    view.FocusedRowHandle = row;
                    Application.DoEvents();
                    shown.Add(sku + " " + quantity.Text + "/" + threshold.Text);
                }
                if (typed != null)
                {
                    quantity.Text = typed;
                    Application.DoEvents();
                    var panel = Find<Ox.DataPlug.Application.UserControls.ProductUserControl>(form, "productUserControl1");
                    shown.Add("entity " + ((DataPlugProductEntity)panel.Entity).QuantityInStock.Value);
                }
            }
            return shown.ToArray();
        }

        /// <summary>
        /// Opens a wizard window as its menu entry does, ticks the named boxes, fills the named
        /// text boxes, then presses Next up to the finish page (the workers report back through
        /// this thread's queue). Gives back the finish page's result text, or the page the wizard
        /// stayed on.
        /// </summary>
        public string RunWizard(string formType, string wizardName, int account, string[] ticked, string[] texts, string resultName)
        {
            OxSecurityPrincipal.SetIdentity(new ShopDomainSession.ShopIdentity(token, account));
            var posted = new QueueContext();
            Type t = typeof(Ox.DataPlug.Application.Main).Assembly.GetType("Ox.DataPlug.Application." + formType, true);
            using (Form form = (Form)Activator.CreateInstance(t))
            {
                form.Show();
                Application.DoEvents();
                foreach (string box in ticked)
                {
                    Control tick = Find<Control>(form, box);
                    if (tick is RadioButton) ((RadioButton)tick).Checked = true; else ((CheckBox)tick).Checked = true;
                }
                for (int i = 0; i < texts.Length; i += 2)
                    Find<Control>(form, texts[i]).Text = texts[i + 1];
                SynchronizationContext previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(posted);
                try
                {
                    OxWizard wizard = Find<OxWizard>(form, wizardName);
                    while (wizard.SelectedPage != wizard.Pages[wizard.Pages.Count - 1])
                    {
                        int page = wizard.Pages.IndexOf(wizard.SelectedPage);
                        wizard.Next();
                        Stopwatch watch = Stopwatch.StartNew();
                        while (wizard.IsBusy && watch.ElapsedMilliseconds < 20000)
                        {
                            posted.RunPosted();
                            Application.DoEvents();
                        }
                        posted.RunPosted();
                        if (wizard.Pages.IndexOf(wizard.SelectedPage) == page)
                            return "stayed on page " + page;
                    }
                    // The last page may start work of its own: it ends before the form goes.
                    for (Stopwatch watch = Stopwatch.StartNew(); wizard.IsBusy && watch.ElapsedMilliseconds < 20000; )
                    {
                        posted.RunPosted();
                        Application.DoEvents();
                    }
                    posted.RunPosted();
                    return Find<Control>(form, resultName).Text;
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }

        /// <summary>
        /// An image (a small PNG of that name) entered as the image import enters it
        /// (ImageGalleryApplicationService.UpdateFile, kept for upload), in that category.
        /// </summary>
        public string EnterImage(int account, string fileName, string category)
        {
            OxSecurityPrincipal.SetIdentity(new ShopDomainSession.ShopIdentity(token, account));
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "OxTests039Images_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            var file = new System.IO.FileInfo(System.IO.Path.Combine(folder, fileName));
            using (var bitmap = new System.Drawing.Bitmap(8, 8))
                bitmap.Save(file.FullName, System.Drawing.Imaging.ImageFormat.Png);
            using (var image = new DataPlugImageGalleryEntity(folder, file))
            using (var service = new ImageGalleryApplicationService(folder))
            {
                image.Category = (CategoryEntity)EntityFactories.CategoryFactory.NewCategoryEntity();
                image.Category.Name = category;
                IDataResult<int> result = service.UpdateFile(OxSecurityPrincipal.Principal.Identity, file, folder, image, true);
                return result.StatusCode + ":" + result.ErrorDetails;
            }
        }

        /// <summary>
        /// Signs the account in as the program's start does (its row becomes the account in use),
        /// opens the general settings, turns the error mails on with that subject and presses OK.
        /// </summary>
        public void SaveGeneralSettings(int account, string subject)
        {
            OxSecurityPrincipal.SetIdentity(new ShopDomainSession.ShopIdentity(token, account));
            using (var accounts = new AccountCRUDService())
            using (var id = new ITCEqualExpression("ID", account))
                Ox.DataPlug.Application.Helper.InnerServicesHelper.UpdateDataAccount(accounts.Select(id).Single());
            using (var form = new GeneralSettings(false))
            {
                form.Show();
                Application.DoEvents();
                Find<CheckBox>(form, "emailNotificationsCheckBox").Checked = true;
                Find<TextBox>(form, "emailSubjectTextBox").Text = subject;
                Find<Button>(form, "okButton").PerformClick();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Signs the account in and opens the general settings as the main window does: whether the
        /// window raised HandleCreated as its handle was made.
        /// </summary>
        public bool GeneralSettingsRaiseHandleCreated(int account)
        {
            OxSecurityPrincipal.SetIdentity(new ShopDomainSession.ShopIdentity(token, account));
            using (var accounts = new AccountCRUDService())
            using (var id = new ITCEqualExpression("ID", account))
                Ox.DataPlug.Application.Helper.InnerServicesHelper.UpdateDataAccount(accounts.Select(id).Single());
            using (var form = new GeneralSettings(false))
            {
                bool raised = false;
                form.HandleCreated += (sender, e) => raised = true;
                form.Show();
                Application.DoEvents();
                return raised;
            }
        }

        /// <summary>
        /// Opens the product language window as its menu entry does, picks the source and target
        /// languages and launches the change.
        /// </summary>
        public void ChangeProductsLanguage(int account, string source, string target)
        {
            OxSecurityPrincipal.SetIdentity(new ShopDomainSession.ShopIdentity(token, account));
            using (var form = new ChangeLanguageForm())
            {
                form.Show();
                Application.DoEvents();
                Find<ComboBox>(form, "ddlSourceLanguage").SelectedValue = source;
                Find<ComboBox>(form, "ddlTargetLanguage").SelectedValue = target;
                Find<Button>(form, "btnLaunch").PerformClick();
            }
        }
    }

    /// <summary>
    /// The shop stand-in (with Ox.WinApplicationServices's upload domain) and the screens' domain connected to it, on
    /// the tests' local database holding every table the program maps.
    /// </summary>
    public sealed class ScreensFixture : IDisposable
    {
        public readonly UploadShop Shop = new UploadShop();
        public readonly ScreensDomain Screens;

        public ScreensFixture()
        {
            SchedulerTestContext.InitDataBase();
            // Every table the program maps; those made already get the columns they lack.
            foreach (string sql in ShopDomainSession.CreateTables(typeof(DataProduct).Assembly))
            {
                try { DataPlugTestContext.Execute(sql); }
                catch (Exception)
                {
                    string table = sql.Substring(13, sql.IndexOf(' ', 13) - 13);
                    foreach (string column in sql.Substring(sql.IndexOf('(') + 1).TrimEnd(')').Split(new[] { ", " }, StringSplitOptions.None).Where(c => !c.Contains("PRIMARY KEY")))
                        try { DataPlugTestContext.Execute("ALTER TABLE " + table + " ADD " + column); } catch (Exception) { }
                }
            }
            Screens = ScreensDomain.NewDomain("Screens039", Shop.Port);
        }

        public void Dispose()
        {
            Shop.Dispose();
        }
    }

    public sealed class ScreensTests : IClassFixture<ScreensFixture>
    {
        private readonly ScreensDomain screens;
        private readonly UploadShop shop;

        public ScreensTests(ScreensFixture fixture)
        {
            screens = fixture.Screens;
            shop = fixture.Shop;
        }

        private static KeyValuePair<string, object> P(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }

        /// <summary>
        /// Each list window shows the rows of the signed-in account that the local database holds,
        /// in the columns that its layout shows, and none of another account's.
        /// </summary>
        [Theory]
        [InlineData(3961, "Forms.OrderListForm", "orderDataGridView", "INSERT INTO Orders (AccountsId, ValnetiaID, EMail, DocType) VALUES (@Account, 11, @Value, 0)", "EMail")]
        [InlineData(3962, "UI.QuotationListForm", "orderDataGridView", "INSERT INTO Orders (AccountsId, ValnetiaID, EMail, DocType) VALUES (@Account, 12, @Value, 1)", "EMail")]
        [InlineData(3963, "Forms.CustomerListForm", "userDataGridView", "INSERT INTO Users (AccountsId, ValnetiaID, Email) VALUES (@Account, 13, @Value)", "Email")]
        [InlineData(3964, "Forms.SalesRepListForm", "SalesRepDataGridView", "INSERT INTO SalesRep (AccountsId, ValnetiaID, Code, Email) VALUES (@Account, 14, 'R1', @Value)", "Email")]
        [InlineData(3965, "Forms.ProductTaxClassListForm", "ProductTaxClassesDataGridView", "INSERT INTO ProductTaxClasses (AccountsId, ValnetiaID, Name) VALUES (@Account, 15, @Value)", "Name")]
        public void ListShowsTheRowsOfTheAccount(int account, string form, string grid, string insert, string field)
        {
            DataPlugTestContext.Execute(insert, P("Account", account), P("Value", "mine@example.com"));
            DataPlugTestContext.Execute(insert, P("Account", account + 100), P("Value", "other@example.com"));
            string[] shown;
            Assert.Equal(new[] { "mine@example.com" }, screens.ListRows(form, account, grid, field, out shown));
            Assert.Contains(field, shown);
        }

        /// <summary>The product list (rows of Products with their ProductsExt) shows the account's products.</summary>
        [Fact]
        public void ProductListShowsTheProductsOfTheAccount()
        {
            const int account = 3971;
            DataPlugTestContext.Execute("INSERT INTO Products (AccountsId, ValnetiaID, ItemSKU) VALUES (@Account, 16, 'SKU-3971')", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO ProductsExt (PRODUCTID, Name) SELECT ID, 'Chair' FROM Products WHERE ItemSKU = 'SKU-3971'");
            string[] shown;
            Assert.Equal(new[] { "SKU-3971" }, screens.ListRows("Forms.ProductListForm", account, "productDataGridView", "ItemSKU", out shown));
            Assert.Contains("ItemSKU", shown);
        }

        /// <summary>An additional image chosen as main picture in the product list is saved in the product's row.</summary>
        [Fact]
        public void ProductListSavesTheChosenMainPicture()
        {
            const int account = 3972;
            DataPlugTestContext.Execute("INSERT INTO Products (AccountsId, ValnetiaID, ItemSKU) VALUES (@Account, 19, 'SKU-3972')", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO ProductsExt (PRODUCTID, AccountsId, Name, BigImgFileName, AdditionalImageImgFileName1, AdditionalImageThumbnailImgFileName1) " +
                "SELECT ID, AccountsId, 'Chair', 'old3972.png', 'side3972.png', 'side3972_t.png' FROM Products WHERE ItemSKU = 'SKU-3972'");
            screens.SetFirstAdditionalImageAsMainPicture(account, "side3972.png");
            Assert.Equal(new object[] { "side3972.png", "side3972_t.png" }, SchedulerTestContext.Rows("SELECT BigImgFileName, SmallImgFileName FROM ProductsExt INNER JOIN Products ON Products.ID = ProductsExt.PRODUCTID WHERE ItemSKU = 'SKU-3972'").Single());
        }

        /// <summary>
        /// The product panel's Stock tab shows the stock and reorder threshold of the product
        /// clicked as the database holds them (the stock as a .csv import writes it), switching
        /// between two products and back (the panel's service gives the entity new quantity
        /// objects on each click); a value put in the stock box goes to the quantity object that
        /// the panel's entity (the product its saves send) holds now.
        /// </summary>
        [Fact]
        public void ProductStockTabShowsTheStockOfTheProductClicked()
        {
            const int account = 3973;
            DataPlugTestContext.Execute("INSERT INTO Products (AccountsId, ValnetiaID, ItemSKU, QuantityInStock, QtyInStockToAppend, QuantityReorder) VALUES (@Account, 20, 'SKU-3973A', 5, 0, 2)", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO Products (AccountsId, ValnetiaID, ItemSKU, QuantityInStock, QtyInStockToAppend, QuantityReorder) VALUES (@Account, 21, 'SKU-3973B', 12, 0, 3)", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO ProductsExt (PRODUCTID, AccountsId, Name) SELECT ID, AccountsId, 'Lampe' FROM Products WHERE ItemSKU = 'SKU-3973A'");
            DataPlugTestContext.Execute("INSERT INTO ProductsExt (PRODUCTID, AccountsId, Name) SELECT ID, AccountsId, 'Chaise' FROM Products WHERE ItemSKU = 'SKU-3973B'");
            Assert.Equal(new[] { "SKU-3973A 5/2", "SKU-3973B 12/3", "SKU-3973A 5/2", "entity 8" },
                screens.StockTabs(account, new[] { "SKU-3973A", "SKU-3973B", "SKU-3973A" }, "8"));
        }

        /// <summary>
        /// The quotation list's box of the quotations to put online keeps the account's quotation
        /// not yet exported and drops the one exported.
        /// </summary>
        [Fact]
        public void QuotationsToExportBoxKeepsTheQuotationNotExported()
        {
            const int account = 3974;
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode) VALUES (@ID, 0, 0, 0, 0, 0, 0, 0)", P("ID", account));
            DataPlugTestContext.Execute("INSERT INTO Orders (AccountsId, ValnetiaID, EMail, DocType) VALUES (@Account, 22, 'new@example.com', 1)", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO Orders (AccountsId, ValnetiaID, EMail, DocType, ExportDate) VALUES (@Account, 23, 'sent@example.com', 1, @Date)", P("Account", account), P("Date", DateTime.Now));
            Assert.Equal(new[] { "Devis à mettre en ligne", "22" }, screens.TickQuotationsToExport(account));
        }

        /// <summary>An order placed on the shop comes into the order list through the download wizard.</summary>
        [Fact]
        public void DownloadWizardBringsTheShopsOrderIntoTheList()
        {
            const int account = 3981;
            shop.PlaceOrder("buyer3981@example.com");
            string result = screens.DownloadOrdersWithTheWizard(account);
            Assert.Contains("1/1", result);
            Assert.Contains(" lines)", result);
            string[] shown;
            Assert.Contains("buyer3981@example.com", screens.ListRows("Forms.OrderListForm", account, "orderDataGridView", "EMail", out shown));
        }

        /// <summary>The reset wizard empties the ticked field of the account's products, and only that one.</summary>
        [Fact]
        public void ResetProductFieldsWizardEmptiesTheTickedFields()
        {
            const int account = 3982;
            DataPlugTestContext.Execute("INSERT INTO Products (AccountsId, ValnetiaID, ItemSKU, Category1Name, Category2Name) VALUES (@Account, 17, 'SKU-3982', 'Kept', 'Reset')", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO ProductsExt (PRODUCTID, AccountsId, Name) SELECT ID, AccountsId, 'Chair' FROM Products WHERE ItemSKU = 'SKU-3982'");
            screens.RunWizard("Forms.ResetProductFieldsWizard", "resetProductFieldsWizardCtrl", account, new[] { "secondCategoryCheckBox" }, new string[0], "resultsLabel");
            Assert.Equal(new[] { "Kept", null }, SchedulerTestContext.Rows("SELECT Category1Name, Category2Name FROM Products WHERE ItemSKU = 'SKU-3982'").Single().Select(v => v as string));
        }

        /// <summary>An image entered in the local gallery goes up to the shop through the upload wizard.</summary>
        [Fact]
        public void UploadImagesWizardSendsTheGalleryImagesToTheShop()
        {
            const int account = 3983;
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode) VALUES (@ID, 0, 0, 0, 0, 0, 0, 0)", P("ID", account));
            Assert.StartsWith("200:", screens.EnterImage(account, "lamp3983.png", "Lamps"));
            string result = screens.RunWizard("Forms.UploadingImageWizard", "imageWizardCtrl", account, new string[0], new string[0], "resultsLabel");
            Assert.True(shop.Rows("images").Any(i => i.ToString().Contains("lamp3983")), result);
        }

        /// <summary>The general settings window saves what it is given in the account's row.</summary>
        [Fact]
        public void GeneralSettingsAreSavedInTheAccount()
        {
            const int account = 3985;
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode) VALUES (@ID, 0, 0, 0, 0, 0, 0, 0)", P("ID", account));
            screens.SaveGeneralSettings(account, "Errors of 3985");
            object[] row = SchedulerTestContext.Rows("SELECT EmailNotification, EmailNotificationSubject FROM Accounts WHERE ID = @ID", P("ID", account)).Single();
            Assert.Equal(new object[] { true, "Errors of 3985" }, row);
        }

        /// <summary>The general settings window raises HandleCreated, its base's handling of the new handle having run.</summary>
        [Fact]
        public void GeneralSettingsRaiseHandleCreated()
        {
            const int account = 3988;
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode) VALUES (@ID, 0, 0, 0, 0, 0, 0, 0)", P("ID", account));
            Assert.True(screens.GeneralSettingsRaiseHandleCreated(account));
        }

        /// <summary>The language window moves the account's products of one language to another.</summary>
        [Fact]
        public void ChangeLanguageFormMovesTheProductsToTheTargetLanguage()
        {
            const int account = 3986;
            DataPlugTestContext.Execute("INSERT INTO Products (AccountsId, ValnetiaID, ItemSKU, Language) VALUES (@Account, 18, 'SKU-3986', 'fr')", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO ProductsExt (PRODUCTID, AccountsId, Name, Language) SELECT ID, AccountsId, 'Chaise', 'fr' FROM Products WHERE ItemSKU = 'SKU-3986'");
            screens.ChangeProductsLanguage(account, "fr", "en");
            Assert.Equal(new object[] { "en", "en" }, SchedulerTestContext.Rows("SELECT Products.Language, ProductsExt.Language FROM Products INNER JOIN ProductsExt ON Products.ID = ProductsExt.PRODUCTID WHERE ItemSKU = 'SKU-3986'").Single());
        }

        /// <summary>The user list's delete takes a user that an import queued for the shop out of Users and out of the queue.</summary>
        [Fact]
        public void UserListDeleteRemovesAUserQueuedForTheShop()
        {
            const int account = 3987;
            DataPlugTestContext.Execute("INSERT INTO Users (AccountsId, ValnetiaID, Email) VALUES (@Account, 19, 'queued@example.com')", P("Account", account));
            DataPlugTestContext.Execute("INSERT INTO SyncTables (AccountsID, ValnetiaID, TableName, Created, Modified) SELECT AccountsId, ID, 'Users', '2026-03-01', '2026-03-01' FROM Users WHERE Email = 'queued@example.com'");
            Assert.Equal("", screens.DeleteUserAsTheListDoes(account, "queued@example.com"));
            Assert.Empty(SchedulerTestContext.Rows("SELECT ID FROM Users WHERE AccountsId = 3987"));
            Assert.Empty(SchedulerTestContext.Rows("SELECT ID FROM SyncTables WHERE AccountsID = 3987"));
        }
    }
}
