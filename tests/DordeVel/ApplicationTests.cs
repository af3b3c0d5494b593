/*
 * Tests start-up pieces of the application against the active configuration manager: parsing of
 * start arguments into OxContextApplication, reading of the SettingApplication section, and the
 * single-instance lock that section creates. The asserted setting values, such as single instance
 * on, async mode off and a 60000 garbage interval, have to match what that configuration holds.
 */
using System;
using DordeVel;
using DordeVel.Configuration;
using IxdeNia.Sys.ITCSecurity;
using IxdeNia.Sys.Utils;
using Xunit;

namespace Ox.Tests.DordeVel
{
    public class ApplicationTests
    {
        private static IOxSettingApplication ReadSetting()
        {
            // As OxContextApplication.BeginInit reads it.
            return (IOxSettingApplication)ConfigurationUtils.ActifConfigManager.GetApplicationSection("SettingApplication");
        }

        [Fact]
        public void StartArguments_AreParsedIntoTheContext()
        {
            // These arguments cover three forms: a bare flag with no '=', a pair with spaces
            // around '=', and a pair written without spaces. The assertions below expect keys to
            // be matched case-insensitively and the spaces to be trimmed.
            OxContextApplication context = new OxContextApplication(ConfigurationUtils.ActifConfigManager,
                new[] { "SANDBOX", "url = http://127.0.0.1:8080/shop", "AUTOCONNECT=MyShop" });

            Assert.True(context.ContainsKey("sandbox"));
            Assert.Equal(string.Empty, context.GetArg("SANDBOX"));
            Assert.Equal("http://127.0.0.1:8080/shop", context.GetArg("URL"));
            Assert.Equal("MyShop", context.GetArg("AutoConnect"));
            Assert.False(context.ContainsKey("PROD"));
            // For a missing key, the two-argument GetArg returns the given fallback instead of
            // failing.
            Assert.Equal("none", context.GetArg("PROD", "none"));
        }

        [Fact]
        public void SettingApplicationSection_IsRead()
        {
            IOxSettingApplication setting = ReadSetting();

            Assert.NotNull(setting);
            Assert.True(setting.Security.SingleInstance);
            Assert.False(setting.General.AsyncOperationMode);
            Assert.Equal(60000, setting.General.IntervalGarbage);
            Assert.True(setting.General.ForcesGarbage);
        }

        [Fact]
        public void SingleInstanceLock_RefusesASecondInstance()
        {
            IOxSettingApplication setting = ReadSetting();
            // A new GUID per run gives the lock a name that no other test or running process
            // holds.
            string name = "OxTests_" + Guid.NewGuid().ToString("N");

            // As the start-up step does with the process name.
            IITCLockAppDomain first = setting.NewLockAppDomain(name);
            IITCLockAppDomain second = setting.NewLockAppDomain(name);
            try
            {
                Assert.True(first.Lock());
                // A second lock with the same name is refused while the first holds it, and it
                // succeeds once the first lock is released.
                Assert.False(second.Lock());
                first.UnLock();
                Assert.True(second.Lock());
            }
            finally
            {
                // Releasing both locks here keeps a failed assertion from leaving the named lock
                // held for the rest of the run.
                if (first.IsLock) first.UnLock();
                if (second.IsLock) second.UnLock();
            }
        }
    }
}
