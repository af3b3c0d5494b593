using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;
using Ox.CommonApplicationServices.Helper;
using OxExtendDataPlugSetup;
using Xunit;

namespace Ox.Tests.Setup
{
    /// <summary>
    /// The installer's custom action, called as the installer calls it (Install, then Commit with
    /// the saved state), its per-user folders in a temporary folder.
    /// </summary>
    public class DataBaseCopyTests : IDisposable
    {
        private const string SettingsKey = @"SOFTWARE\Valnetia DataPlug\Settings";
        private readonly string root = Path.Combine(Path.GetTempPath(), "OxTests003_" + Guid.NewGuid().ToString("N"));
        private readonly string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly bool hadProductKey;

        /// <summary>
        /// .NET's Installer.Install raises AfterInstall, where DataBaseCopy does its job; Mono's
        /// raises nothing, so under Mono this host raises it after Install as .NET does.
        /// </summary>
        private sealed class Setup : DataBaseCopy
        {
            public override void Install(IDictionary stateSaver)
            {
                base.Install(stateSaver);
                if (Type.GetType("Mono.Runtime") != null)
                    OnAfterInstall(stateSaver);
            }
        }

        public DataBaseCopyTests()
        {
            // under Mono, the local application data folder is $XDG_DATA_HOME
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia DataPlug"))
                hadProductKey = key != null;
        }

        public void Dispose()
        {
            OSVersionsHelper.OSVersion = null;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            if (!hadProductKey)
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Valnetia DataPlug", false);
            Directory.Delete(root, true);
        }

        /// <summary>Mono's InstallContext keeps a leading '/' in the names: the parameters go without.</summary>
        private static void Run(params string[] parameters)
        {
            using (Setup setup = new Setup { Context = new InstallContext(null, parameters) })
            {
                Hashtable state = new Hashtable();
                setup.Install(state);
                setup.Commit(state);
            }
        }

        [Fact]
        public void InstallThenCommit_PreparesTheDatabaseFolderAndWritesTheSettings()
        {
            OSVersionsHelper.OSVersion = new OperatingSystem(PlatformID.Win32NT, new Version(10, 0, 19045, 0));

            Run("isolang=fr", "isallusers=0", "productversion=11.40");

            string dataDir = DataApplicationHelper.GetPathDataPlugDataCurrentUser;
            Assert.StartsWith(root, dataDir);
            Assert.True(Directory.Exists(dataDir));
            string config = File.ReadAllText(Path.Combine(root, "Valnetia", "MiroVanPlugConfig"));
            Assert.Contains(dataDir, config);
            Assert.Contains(">fr<", config);
            using (RegistryKey settings = Registry.LocalMachine.OpenSubKey(SettingsKey))
            {
                Assert.Equal("ME", settings.GetValue("MODE_INSTALLATION"));
                Assert.Equal("FALSE", settings.GetValue("FIRST_INSTALLATION"));
                Assert.Equal("11.40", settings.GetValue("VERSION_DATAPLUG"));
                Assert.Equal("fr", settings.GetValue("LANGUAGE"));
            }
        }

        [Fact]
        public void Install_RefusesAnUnknownSystemAndAnEditionNoLongerSupported()
        {
            // the system read as it is here (Unix): no Windows version
            OSVersionsHelper.OSVersion = new OperatingSystem(PlatformID.Unix, new Version(6, 1));
            InstallException unknown = Assert.Throws<InstallException>(() => Run("isallusers=0"));
            Assert.StartsWith("Valnetia DataPlug can't be installed on the following OS version: \"", unknown.Message);

            OSVersionsHelper.OSVersion = new OperatingSystem(PlatformID.Win32NT, new Version(6, 1, 7601, 0));
            InstallException seven = Assert.Throws<InstallException>(() => Run("isolang=fr", "isallusers=0"));
            Assert.Equal("Valnetia DataPlug ne peut pas être installé sur ce système d'exploitation: \"Seven\"", seven.Message);

            Assert.False(Directory.Exists(Path.Combine(root, "Valnetia")));
        }
    }
}
