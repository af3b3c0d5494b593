/*
 * Tests the script connector using real files and processes. The constructor loads the test
 * configuration and signs in an identity for AccountId, so settings saved by an install can be
 * loaded back for that same account. One test zips a script folder with Compression, installs it
 * through ScriptHelper, and inspects the saved settings line. The other tests write a small shell
 * script through Runnable and run it with ScriptProcessor under an OxBackgroundWorker. They check
 * how arguments reach the script, that its output lands in the error details, and that a cancel
 * returns quickly and ends the script's process. A POSIX shell and chmod are required.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.CRUDServices;
using Ox.Tests.OxServicesData;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using Xunit;

namespace Ox.Tests.Scripts
{
    /// <summary>
    /// Scripts of the open script connector: installed from a zip for the signed-in account, then
    /// run with their parameters.
    /// </summary>
    public class ScriptTests : IDisposable
    {
        /// <summary>
        /// The same id is used for the signed-in identity, for InstallScripts and for
        /// ScriptsSettings.Load.
        /// </summary>
        private const int AccountId = 1016;
        /// <summary>
        /// The trailing separator lets paths below be built by plain concatenation, and the GUID
        /// gives each test its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests016_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public ScriptTests()
        {
            DataPlugTestContext.InitConfig();
            OxSecurityPrincipal.SetIdentity(new TestIdentity(AccountId));
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ZipOfScriptsIsInstalledForTheAccount()
        {
            string pack = folder + "pack" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(pack + "Export_Orders");
            // The descriptor gives target Orders, an executable, a version and one File input
            // argument whose parameter holds the #0# placeholder. The installed line is expected
            // to take its InternalName from the folder name, not from the XML's InternalName
            // element.
            File.WriteAllText(pack + "Export_Orders" + Path.DirectorySeparatorChar + "export.xml",
                "<?xml version=\"1.0\"?>\n<Script Target=\"Orders\">\n  <InternalName>ignored</InternalName>\n  <ExecutableFileName>export.sh</ExecutableFileName>\n"
                + "  <Version>2.1</Version>\n  <Arguments>\n    <ScriptArgument ScriptType=\"File\" Index=\"0\" ScriptDirection=\"Input\">\n"
                + "      <Parameter>-in #0#</Parameter>\n      <Description>Orders file</Description>\n    </ScriptArgument>\n  </Arguments>\n"
                + "  <Description>Exports the orders</Description>\n  <Languages>\n    <Language ISOCode=\"xx\">\n      <InternalName>Orders export</InternalName>\n    </Language>\n  </Languages>\n</Script>\n");
            File.WriteAllText(pack + "Export_Orders" + Path.DirectorySeparatorChar + "export.sh", "exit 0\n");
            string zip = folder + "scripts.zip";
            Assert.True(new Valnetia.Framework.Compression.Compression().CompressDirectory(pack, zip).IsOk);

            string destination = folder + "installed";
            // The result is disposed after use. Its ErrorDetails become the failure message if the
            // install does not succeed.
            using (IDataResult<bool> result = ScriptHelper.InstallScripts(zip, destination, AccountId))
                Assert.True(result.Data, result.ErrorDetails);

            Assert.True(File.Exists(Path.Combine(destination, "Export_Orders", "export.sh")));
            ScriptsSettings settings = ScriptsSettings.Load(AccountId);
            // Assert.Single fails if the account's settings hold any line besides this one.
            ScriptSettings line = Assert.Single(settings.TargetSettings);
            Assert.Equal("Export_Orders", line.InternalName);
            Assert.True(line.Active);
            Assert.Equal(ScriptTarget.Orders, line.Target);
            Assert.Equal("Orders", line.Target.ToString());
            // The working directory is the script's own folder under the install destination.
            Assert.Equal(Path.Combine(destination, "Export_Orders"), line.WorkingDirectory);
            Assert.Equal("-in #0#", Assert.Single(line.ScriptArguments).Parameter);
            Assert.Equal("Export_Orders", ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders).InternalName);
        }

        private ScriptSettings Runnable(string body, string value)
        {
            // run.sh is overwritten on every call, so a second Runnable in the same test replaces
            // the first script.
            File.WriteAllText(folder + "run.sh", "#!/bin/sh\n" + body + "\n");
            // WaitForExit makes sure the file is executable before the processor tries to start
            // it.
            Process.Start("chmod", "+x " + folder + "run.sh").WaitForExit();
            // There are two input arguments: a Text one whose #0# is filled with value, and an
            // Option passed as the fixed -fixed flag. The working directory is the test folder, so
            // files the script writes by relative path (args.txt, pid.txt) land there.
            return new ScriptSettings
            {
                WorkingDirectory = folder,
                ExecutableFileName = folder + "run.sh",
                Target = ScriptTarget.Products,
                ScriptArguments = new List<ScriptSettingArguments>
                {
                    new ScriptSettingArguments { Parameter = "-name #0#", ParameterEdited = value, ScriptType = ScriptType.Text, ScriptDirection = ScriptDirection.Input },
                    new ScriptSettingArguments { Parameter = "-fixed", ScriptType = ScriptType.Option, ScriptDirection = ScriptDirection.Input }
                }
            };
        }

        [Fact]
        public void ScriptRunsWithItsParameters()
        {
            // A path as the program writes it (Valnetia\DATA\) reaches the script with the system's separator; the line's redirections are the shell's.
            ScriptSettings script = Runnable("printf '%s' \"$# $1 $2 $3\" > args.txt; exit 0", "DATA\\shop");
            using (var worker = new OxBackgroundWorker())
            using (var processor = new ScriptProcessor(script))
                Assert.True(processor.Execute(worker).IsOk);
            // The output reads "3 -name DATA/shop -fixed": three arguments, #0# replaced by the
            // edited value with its backslash turned into /, and the option passed unchanged.
            Assert.Equal("3 -name DATA/shop -fixed", File.ReadAllText(folder + "args.txt").Trim());

            // What the script writes reaches the error's details.
            script = Runnable("echo refused; exit 1", "shop");
            using (var worker = new OxBackgroundWorker())
            using (var processor = new ScriptProcessor(script))
            {
                IResult result = processor.Execute(worker);
                // A nonzero exit must become an error whose details carry what the script printed.
                Assert.True(result.IsError && result.ErrorDetails.Contains("refused"), result.ErrorDetails);
            }
        }

        [Fact]
        public void CancelledRunIsLeftAtOnceAndTheScriptKilled()
        {
            // The script writes its own pid, then exec replaces the shell with sleep under that
            // same pid, so pid.txt names the process that must end.
            ScriptSettings script = Runnable("echo $$ > pid.txt; exec sleep 30", "shop");
            string pidFile = folder + "pid.txt";
            var watch = Stopwatch.StartNew();
            using (var worker = new OxBackgroundWorker { WorkerSupportsCancellation = true })
            using (var processor = new ScriptProcessor(script))
            {
                // Cancelled once the script runs.
                System.Threading.ThreadPool.QueueUserWorkItem(state =>
                {
                    // Waits for a non-empty pid file, so the cancel is sent only after the script
                    // has really started.
                    while (!File.Exists(pidFile) || File.ReadAllText(pidFile).Trim().Length == 0)
                        System.Threading.Thread.Sleep(50);
                    worker.CancelAsync();
                });
                // Execute blocks this thread while the pool thread cancels the worker.
                IResult result = processor.Execute(worker);
                // Windows kills the script's process tree; Mono has no WMI to list its children,
                // and reports that failure once the script itself is killed.
                Assert.True(result.IsOk || (result.IsError && result.ErrorDetails.Contains("not implemented")), result.ErrorDetails);
            }
            // Returning well under the 30-second sleep shows that Execute leaves on cancel instead
            // of waiting for the script to finish.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10));
            // GetProcessById throws ArgumentException when no process has that id, so this proves
            // the script's process is gone.
            Assert.Throws<ArgumentException>(() => Process.GetProcessById(int.Parse(File.ReadAllText(pidFile).Trim())));
        }
    }
}
