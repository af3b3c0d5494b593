using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Module;
using Ox.CommonApplicationServices.Classes;
using Ox.DataPlug.Application.Handler;
using Ox.DataPlug.Application.Helper;
using Ox.ProxyApplicationServices.Configuration;
using Ox.ProxyApplicationServices.RuntimeServices.Contracts;
using Ox.Sys.ApplicationDomain;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Tests.OxSys;
using Xunit;

// The service of the shop's server context, installed in the tests' domain as the program's exe
// installs it in its own.
[assembly: OxInstallService(typeof(Ox.ProxyApplicationServices.RuntimeServices._InnerProxyService))]

namespace Ox.Tests.SageMurano
{
    /// <summary>
    /// The connector loaded as Ox.DataPlug.Application's handler for SageES\200c loads it: its version checked against
    /// the program's, then by its file under that folder, into an application domain of its own
    /// through Valnetia.Framework.System.ApplicationDomain.
    /// </summary>
    public class PlugInLoadTests
    {
        [Fact]
        public void PlugInPassesTheVersionCheckAndIsLoadedFromItsFolderIntoItsOwnDomain()
        {
            var handler = (AbstractPlugInIdentityEventsHandler)FormatterServices.GetUninitializedObject(typeof(LoadPlugIn_SageES_Murano_Handler));
            string pluginFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, handler.FriendlyName, handler.AssemblyFileName);

            Assert.True(InnerServicesHelper.PlugInVersionIsOK(pluginFile, handler.SRName, handler.DownloadName));
            OpenScript.PlugInLoadTests.LoadsFromItsFolderIntoItsOwnDomain(typeof(LoadPlugIn_SageES_Murano_Handler));
        }

        /// <summary>
        /// The connector's domain calls the shop's server chosen at start (URL=), which Ox.ProxyApplicationServices's handler
        /// takes from the program's domain (before, under Mono, Ox.ProxyApplicationServices loaded in the connector's domain
        /// after its start raised no AssemblyLoad, and the domain called the production address).
        /// </summary>
        [Fact]
        public void TheConnectorsDomainCallsTheShopServerChosenAtStart()
        {
            ContextUrl.SetArgsContext = new[] { "URL=http://127.0.0.1:1/shop" };

            OpenScript.PlugInLoadTests.LoadsFromItsFolderIntoItsOwnDomain(typeof(LoadPlugIn_SageES_Murano_Handler), ReadContext);

            Assert.Equal("URL=http://127.0.0.1:1/shop", Environment.GetEnvironmentVariable("OX_TESTS_PLUGIN_CONTEXT"));
        }

        /// <summary>In the connector's domain: its shop server context, into the process's environment.</summary>
        private static void ReadContext()
        {
            Environment.SetEnvironmentVariable("OX_TESTS_PLUGIN_CONTEXT", ContextUrl.GetStringContext ?? "none");
        }

        /// <summary>
        /// The services the program's domain installs from its exe, as its start installs them:
        /// among them the shop's server context (the start argument URL=), which each connector's
        /// domain takes when Ox.ProxyApplicationServices loads there (ProxyApplicationServiceHandler).
        /// </summary>
        [Fact]
        public void TheProgramsDomainServesItsShopServerToTheConnectorDomains()
        {
            var provider = new DefaultServiceProvider(TestAppDomainContext.Current.IdentityAppDomain, new ProgramDomainContext());

            var service = provider.GetService(typeof(IOxProxyService)) as IOxProxyService;

            Assert.NotNull(service);
            Assert.Equal(ContextUrl.GetStringContext, service.GetContext);
        }

        /// <summary>The tests' domain context, with the program's exe as its entry assembly.</summary>
        private sealed class ProgramDomainContext : OxObject, IOxAppDomainContext
        {
            private readonly IOxAppDomainContext tests = TestAppDomainContext.Current;
            public event OxAppDomainErrorHandler OnError { add { } remove { } }
            public event OxAppDomainErrorHandler AsyncOnError { add { } remove { } }
            public event EventHandler Initialization { add { } remove { } }
            public event EventHandler Finalization { add { } remove { } }
            public event EventHandler OnStarted { add { } remove { } }
            public IOxIdentityAppDomain IdentityAppDomain { get { return tests.IdentityAppDomain; } }
            public bool Debug { get { return false; } }
            public bool StartScheduler { get { return false; } }
            public DataPlugModeEnum DataPlugMode { get { return default(DataPlugModeEnum); } }
            public bool IsXCopySite { get { return false; } }
            public object Context { get { return null; } }
            public IWrapperConfigManager ConfigManger { get { return null; } }
            public Assembly GetEntryAssembly() { return typeof(LoadPlugIn_SageES_Murano_Handler).Assembly; }
            public IOxAppIdProvider GetAppIdProvider() { return tests.GetAppIdProvider(); }
            public IITCInfosFileAssembly[] GetDependentAssemblies() { return tests.GetDependentAssemblies(); }
            public void InstallThreadExceptionProxy(IOxThreadExceptionProxy proxy) { }
            public void UninstallThreadExceptionProxy() { }
            public IOxServiceProvider GetServiceProvider() { return tests.GetServiceProvider(); }
        }
    }
}
