using System;
using System.IO;
using Ox.DataPlug.Application.Properties;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    public class SettingsTests
    {
        /// <summary>
        /// A user setting saved (Paramètres' backup interval) is read on the next start, and those
        /// left at their defaults keep them: each start is a domain of its own on the program's exe.
        /// </summary>
        [Fact]
        public void SavedUserSettingIsReadOnTheNextStart()
        {
            NewStart().SaveBackupDaysInterval(5);
            Assert.Equal("5 _", NewStart().SaveBackupDaysInterval(7));
        }

        private static SettingsRunner NewStart()
        {
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = Path.Combine(setup.ApplicationBase, "Ox.DataPlug.Application.exe.config");
            AppDomain domain = AppDomain.CreateDomain("DataPlugSettings", null, setup);
            // The settings are the exe's: a domain's entry assembly is set as its Main starts, which
            // a null argument stops at once.
            Assert.Throws<NullReferenceException>(() => domain.ExecuteAssembly(setup.ConfigurationFile.Replace(".config", ""), new string[] { null }));
            return (SettingsRunner)domain.CreateInstanceAndUnwrap(typeof(SettingsRunner).Assembly.FullName, typeof(SettingsRunner).FullName);
        }
    }

    public sealed class SettingsRunner : MarshalByRefObject
    {
        /// <summary>Reads the saved interval and image suffix separator, then saves the given interval.</summary>
        public string SaveBackupDaysInterval(int days)
        {
            string read = Settings.Default.BackupDaysInterval + " " + Settings.Default.ImageSuffixeSeparator;
            Settings.Default.BackupDaysInterval = days;
            Settings.Default.Save();
            return read;
        }
    }
}
