using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DordeVel;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.Sys.ApplicationDomain;
using Ox.Tests.DataPlugApplication;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Xunit;

namespace Ox.Tests.OpenScript
{
    /// <summary>
    /// The program run by its own Main on an account whose module list holds "[SCHEDULER]" and
    /// "[TALEND]": the welcome wizard keeps Excel/CSV, the main window opens, and the connector's
    /// handler loads the plug-in as it shows (version check, own domain); what the window then
    /// shows under Connecteurs is noted (OpenScriptStartRunner).
    /// </summary>
    public sealed class OpenScriptStart : IDisposable
    {
        private readonly ShopStandIn shop = new ShopStandIn();
        public readonly Dictionary<string, string> Seen;

        public OpenScriptStart()
        {
            Seen = RunInDomain<OpenScriptStartRunner>(shop, "DataPlugOpenScript", runner => runner.Run(shop.Port));
        }

        /// <summary>
        /// The shop's modules set, then the runner made in a new domain of the given name and run there;
        /// what it noted, by name.
        /// </summary>
        internal static Dictionary<string, string> RunInDomain<TRunner>(ShopStandIn shop, string domainName, Func<TRunner, string[]> run)
        {
            using (var client = new WebClient())
                client.UploadString("http://127.0.0.1:" + shop.Port + "/test/setModules", "<AccountModules><Modules><Module><Code>[SCHEDULER]</Code></Module><Module><Code>[TALEND]</Code></Module></Modules></AccountModules>");
            // The program's base directory ends with a separator (the handler adds the connector's folder to it), the tests' one does not.
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            AppDomain domain = AppDomain.CreateDomain(domainName, null, setup);
            domain.SetData(TestAssemblyInit.NoStart, true);
            var runner = (TRunner)domain.CreateInstanceAndUnwrap(typeof(TRunner).Assembly.FullName, typeof(TRunner).FullName);
            return run(runner).Select(line => line.Split(new[] { '\t' }, 2)).ToDictionary(p => p[0], p => p[1]);
        }

        /// <summary>What the run noted under that name; the test fails, naming all that was noted, where it was not reached.</summary>
        internal static string Read(Dictionary<string, string> seen, string key)
        {
            string value;
            Assert.True(seen.TryGetValue(key, out value), key + " not reached: " + string.Join(" | ", seen.Select(p => p.Key + "=" + p.Value)));
            return value;
        }

        public void Dispose() { shop.Dispose(); }
    }

    public class PlugInMenuTests : IClassFixture<OpenScriptStart>
    {
        private readonly Dictionary<string, string> seen;

        public PlugInMenuTests(OpenScriptStart start)
        {
            seen = start.Seen;
        }

        private string Seen(string key)
        {
            return OpenScriptStart.Read(seen, key);
        }

        /// <summary>The handler's version check lets the plug-in in, into its own domain.</summary>
        [Fact]
        public void PlugInIsLoadedByItsHandlerAfterItsVersionCheck()
        {
            Assert.Equal("True", Seen("plug-in loaded"));
        }

        /// <summary>
        /// Connecteurs > Open Script holds the connector's commands, which the connector's link takes
        /// as its actions; the scheduler's commands come in a menu of their own.
        /// </summary>
        [Fact]
        public void OpenScriptMenuHoldsTheConnectorCommands()
        {
            Assert.Equal("Paramètres généraux|Export de commandes|Export des devis|Import des produits|Import des utilisateurs|Mise à jour des états de progression des commandes", Seen("menu Open Script"));
            Assert.Equal("Configure ImportProduct ImportUser ExportOrder UpdateOrderProgressState ExportQuotation", Seen("link Open Script"));
            Assert.Equal("Running Customizing Scheduler Card|Customizing Scheduler History Card|Redémarrer le Scheduler|Stopper le Scheduler", Seen("menu Scheduler"));
        }

        /// <summary>New script offers Install only once a zip is chosen (pressed with none, it failed: "Value cannot be null. path2").</summary>
        [Fact]
        public void NewScriptOffersInstallOnlyOnceAZipIsChosen()
        {
            Assert.Equal("False", Seen("install offered"));
        }

        /// <summary>The Scripts tab names each installed script's target as Valnetia.Framework.Script's SR words it (it read ProductImport, TargetUser, UpdateOrderState).</summary>
        [Fact]
        public void ScriptsGridNamesTheTargetsInFrench()
        {
            Assert.Equal("Clients|Commandes|Produits|Statuts de commandes", Seen("script targets"));
        }

        /// <summary>
        /// Paramètres généraux opens its window; the scheduler settings changed there (Monday),
        /// applied and saved with OK show again when the window is opened anew.
        /// </summary>
        [Fact]
        public void GeneralSettingsAreSavedAndReadBack()
        {
            Assert.Equal("True", Seen("settings Monday"));
        }
    }

    public sealed class OpenScriptStartRunner : MarshalByRefObject
    {
        private readonly List<string> seen = new List<string>();

        /// <summary>
        /// Program.Main with the shop's URL; the welcome wizard keeps Excel/CSV; once the main
        /// window shows its Open Script entry (or a minute passes), the connector entries shown are
        /// noted with their commands, then the window is closed. Every other dialog is noted and
        /// closed. Gives back what was seen, "name\tvalue" a line.
        /// </summary>
        public string[] Run(int shopPort)
        {
            Stopwatch watch = Stopwatch.StartNew();
            RunProgram(shopPort, main => main.OpenScriptToolStripMenuItem.Available || watch.ElapsedMilliseconds > 60000, main =>
            {
                Note("plug-in loaded", InnerServicesHelper.OpenScripyIsLoaded());
                foreach (ToolStripMenuItem item in main.ConnectorsToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Available))
                    Note("menu " + item.Text, string.Join("|", item.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));
                foreach (ConnectorLink link in ConnectorManager.ConnectorLinkDictionnary.Values)
                    Note("link " + link.Name, string.Join(" ", link.Capabilities));
                if (main.OpenScriptToolStripMenuItem.HasDropDownItems)
                    SettingsJob(main.OpenScriptToolStripMenuItem.DropDownItems[0]);
            }, Note);
            return seen.ToArray();
        }

        /// <summary>
        /// Program.Main with the shop's URL and NOSCHEDULER; the welcome wizard keeps Excel/CSV and
        /// every other dialog is noted and closed; once the main window shows and is ready, the job is
        /// done on it (its error noted) and the window closed; two minutes end the run in any case.
        /// </summary>
        internal static void RunProgram(int shopPort, Func<Main, bool> ready, Action<Main> job, Action<string, object> note)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            AssemblyUtils.Provider = new StartRunner.ProgramEntryAssemblyProvider();
            DataPlugTestContext.InitConfig();
            // A plug-in's domain makes its database connection once, at its start, from the user's config
            // (Ox.Sys.OxServices.Data ITCProviderDataPlugConnexion): the user's data folder is the tests' one, its config naming the tests' database.
            System.IO.Directory.CreateDirectory(DataPlugTestContext.Root + "Valnetia");
            System.IO.File.Copy(DataPlugTestContext.ConfigFile, DataPlugTestContext.Root + "Valnetia" + System.IO.Path.DirectorySeparatorChar + "MiroVanPlugConfig", true);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataPlugTestContext.Root);
            AppDomain.CurrentDomain.Load("ZalteRix");
            Action<Form> welcome = StartRunner.WelcomeWizardKeepingExcel();
            Stopwatch watch = Stopwatch.StartNew();
            bool done = false;
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    var main = OxApplication.CurrentApplication.ContextApplication == null ? null : OxApplication.CurrentApplication.ContextApplication.MainForm as Main;
                    if (dialog is WelcomeWizardForm)
                        welcome(dialog);
                    else if (dialog != null)
                    {
                        note("dialog", dialog.Text);
                        dialog.Close();
                    }
                    else if (!done && main != null && main.Visible && ready(main))
                    {
                        done = true;
                        try { job(main); }
                        catch (Exception error) { note("error", error); }
                        main.Close();
                    }
                    else if (watch.ElapsedMilliseconds > 120000)
                        Application.ExitThread();
                };
                timer.Start();
                typeof(FilesResources).Assembly.GetType("Ox.DataPlug.Application.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new[] { "NOSCHEDULER", "URL=http://127.0.0.1:" + shopPort + "/shop" } });
            }
        }

        /// <summary>The OpenScript plug-in's domain, as its handler made it.</summary>
        internal static AppDomain PlugInDomain()
        {
            object identity = OxRuntimeAppDomain.CurrentDomain.GetAppDomainChild("OpenScript").Identity;
            return (AppDomain)identity.GetType().GetMethod("GetAppDomain").Invoke(identity, null);
        }

        /// <summary>
        /// In the plug-in's domain: the local database, its driver (which the exe's own configuration
        /// loads) and the tests' file.
        /// </summary>
        internal static void UseTestsDatabase(string dataDir)
        {
            // Mono raises no AssemblyLoad in a domain for an assembly that another domain loaded first: the class registry gets it as the event would give it.
            typeof(IxdeNia.Sys.RegisterClasse.ControlerRegisterClass).GetMethod("DoLoadModule", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { null, new AssemblyLoadEventArgs(AppDomain.CurrentDomain.Load("ZalteRix")) });
            Ox.Sys.OxServices.Data.DataHelper.SetDataBasePath(dataDir);
        }

        /// <summary>
        /// Paramètres généraux chosen twice, its window (in the plug-in's domain) driven there
        /// (SettingsDriver): a script a target installed for the account, the Scripts tab's targets
        /// read; Monday ticked in the scheduler settings, Apply, OK; then opened again, where New
        /// script's window is read, then Monday.
        /// </summary>
        private void SettingsJob(ToolStripItem settings)
        {
            PlugInDomain().DoCallBack(new SettingsDriver { Runner = this, DataDir = DataPlugTestContext.DataDir }.Start);
            settings.PerformClick();
            settings.PerformClick();
        }

        [Serializable]
        private sealed class SettingsDriver
        {
            public OpenScriptStartRunner Runner;
            public string DataDir;

            public void Start()
            {
                UseTestsDatabase(DataDir);
                // The domain's language is the process's, French as LANG=fr_FR gives it at the README's start (the tests run under the C locale).
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
                // A package of one script a target, installed for the account as Valnetia.Framework.Script's ScriptHelper installs one.
                string pack = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "OxTests044Pack_" + Guid.NewGuid().ToString("N"));
                foreach (string target in new[] { "Products", "Users", "Orders", "OrderProgressStates" })
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(pack, "Script_" + target));
                    System.IO.File.WriteAllText(System.IO.Path.Combine(pack, "Script_" + target, "script.xml"), "<?xml version=\"1.0\"?>\n<Script Target=\"" + target + "\">\n  <ExecutableFileName>run.sh</ExecutableFileName>\n  <Version>1.0</Version>\n</Script>\n");
                }
                Assert.True(new Valnetia.Framework.Compression.Compression().CompressDirectory(pack + System.IO.Path.DirectorySeparatorChar, pack + ".zip").IsOk);
                int account = Ox.OpenScript.Helper.InnerServicesHelper.DataAccount.Id;
                using (var installed = Valnetia.Framework.Script.Helper.ScriptHelper.InstallScripts(pack + ".zip", Ox.WinCRUDServices.Helpers.Misc.OpenScriptSettingsDirectory(account), account))
                    Assert.True(installed.Data, installed.ErrorDetails);
                var timer = new Timer { Interval = 300 };
                int step = 0;
                bool installSeen = false;
                timer.Tick += (s, e) =>
                {
                    Form install = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.GetType().Name == "InstallForm");
                    if (install != null)
                    {
                        Runner.Note("install offered", install.Controls.Find("bt_install", true).Single().Visible);
                        installSeen = true;
                        install.Close();
                        return;
                    }
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.Name == "GeneralSettingsForm");
                    if (form == null || !form.IsHandleCreated || (step == 3 && !installSeen)) return;
                    var monday = (CheckBox)form.Controls.Find("ckbMonday", true).Single();
                    if (step == 0)
                        Runner.Note("script targets", string.Join("|", ((DataGridView)form.Controls.Find("dataGridCommands", true).Single()).Rows.Cast<DataGridViewRow>()
                            .Select(row => Convert.ToString(row.Cells["TargetFullName"].FormattedValue)).OrderBy(text => text)));
                    switch (step++)
                    {
                        // Reopened: New script, its window read above before a zip is chosen.
                        case 2: form.BeginInvoke(new Action(((Button)form.Controls.Find("bt_newScript", true).Single()).PerformClick)); break;
                        case 0: case 3: ((TabControl)form.Controls.Find("generalTabPage", true).Single()).SelectedIndex = 1; break;
                        case 1:
                            monday.Checked = true;
                            ((Button)form.Controls.Find("obutApplySettings", true).Single()).PerformClick();
                            ((Button)form.Controls.Find("butOK", true).Single()).PerformClick();
                            break;
                        default:
                            Runner.Note("settings Monday", monday.Checked);
                            timer.Stop();
                            form.Close();
                            break;
                    }
                };
                timer.Start();
            }
        }

        internal void Note(string name, object value)
        {
            seen.Add(name + "\t" + Convert.ToString(value).Replace("\t", " "));
        }
    }
}
