using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.Utils;

namespace Ox.Tests.Sys
{
    /// <summary>
    /// What the program's start does first (OxContextApplication.BeginInit): installs the
    /// configuration manager, then starts the class registry. Both happen once per process.
    /// </summary>
    internal static class SysTestContext
    {
        private static readonly object sync = new object();

        public static void Init()
        {
            lock (sync)
            {
                if (ConfigurationUtils.ActifConfigManager == null)
                    ConfigurationUtils.InitConfigManager(ConfigurationUtils.DefautConfigManager);
                if (!ControlerRegisterClass.IsInit)
                    ControlerRegisterClass.AutoRegisterClassAssembly();
            }
        }
    }
}
