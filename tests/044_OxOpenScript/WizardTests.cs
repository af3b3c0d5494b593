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
    /// [SCHEDULER] and [TALEND], on an account whose product script (installed in the account's script
    /// folder as the install does it) writes a CSV file given by its line (#0#produits.csv#), with the
    /// import format saved under that file's name: the wizard run through its pages runs the script,
    /// keeps the format's name in the line and ends on the import's result (failed before the script was
    /// started by its path and before the wizard named the format).
    /// </summary>
    public class WizardTests
    {
        [Fact]
        public void ImportProductsWizardRunsTheScriptAndImportsItsFileWithItsFormat()
        {
            using (var shop = new ShopStandIn())
            {
                var seen = OpenScriptStart.RunInDomain<WizardRunner>(shop, "DataPlugOpenScriptWizard", runner => runner.Run(shop.Port));
                string all = string.Join(" | ", seen.Select(p => p.Key + "=" + p.Value));
                Assert.True(seen.ContainsKey("schema"), all);
                Assert.Equal("WIZ-P2;Table wiz;2", seen["output"]);
                Assert.Equal("produits", seen["schema"]);
                Assert.Equal("Products imported", seen["results"]);
            }
        }
    }

    public sealed class WizardRunner : MarshalByRefObject
    {
        private readonly List<string> seen = new List<string>();

        /// <summary>
        /// Program.Main with the shop's URL; the welcome wizard keeps Excel/CSV; once the main window shows
        /// its Open Script entry, the product script is put in place in the plug-in's domain and Import des
        /// produits chosen, its wizard driven there (Next, then Terminer on its results, where the script's
        /// output, the line's import format and the results are noted).
        /// </summary>
        public string[] Run(int shopPort)
        {
            OpenScriptStartRunner.RunProgram(shopPort, main => main.OpenScriptToolStripMenuItem.Available, main =>
            {
                object identity = OxRuntimeAppDomain.CurrentDomain.GetAppDomainChild("OpenScript").Identity;
                var plugInDomain = (AppDomain)identity.GetType().GetMethod("GetAppDomain").Invoke(identity, null);
                var driver = new WizardDriver { Runner = this, DataDir = DataPlugTestContext.DataDir, FormatFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportFormat", "Products.oximport") };
                plugInDomain.DoCallBack(driver.Start);
                main.OpenScriptToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Import des produits").PerformClick();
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
                // The local database (its driver, which the exe's own configuration loads, and the tests' file), in the plug-in's domain too.
                typeof(IxdeNia.Sys.RegisterClasse.ControlerRegisterClass).GetMethod("DoLoadModule", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new AssemblyLoadEventArgs(AppDomain.CurrentDomain.Load("ZalteRix")) });
                Ox.Sys.OxServices.Data.DataHelper.SetDataBasePath(DataDir);
                // The script folder as the install leaves it: the script, and its line in the account's settings.
                int account = ScriptHelper.Identity.AccountId;
                string folder = Path.Combine(Ox.WinCRUDServices.Helpers.Misc.OpenScriptSettingsDirectory(account), "WizProducts");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "products.sh"), "#!/bin/sh\nprintf 'ItemSKU;Name;QtyInStock\\r\\nWIZ-P1;Lampe wiz;4\\r\\nWIZ-P2;Table wiz;2\\r\\n' > \"$(printf '%s' \"$1\" | tr '\\\\' /)\"\n");
                Process.Start("chmod", "+x \"" + Path.Combine(folder, "products.sh") + "\"").WaitForExit();
                var script = new Script { InternalName = "WizProducts", Target = ScriptTarget.Products, ExecutableFileName = "products.sh", WorkingDirectory = folder };
                script.Arguments.Add(new ScriptArgument { Parameter = "\"#0#produits.csv#\"", ScriptType = ScriptType.File, ScriptDirection = ScriptDirection.OutputPreFilled });
                var settings = new ScriptsSettings(account);
                settings.TargetSettings.Add(new ScriptSettings(script, true));
                ScriptHelper.OpenScriptSetting = settings;
                ScriptHelper.SetOutputPreFilledRelativePath(settings);
                File.Copy(FormatFile, Ox.WinCRUDServices.Helpers.Misc.OpenScriptProductImportSchemaFileName("produits", account), true);
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form == null || !form.IsHandleCreated) return;
                    if (form.GetType().Name != "ImportProductWizardForm")
                    {
                        Runner.Note("plug-in dialog", form.GetType().Name + " " + form.Text);
                        form.Close();
                        return;
                    }
                    var wizard = form.Controls.OfType<OxWizard>().Single();
                    if (wizard.IsBusy) return;
                    if (wizard.SelectedPage == wizard.Pages[0])
                        wizard.Next();
                    else if (wizard.SelectedPage == wizard.Pages[2])
                    {
                        timer.Stop();
                        Runner.Note("schema", ScriptHelper.GetScriptSettingLine(ScriptTarget.Products).SchemaFileName);
                        Runner.Note("output", File.ReadAllLines(ScriptHelper.GetScriptSettingLine(ScriptTarget.Products).OutputFile).Last());
                        Runner.Note("results", string.Join("|", form.Controls.Find("resultTextBox", true).Select(c => c.Text)));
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
