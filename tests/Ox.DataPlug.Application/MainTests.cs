using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DordeVel;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Classes;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Tests.CRUDServices;
using Ox.Tests.OxServicesData;
using Ox.Tests.WinApplicationServices;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    public class MainTests
    {
        private const int AccountId = 3901;

        public MainTests()
        {
            // The local database with the tables that the counters and the task log check read.
            SchedulerTestContext.InitDataBase();
        }

        /// <summary>
        /// The application context creates the window registered as "MAIN" ("MAINQUICKCONNECT" in
        /// quick-connect mode), as its EndInit does; the window opens with its menus and the
        /// counters of the signed-in account's data waiting to go online, and an external stop
        /// request closes it.
        /// </summary>
        [Fact]
        public void MainWindow_OpensWithItsMenusAndCounters_AndClosesOnExternalStop()
        {
            OxSecurityPrincipal.SetIdentity(new TestIdentity(AccountId));
            DataPlugTestContext.Execute("INSERT INTO SyncTables (AccountsId, TableName) VALUES (@Account, 'Products')",
                new KeyValuePair<string, object>("Account", AccountId));

            // Loading the program's assembly hands its classes to the class registry that the test
            // context started, as the program's start does with the assemblies it loads.
            OxContextApplication context = new OxContextApplication(ConfigurationUtils.ActifConfigManager, new string[0]);
            context.DataPlugMode = DataPlugModeEnum.QuickConnect;
            Assert.Same(typeof(MainQuickConnect), context.InfosMainForm.TypeClass);
            context.DataPlugMode = DataPlugModeEnum.AdvancedMode;
            Assert.Same(typeof(Main), context.InfosMainForm.TypeClass);

            // No backup made yet: the window asks for a first one.
            Ox.DataPlug.Application.Properties.Settings.Default.BackupDate = new System.DateTime(1, 1, 1);
            Main main = (Main)context.InfosMainForm.NewInstance();
            bool closed = false;
            main.FormClosed += (s, e) => closed = true;
            try
            {
                main.Show();
                Application.DoEvents();

                ToolStripItem[] menus = main.MainMenuStrip.Items.Cast<ToolStripItem>().ToArray();
                Assert.Contains(main.ConnectorsToolStripMenuItem, menus);
                Assert.Contains(main.TechnicalMenu, menus);
                // The connector entries wait for their handlers to load them; Excel/CSV holds the
                // two imports and the two exports.
                Assert.Contains(main.OpenScriptToolStripMenuItem, main.ConnectorsToolStripMenuItem.DropDownItems.Cast<ToolStripItem>());
                Assert.False(main.OpenScriptToolStripMenuItem.Available);
                Assert.Equal(4, main.ConnectorsToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().First().DropDownItems.Count);

                string[] counters = main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
                Assert.Equal(5, counters.Length);
                Assert.EndsWith(": 1", counters[0]);
                Assert.All(counters.Skip(1), c => Assert.EndsWith(": 0", c));
                Assert.Equal(1, main.ProductsToUpdateCout);
                // Each counter shows whole on the status bar of the window as it opens.
                StatusStrip status = main.Controls.OfType<StatusStrip>().Single();
                Assert.All(status.Items.Cast<ToolStripItem>().Where(i => i.Available), i => Assert.True(i.Placement == ToolStripItemPlacement.Main && status.ClientRectangle.Contains(i.Bounds), i.Text + " " + i.Bounds));
                Assert.Contains(main.Controls.OfType<Label>(), l => l.Visible && l.Text == Ox.DataPlug.Application.Resources.SR.BackupIsNecessary);

                new ExternalService().RequestClose();
                Application.DoEvents();
                Assert.True(closed);
            }
            finally
            {
                OxApplication.ExitApp = false;
                main.Dispose();
            }
        }

        /// <summary>
        /// An error of the application's domain is logged into the folder that the configuration's
        /// "LogError" names, which is made when missing.
        /// </summary>
        [Fact]
        public void ErrorLog_IsSavedIntoItsFolder()
        {
            string folder = IxdeNia.Sys.OxIO.IOEnvironnementUtils.GetDirInfo("LogError").DirFullName;
            if (System.IO.Directory.Exists(folder)) System.IO.Directory.Delete(folder, true);
            new Ox.DataPlug.Application.Services._LogErrorAppDomainService().Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, "log line 039");
            Assert.Contains("log line 039", System.IO.File.ReadAllText(Assert.Single(System.IO.Directory.GetFiles(folder))));
        }
    }
}
