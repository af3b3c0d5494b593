using IxdeNia.Sys.ITCFactoryServices;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Tests.Sys;
using Xunit;

namespace Ox.Tests.OxServicesEntity
{
    /// <summary>
    /// An account's module list is reloaded, on Refresh, from the module service that the factory
    /// finds by name; the list holds what that service grants and nothing else.
    /// </summary>
    public class OxAccountModulesTests
    {
        public OxAccountModulesTests()
        {
            SysTestContext.Init();
        }

        [Fact]
        public void Refresh_HoldsExactlyTheModulesTheServiceGrants()
        {
            IWSIdentity identity = WSIdentityHelper.NotAuthorizedWSIdentity;
            IITCInfosElement serviceInfo = ((IITCService)ITCProviderFactoryServices.Service("TestModuleInfo")).InfosElement;
            IOxAccountModules modules = new OxAccountModules(identity, serviceInfo);
            Assert.False(modules.Contains("[EXCEL]"));

            TestModuleInfoService.Granted = new[] { "[EXCEL]" };
            ((IWSDataContext)modules).Refresh();
            Assert.True(modules.Contains("[EXCEL]"));
            Assert.Equal("[EXCEL]", modules.Find("[EXCEL]").Code);
            Assert.False(modules.Contains("[OPENSCRIPT]"));

            // A module the service no longer grants is gone after the next refresh.
            TestModuleInfoService.Granted = new string[0];
            ((IWSDataContext)modules).Refresh();
            Assert.False(modules.Contains("[EXCEL]"));
            Assert.Empty(modules.Modules);
        }

        [Fact]
        public void Refresh_WithoutService_LeavesTheListEmpty()
        {
            TestModuleInfoService.Granted = new[] { "[EXCEL]" };
            IOxAccountModules modules = OxAccountModulesHelper.Empty(WSIdentityHelper.NotAuthorizedWSIdentity);

            ((IWSDataContext)modules).Refresh();

            Assert.Empty(modules.Modules);
        }
    }
}
