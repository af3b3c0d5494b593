using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ox.DataPlug.Application;
using Ox.Sys.ApplicationDomain;
using Ox.Tests.DataPlugApplication;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Ox.Tests.WinApplicationServices;
using Ox.Sys.OxServices.Scheduling;
using Valnetia.Framework.Script;
using Xunit;

namespace Ox.Tests.OpenScript
{
    /// <summary>
    /// The program run by its own Main on an account holding "[SCHEDULER]" and "[TALEND]", its
    /// scripts' settings saved and two task runs in its history (and one of another account):
    /// Connecteurs > Scheduler's two cards are chosen and read in the plug-in's domain
    /// (SchedulerCardsRunner), then Redémarrer le Scheduler; the plug-in's domain is unloaded after.
    /// </summary>
    public sealed class SchedulerCardsStart : IDisposable
    {
        private readonly ShopStandIn shop = new ShopStandIn();
        public readonly Dictionary<string, string> Seen;

        public SchedulerCardsStart()
        {
            Seen = OpenScriptStart.RunInDomain<SchedulerCardsRunner>(shop, "DataPlugSchedulerCards", runner => runner.Run(shop.Port));
        }

        public void Dispose() { shop.Dispose(); }
    }

    public class SchedulerCardsTests : IClassFixture<SchedulerCardsStart>
    {
        private readonly Dictionary<string, string> seen;

        public SchedulerCardsTests(SchedulerCardsStart start)
        {
            seen = start.Seen;
        }

        private string Seen(string key)
        {
            return OpenScriptStart.Read(seen, key);
        }

        /// <summary>
        /// Running Customizing Scheduler Card opens in the plug-in's domain, its own messages handled
        /// there (so it paints), listing the plug-in's tasks, the first below the card's title, with
        /// their state.
        /// </summary>
        [Fact]
        public void RunningCardShowsThePlugInsTasksAndTheirState()
        {
            Assert.Equal("Téléchargement des commandes. False|Export des commandes False", string.Join("|", Seen("SchedulerProcessForm").Split('|').Take(2)));
            Assert.Equal(12, Seen("SchedulerProcessForm").Split('|').Length);
            Assert.Equal("True", Seen("SchedulerProcessForm first row shown"));
        }

        /// <summary>Redémarrer le Scheduler replaces the plug-in's scheduler with a new one, on as the old one was.</summary>
        [Fact]
        public void RestartLeavesThePlugInsSchedulerOn()
        {
            Assert.Equal("True on True", Seen("scheduler restarted"));
        }

        /// <summary>Customizing Scheduler History Card opens, listing the account's runs only, newest first.</summary>
        [Fact]
        public void HistoryCardShowsTheAccountsRuns()
        {
            Assert.Equal("Fabrication des produits False|Téléchargement des commandes True", string.Join("|", Seen("SchedulerTaskHistoryForm").Split('|').Take(2)));
            Assert.DoesNotContain("Import des utilisateurs", Seen("SchedulerTaskHistoryForm"));
        }
    }

    public sealed class SchedulerCardsRunner : MarshalByRefObject
    {
        private readonly List<string> seen = new List<string>();

        /// <summary>
        /// Program.Main with the shop's URL; once Connecteurs > Scheduler shows, the account's
        /// settings and history are written, each card chosen and read where it shows (CardReader),
        /// the plug-in's scheduler turned on and restarted, then the plug-in's domain unloaded and
        /// the window closed. Gives back what was seen, "name\tvalue" a line.
        /// </summary>
        public string[] Run(int shopPort)
        {
            OpenScriptStartRunner.RunProgram(shopPort, main => Scheduler(main) != null, main =>
            {
                new ScriptsSettings(1).Save();
                AppDomain plugInDomain = OpenScriptStartRunner.PlugInDomain();
                plugInDomain.DoCallBack(new CardReader { DataDir = DataPlugTestContext.DataDir }.Init);
                try
                {
                    foreach (string card in new[] { "SchedulerProcessForm", "SchedulerTaskHistoryForm" })
                    {
                        Scheduler(main).DropDownItems[card == "SchedulerProcessForm" ? 0 : 1].PerformClick();
                        plugInDomain.DoCallBack(new CardReader { Runner = this, Name = card }.Read);
                    }
                    plugInDomain.DoCallBack(new CardReader { Runner = this }.EnableScheduler);
                    Scheduler(main).DropDownItems[2].PerformClick();
                    plugInDomain.DoCallBack(new CardReader { Runner = this }.RestartedScheduler);
                }
                finally
                {
                    OxRuntimeAppDomain.CurrentDomain.UnLoadAppDomain("OpenScript");
                }
            }, Note);
            return seen.ToArray();
        }

        private static ToolStripMenuItem Scheduler(Main main)
        {
            return main.ConnectorsToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Available && i.Text == "Scheduler" && i.HasDropDownItems);
        }

        /// <summary>
        /// In the plug-in's domain: the local database of the test, written the account's runs once
        /// the domain has the account (Init); a card read on its own
        /// window's thread, as it paints, within ten seconds (Read): each row's name and state.
        /// </summary>
        [Serializable]
        private sealed class CardReader
        {
            public SchedulerCardsRunner Runner;
            public string Name;
            public string DataDir;

            public void Init()
            {
                OpenScriptStartRunner.UseTestsDatabase(DataDir);
                // The domain takes the signed-in account (its identity handler) after its menus show.
                for (int wait = 0; wait < 100 && (Ox.OpenScript.Helper.InnerServicesHelper.Identity == null || Ox.OpenScript.Helper.InnerServicesHelper.Identity.AccountId != 1); wait++)
                    System.Threading.Thread.Sleep(100);
                // Two runs of the account and one of another, in the database that the domain reads.
                string sql = "INSERT INTO SchedulerTaskHistory (TaskName, Libelle, AccountsId, StartDate, EndDate, Succeeded, StatusCode) VALUES (@Name, @Libelle, @Account, @Start, @Start, @Succeeded, 200)";
                DataPlugTestContext.Execute(sql, SchedulerTestContext.P("Name", "DownLoadOrdersTaskClient"), SchedulerTestContext.P("Libelle", "Téléchargement des commandes"), SchedulerTestContext.P("Account", 1), SchedulerTestContext.P("Start", DateTime.Now.AddSeconds(-2)), SchedulerTestContext.P("Succeeded", true));
                DataPlugTestContext.Execute(sql, SchedulerTestContext.P("Name", "UploadingProductsTaskClient"), SchedulerTestContext.P("Libelle", "Fabrication des produits"), SchedulerTestContext.P("Account", 1), SchedulerTestContext.P("Start", DateTime.Now.AddSeconds(-1)), SchedulerTestContext.P("Succeeded", false));
                DataPlugTestContext.Execute(sql, SchedulerTestContext.P("Name", "ImportUserTaskClient"), SchedulerTestContext.P("Libelle", "Import des utilisateurs"), SchedulerTestContext.P("Account", 2), SchedulerTestContext.P("Start", DateTime.Now), SchedulerTestContext.P("Succeeded", true));
            }

            /// <summary>The plug-in's scheduler on (as its settings turn it on at the start), its provider kept.</summary>
            public void EnableScheduler()
            {
                OxRuntimeScheduler.Enabled = true;
                AppDomain.CurrentDomain.SetData("provider", OxRuntimeScheduler.CurrentSchedulerProvider);
            }

            public void RestartedScheduler()
            {
                Runner.Note("scheduler restarted", !ReferenceEquals(AppDomain.CurrentDomain.GetData("provider"), OxRuntimeScheduler.CurrentSchedulerProvider) + " on " + OxRuntimeScheduler.Enabled);
            }

            public void Read()
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == Name && f.Visible);
                if (form == null)
                {
                    Runner.Note(Name, "not open");
                    return;
                }
                // The card's controls may load after it shows: it is read once its grid holds rows (or five seconds pass).
                for (int attempt = 0; attempt < 10 && Equals(Invoke(form, () => Grids(form).Single().Rows.Count == 0), true); attempt++)
                    System.Threading.Thread.Sleep(500);
                IAsyncResult read = form.BeginInvoke(new Action(() =>
                {
                    DataGridView grid = Grids(form).Single();
                    Runner.Note(Name, string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join(" ", row.Cells.Cast<DataGridViewCell>().Where(c => c.Visible && new[] { "Libelle", "IsBusy", "Succeeded" }.Contains(c.OwningColumn.DataPropertyName)).Select(c => c.FormattedValue)))));
                    Control title = form.Controls.Find("oxLabel1", true).FirstOrDefault();
                    if (title != null)
                        Runner.Note(Name + " first row shown", form.RectangleToClient(grid.RectangleToScreen(grid.GetRowDisplayRectangle(0, false))).Top >= title.Bottom);
                }));
                if (!read.AsyncWaitHandle.WaitOne(10000))
                    Runner.Note(Name, "no message loop");
            }

            private static object Invoke(Form form, Func<object> read)
            {
                IAsyncResult result = form.BeginInvoke(read);
                return result.AsyncWaitHandle.WaitOne(10000) ? form.EndInvoke(result) : null;
            }

            private static IEnumerable<DataGridView> Grids(Control control)
            {
                return control.Controls.OfType<DataGridView>().Concat(control.Controls.Cast<Control>().SelectMany(Grids));
            }
        }

        internal void Note(string name, object value)
        {
            seen.Add(name + "\t" + Convert.ToString(value).Replace("\t", " "));
        }
    }
}
