using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DordeVel.UI.Wizard;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Tests.CRUDServices;
using Ox.Tests.OxServicesData;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    /// <summary>
    /// The forms of the program on the tests' local database (tests/Ox.Sys.OxServices.Data), opened under Xvfb.
    /// </summary>
    public sealed class FormsTests : IClassFixture<ScreensFixture>
    {
        private sealed class QueueContext : System.Threading.SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> queue = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(System.Threading.SendOrPostCallback d, object state) { queue.Enqueue(() => d(state)); }
            public void RunPosted() { Action a; while (queue.TryDequeue(out a)) a(); }
        }

        private readonly QueueContext posted = new QueueContext();

        private void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000)
            {
                posted.RunPosted();
                Application.DoEvents();
            }
            Assert.True(done(), "the wizard did not reach its last page");
        }

        private static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the wizard form, fills its file box and runs its one step to the finish page,
        /// as a user does; the worker reports back through this thread's own queue (see
        /// tests/DordeVel/WizardTests.cs). Returns what the finish page says; finishing
        /// closes the form.
        /// </summary>
        private string RunWizard(Form form, string wizardName, string fileBoxName, string fileName, string resultName)
        {
            form.Show();
            System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(posted);
            try
            {
                Find<TextBox>(form, fileBoxName).Text = fileName;
                OxWizard wizard = Find<OxWizard>(form, wizardName);
                wizard.Next();
                WaitFor(() => !wizard.IsBusy && wizard.SelectedPage == wizard.Pages[wizard.Pages.Count - 1]);
                string result = Find<Control>(form, resultName).Text;
                wizard.Next();
                return result;
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void BackupWizardArchivesTheDatabaseAndRestoreWizardPutsItBack()
        {
            // The tests' database folder itself: the program's connection follows its one file.
            DataPlugTestContext.InitDataBase();
            string archive = DataPlugTestContext.Root + "backup039" + DataHelper.BackupDataPlugExt;
            DataPlugTestContext.Execute("CREATE TABLE Backup039 (ID int NOT NULL PRIMARY KEY, Value nvarchar(50) NULL)");
            try
            {
                DataPlugTestContext.Execute("INSERT INTO Backup039 (ID, Value) VALUES (1, 'saved')");
                OxSecurityPrincipal.SetIdentity(new TestIdentity(3901));

                using (BackupDataWizard backup = new BackupDataWizard())
                {
                    string result = RunWizard(backup, "backupWizardCtrl", "destinationTextBox", archive, "resultLabel");
                    Assert.True(backup.DialogResult == DialogResult.OK, "backup: " + result);
                }
                Assert.True(File.Exists(archive));

                DataPlugTestContext.Execute("UPDATE Backup039 SET Value = 'changed'");
                // The restore unpacks into DATA_TMP beside the data folder and makes it through
                // DirUtils.CreateDirectory, which sets Windows ACLs for an administrator: Mono
                // cannot as root, so the folder is made here beforehand.
                Directory.CreateDirectory(DataPlugTestContext.Root + "DATA_TMP");
                using (RestoreDataWizard restore = new RestoreDataWizard())
                {
                    string result = RunWizard(restore, "restoreWizardCtrl", "sourceTextBox", archive, "resultLabel");
                    Assert.True(restore.dataBaseRestored, "restore: " + result);
                }
                Assert.Equal(new[] { "saved" }, DataPlugTestContext.Select("SELECT Value FROM Backup039"));
                Assert.False(Directory.Exists(DataPlugTestContext.Root + "DATA_BKP"));
            }
            finally
            {
                DataPlugTestContext.Execute("DROP TABLE Backup039");
            }
        }

        [Fact]
        public void RestoreWizardLeavesTheDatabaseInPlaceWhenTheArchiveIsNoBackup()
        {
            string root = Path.Combine(Path.GetTempPath(), "OxTests039_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string dataDir = root + "DATA" + Path.DirectorySeparatorChar;
            string archive = root + "broken" + DataHelper.BackupDataPlugExt;
            Directory.CreateDirectory(dataDir);
            File.WriteAllText(dataDir + DataHelper.cst_DataPlugFileData, "data");
            File.WriteAllText(archive, "not an archive");
            DataPlugTestContext.InitConfig();
            try
            {
                DataHelper.SetDataBasePath(dataDir);
                using (RestoreDataWizard restore = new RestoreDataWizard())
                {
                    RunWizard(restore, "restoreWizardCtrl", "sourceTextBox", archive, "resultLabel");
                    Assert.False(restore.dataBaseRestored);
                    Assert.Equal(DialogResult.Abort, restore.DialogResult);
                }
                Assert.Equal("data", File.ReadAllText(dataDir + DataHelper.cst_DataPlugFileData));
            }
            finally
            {
                DataPlugTestContext.InitConfig();
            }
        }

        /// <summary>
        /// An archive that holds no file (a backup of an empty folder) restores nothing: the
        /// database folder stays as it was.
        /// </summary>
        [Fact]
        public void RestoreWizardLeavesTheDatabaseInPlaceWhenTheArchiveIsEmpty()
        {
            string root = Path.Combine(Path.GetTempPath(), "OxTests039_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string dataDir = root + "DATA" + Path.DirectorySeparatorChar;
            string archive = root + "empty" + DataHelper.BackupDataPlugExt;
            Directory.CreateDirectory(dataDir);
            Directory.CreateDirectory(root + "EMPTY");
            // Made beforehand, as in BackupWizardArchivesTheDatabaseAndRestoreWizardPutsItBack.
            Directory.CreateDirectory(root + "DATA_TMP");
            File.WriteAllText(dataDir + DataHelper.cst_DataPlugFileData, "data");
            Assert.True(new Valnetia.Framework.Compression.Compression().CompressDirectory(root + "EMPTY", archive).IsOk);
            DataPlugTestContext.InitConfig();
            try
            {
                DataHelper.SetDataBasePath(dataDir);
                using (RestoreDataWizard restore = new RestoreDataWizard())
                {
                    RunWizard(restore, "restoreWizardCtrl", "sourceTextBox", archive, "resultLabel");
                    Assert.False(restore.dataBaseRestored);
                }
                Assert.Equal("data", File.ReadAllText(dataDir + DataHelper.cst_DataPlugFileData));
            }
            finally
            {
                DataPlugTestContext.InitConfig();
            }
        }

        /// <summary>
        /// The import-images wizard, as its menu entry opens it, lists the JPEG of the account's
        /// image folder, ticked; Next to the end imports it: each image mode of the account's
        /// default settings (main, large and thumbnail image) is made, copied into the account's
        /// data folder and entered in the gallery.
        /// </summary>
        [Fact]
        public void ImportImageWizardImportsTheImagesOfTheAccountsFolder()
        {
            const int account = 3903;
            ImageFolderAccount(account, "chair.jpg");
            RunImportImageWizard("rdbImageOnly");
            Assert.Equal(new[] { "chair", "chair_large", "chair_thumb" }, DataPlugTestContext.Select("SELECT Name FROM ImageGallery WHERE AccountsId = " + account).OrderBy(n => n));
            string thumbnail = Directory.GetFiles(Ox.WinCRUDServices.Helpers.Misc.DeskTopDataPathFileName(InnerServicesHelper.Identity), "chair_thumb.*.jpg").Single();
            using (Image image = Image.FromFile(thumbnail))
                Assert.True(image.Width < 600 && image.Height < 450, image.Size.ToString());
        }

        /// <summary>
        /// The same wizard, linking to products (its default): an image named after the SKU of a
        /// product the program stored (as a connector's import enters it) becomes that product's
        /// images, as the product services read them back.
        /// </summary>
        [Fact]
        public void ImportImageWizardLinksTheImageToTheProductOfItsName()
        {
            TestIdentity identity = ImageFolderAccount(3904, "LAMP-3904.jpg");
            using (var products = new Ox.WinApplicationServices.Services.ProductApplicationService())
            {
                var product = new Ox.WinApplicationServices.WinEntity.DataPlugProductEntity();
                product.ItemSKU = "LAMP-3904";
                product.Name = "Lampe";
                Assert.False(products.Update(new ITCEqualExpression("ItemSKU", "LAMP-3904"), product, identity, false, true, true).IsError);
            }

            RunImportImageWizard("rdbImageProduct");
            using (var products = new Ox.WinApplicationServices.Services.ProductApplicationService())
            {
                var product = products.GetProducts(identity, null, new ITCEqualExpression("ItemSKU", "LAMP-3904"), false).Single();
                Assert.Equal("LAMP-3904.jpg LAMP-3904_thumb.jpg", product.BigImgFileName + " " + product.SmallImgFileName);
            }
        }

        /// <summary>
        /// The same wizard with a second image folder, active, taking PNG where the first takes
        /// JPEG only: Next, Back and Next again (the second scan sets the progress bar's maximum
        /// to the count of files) and on to the end imports the second folder's images too.
        /// </summary>
        [Fact]
        public void ImportImageWizardImportsTheSecondFolderByItsOwnImageTypes()
        {
            const int account = 3905;
            ImageFolderAccount(account, "desk.jpg");
            string folder = Path.Combine(Path.GetTempPath(), "OxTests039Images_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string image in new[] { "shelf.png", "stool.png" })
                using (Bitmap bitmap = new Bitmap(600, 450))
                    bitmap.Save(Path.Combine(folder, image), ImageFormat.Png);
            InnerServicesHelper.DataAccount.ActivateSecondImagesPath = InnerServicesHelper.DataAccount.SecondSourceImagePNG = true;
            InnerServicesHelper.DataAccount.SecondSourceImagesPath = InnerServicesHelper.DataAccount.SecondSourceImagesRefPath = folder;
            RunImportImageWizard("rdbImageOnly", true);
            Assert.Equal(new[] { "desk", "shelf", "stool" }, DataPlugTestContext.Select("SELECT Name FROM ImageGallery WHERE AccountsId = " + account).Where(n => !n.Contains("_")).OrderBy(n => n));
        }

        /// <summary>
        /// An account whose image folder holds one 600 x 450 JPEG, signed in as the program does.
        /// </summary>
        private static TestIdentity ImageFolderAccount(int account, string image)
        {
            string folder = Path.Combine(Path.GetTempPath(), "OxTests039Images_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (Bitmap bitmap = new Bitmap(600, 450))
                bitmap.Save(Path.Combine(folder, image), ImageFormat.Jpeg);
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode, FirstSourceImagesPath, FirstSourceImagesRefPath, FirstSourceImageJPG) " +
                "VALUES (@ID, 0, 0, 0, 0, 0, 0, 0, @Folder, @Folder, 1)", new KeyValuePair<string, object>("ID", account), new KeyValuePair<string, object>("Folder", folder));
            TestIdentity identity = new TestIdentity(account);
            OxSecurityPrincipal.SetIdentity(identity);
            using (AccountCRUDService accounts = new AccountCRUDService())
            using (ITCEqualExpression id = new ITCEqualExpression("ID", account))
                InnerServicesHelper.UpdateDataAccount(accounts.Select(id).Single());
            return identity;
        }

        /// <summary>
        /// The import-images wizard in the given mode, Next to its last page; with backOnce, Back
        /// to the first page after the first Next, as a user may.
        /// </summary>
        private void RunImportImageWizard(string mode, bool backOnce = false)
        {
            using (ImportImageWizard form = new ImportImageWizard())
            {
                form.Show();
                Find<RadioButton>(form, mode).Checked = true;
                System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(posted);
                try
                {
                    OxWizard wizard = Find<OxWizard>(form, "imageWizardCtrl");
                    if (backOnce)
                    {
                        wizard.Next();
                        WaitFor(() => !wizard.IsBusy);
                        wizard.Back();
                        WaitFor(() => !wizard.IsBusy);
                    }
                    for (int page = 0; page < wizard.Pages.Count && wizard.SelectedPage != wizard.Pages[wizard.Pages.Count - 1]; page++)
                    {
                        wizard.Next();
                        WaitFor(() => !wizard.IsBusy);
                    }
                }
                finally
                {
                    System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }

        [Fact]
        public void OrderListShowsTheLocalOrdersOfTheAccount()
        {
            new Ox.Tests.WinCRUDServices.WinCRUDServicesTests();
            TestIdentity identity = new TestIdentity(3902);
            OxSecurityPrincipal.SetIdentity(identity);
            using (OrderCRUDService orders = new OrderCRUDService())
            {
                IDataOrder order = orders.NewDataOrder(identity);
                order.ValnetiaId = 3902;
                ((DataOrder)order).Email = "list@example.com";
                SessionHelper.StartSession(identity);
                IDataResult<int> added = orders.Add(order);
                SessionHelper.EndSession(identity);
                Assert.False(added.IsError, added.ErrorDetails);
                try
                {
                    using (OrderListForm form = new OrderListForm(true, false))
                    {
                        form.Show();
                        Application.DoEvents();
                        // The rows the list is bound to (which columns show is the layout's business).
                        BindingSource rows = (BindingSource)Find<GridControl>(form, "orderDataGridView").DataSource;
                        Assert.Equal(1, rows.Count);
                        Assert.Equal("list@example.com", ((System.Data.DataRowView)rows[0])["EMail"]);
                    }
                }
                finally
                {
                    orders.Delete(order);
                }
            }
        }
    }
}
