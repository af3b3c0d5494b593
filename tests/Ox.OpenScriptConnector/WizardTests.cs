using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DordeVel.UI.Wizard;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Forms;
using Ox.Sys.ApplicationDomain;
using Ox.Tests.DataPlugApplication;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using Xunit;

namespace Ox.Tests.OpenScript
{
    /// <summary>
    /// Connecteurs > Open Script > Import des produits, chosen in the program started by its Main with
    /// [SCHEDULER] and [TALEND], on an account whose product script (installed from its zip as New script
    /// installs it) writes a CSV file given by its line (#0#produits.csv#), with the
    /// import format saved under that file's name: the wizard run through its pages runs the script,
    /// keeps the format's name in the line and ends on the import's result (failed before the script was
    /// started by its path, before the wizard named the format and, under Mono, before /bin/sh ran it and its line).
    /// </summary>
    public class WizardTests : IClassFixture<WizardTests.Run>
    {
        /// <summary>The program run once for the class (a second run in the process crashes Mono, see tests/run).</summary>
        public sealed class Run : IDisposable
        {
            private readonly ShopStandIn shop = new ShopStandIn();
            public readonly Dictionary<string, string> Seen;
            public Run() { Seen = OpenScriptStart.RunInDomain<WizardRunner>(shop, "DataPlugOpenScriptWizard", runner => runner.Run(shop.Port)); }
            public void Dispose() { shop.Dispose(); }
        }

        private readonly Dictionary<string, string> seen;

        public WizardTests(Run run) { seen = run.Seen; }

        [Fact]
        public void ImportProductsWizardRunsTheScriptAndImportsItsFileWithItsFormat()
        {
            string all = string.Join(" | ", seen.Select(p => p.Key + "=" + p.Value));
            Assert.True(seen.ContainsKey("schema"), all);
            Assert.Equal("WIZ-P2;Table wiz;2", seen["output"]);
            Assert.Equal("produits", seen["schema"]);
            Assert.Equal("Products imported", seen["results"]);
        }

        /// <summary>
        /// Mise à jour des états run next, its script having stored the states of two orders: the main
        /// window's counter shows them once the wizard is done (stayed 0 before: the wizard refreshed no orders).
        /// </summary>
        [Fact]
        public void UpdateStatesWizardRefreshesTheMainWindowsCounter()
        {
            Assert.Contains("Mise à jour des commandes non terminées: 2", OpenScriptStart.Read(seen, "status bar").Split('|'));
        }
    }

    public sealed class WizardRunner : MarshalByRefObject
    {
        private readonly List<string> seen = new List<string>();

        /// <summary>
        /// Program.Main with the shop's URL; the welcome wizard keeps Excel/CSV; once the main window shows
        /// its Open Script entry, the product and states scripts are put in place in the plug-in's domain and Import des
        /// produits chosen, its wizard driven there (Next, then Terminer on its results, where the script's
        /// output, the line's import format and the results are noted); then, the window's refreshes read,
        /// Mise à jour des états de progression des commandes, and the status bar a few seconds on.
        /// </summary>
        public string[] Run(int shopPort)
        {
            OpenScriptStartRunner.RunProgram(shopPort, main => main.OpenScriptToolStripMenuItem.Available, main =>
            {
                AppDomain plugInDomain = OpenScriptStartRunner.PlugInDomain();
                var driver = new WizardDriver { Runner = this, DataDir = DataPlugTestContext.DataDir, FormatFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportFormat", "Products.oximport") };
                plugInDomain.DoCallBack(driver.Start);
                foreach (string entry in new[] { "Import des produits", "Mise à jour des états de progression des commandes" })
                {
                    main.OpenScriptToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
                    for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 3000; ) Application.DoEvents();
                }
                Note("status bar", string.Join("|", main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text)));
            }, Note);
            return seen.ToArray();
        }

        [Serializable]
        private sealed class WizardDriver
        {
            public WizardRunner Runner;
            public string DataDir;
            public string FormatFile;

            public void Start()
            {
                OpenScriptStartRunner.UseTestsDatabase(DataDir);
                // The script installed from its package as New script installs it (its .sh as the zip has it), and its line filled.
                int account = ScriptHelper.Identity.AccountId;
                string pack = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(DataDir)), "pack", "WizProducts");
                Directory.CreateDirectory(pack);
                File.WriteAllText(Path.Combine(pack, "products.xml"), "<?xml version=\"1.0\"?>\n<Script Target=\"Products\">\n  <ExecutableFileName>products.sh</ExecutableFileName>\n  <Version>1.0</Version>\n" +
                    "  <Arguments>\n    <ScriptArgument ScriptType=\"File\" Index=\"0\" ScriptDirection=\"OutputPreFilled\">\n      <Parameter>#0#produits.csv#</Parameter>\n    </ScriptArgument>\n  </Arguments>\n</Script>\n");
                File.WriteAllText(Path.Combine(pack, "products.sh"), "#!/bin/sh\nprintf 'ItemSKU;Name;QtyInStock\\r\\nWIZ-P1;Lampe wiz;4\\r\\nWIZ-P2;Table wiz;2\\r\\n' > \"$1\"\n");
                string statesPack = Path.Combine(Path.GetDirectoryName(pack), "WizStates");
                Directory.CreateDirectory(statesPack);
                File.WriteAllText(Path.Combine(statesPack, "states.xml"), "<?xml version=\"1.0\"?>\n<Script Target=\"OrderProgressStates\">\n  <ExecutableFileName>states.sh</ExecutableFileName>\n  <Version>1.0</Version>\n</Script>\n");
                File.WriteAllText(Path.Combine(statesPack, "states.sh"), "#!/bin/sh\n");
                string zip = Path.GetDirectoryName(pack) + ".zip";
                new Valnetia.Framework.Compression.Compression().CompressDirectory(Path.GetDirectoryName(pack) + Path.DirectorySeparatorChar, zip);
                ScriptHelper.InstallScripts(zip, Ox.WinCRUDServices.Helpers.Misc.OpenScriptSettingsDirectory(account), account).Dispose();
                ScriptHelper.SetOutputPreFilledRelativePath(ScriptHelper.OpenScriptSetting);
                File.Copy(FormatFile, Ox.WinCRUDServices.Helpers.Misc.OpenScriptProductImportSchemaFileName("produits", account), true);
                Form done = null;
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form == null || !form.IsHandleCreated || form == done) return;
                    if (!form.GetType().Name.EndsWith("WizardForm"))
                    {
                        Runner.Note("plug-in dialog", form.GetType().Name + " " + form.Text);
                        form.Close();
                        return;
                    }
                    var wizard = form.Controls.OfType<OxWizard>().Single();
                    if (wizard.IsBusy) return;
                    bool states = form.GetType().Name == "UpdateOrderProgressStateWizardForm";
                    if (wizard.SelectedPage == wizard.Pages[0])
                    {
                        // The states of two orders, as the states script stores them in the local database.
                        for (int order = 1; states && order <= 2; order++)
                            DataPlugTestContext.Execute("INSERT INTO OrderProgressStatesHistory (AccountsID, ValnetiaID, ProgressStateID, Date, Created, Modified) VALUES (@A, @O, 3, @D, @D, @D)",
                                new KeyValuePair<string, object>("A", account), new KeyValuePair<string, object>("O", order), new KeyValuePair<string, object>("D", DateTime.Now));
                        wizard.Next();
                    }
                    else if (wizard.SelectedPage == wizard.Pages[2])
                    {
                        done = form;
                        if (states)
                            timer.Stop();
                        else
                        {
                            Runner.Note("schema", ScriptHelper.GetScriptSettingLine(ScriptTarget.Products).SchemaFileName);
                            Runner.Note("output", File.ReadAllLines(ScriptHelper.GetScriptSettingLine(ScriptTarget.Products).OutputFile).Last());
                            Runner.Note("results", string.Join("|", form.Controls.Find("resultTextBox", true).Select(c => c.Text)));
                        }
                        wizard.Next();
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
