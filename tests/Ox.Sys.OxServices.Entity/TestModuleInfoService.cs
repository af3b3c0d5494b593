using IxdeNia.Sys.ITCFactoryServices.Classes;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.Tests.OxServicesEntity
{
    /// <summary>
    /// Module service that tests/App.config declares in "SOAEnvirronement" as TestModuleInfo: the
    /// account has the modules the test grants, and no others.
    /// </summary>
    public sealed class TestModuleInfoService : ITCService, IOxModuleInfoServices
    {
        public static string[] Granted = new string[0];

        public IOxAccountModules ModulesGet(IWSIdentity identity)
        {
            OxAccountModules modules = new OxAccountModules(identity);
            foreach (string code in Granted)
                modules.AddModule(new OxModuleInfo(code));
            return modules;
        }
    }
}
