/*
 * Sets up a process-wide application-domain context the way a program does: the assembly
 * attributes ask for the framework's system services and install TestClockService.
 * TestAppDomainContext.Current builds the single context lazily under a lock. When there is no
 * entry assembly, it first installs TestEntryAssemblyProvider, which reports the test assembly
 * instead. The context then creates its service provider and handler list. The tests check that
 * this context is the domain's current one and that its provider holds the installed services,
 * then register, find and remove TestGreetingService on that same provider. The scheduler tests
 * also rely on this context.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Module;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxSecurity;
using Xunit;

// The test assembly stands for the program's entry assembly: it asks for the framework's system
// services and installs one service of its own.
[assembly: OxInstallSysService(true)]
[assembly: OxAutoInstallService]
[assembly: OxInstallService(typeof(Ox.Tests.OxSys.TestClockService))]

namespace Ox.Tests.OxSys
{
    /// <summary>
    /// Contract under which the attribute on TestClockService registers it.
    /// </summary>
    public interface ITestClockService
    {
        DateTime Now { get; }
    }

    [OxServiceComponent(TypeOfContractService = typeof(ITestClockService))]
    public sealed class TestClockService : OxObject, ITestClockService
    {
        /// <summary>
        /// Returns a fixed date, so a service that was found can be told apart from the system
        /// clock.
        /// </summary>
        public DateTime Now { get { return new DateTime(2020, 1, 2); } }
    }

    public interface ITestGreetingService
    {
        string Greet(string name);
    }

    /// <summary>
    /// Not installed by an assembly attribute; the test registers and removes it by hand.
    /// </summary>
    [OxServiceComponent(TypeOfContractService = typeof(ITestGreetingService))]
    public sealed class TestGreetingService : OxObject, ITestGreetingService
    {
        public string Greet(string name) { return "Hello " + name; }
    }

    /// <summary>
    /// The application-domain context of the tests' process (the program's is its OxApplication):
    /// one a process, set up as the program does, with its service provider and handler list.
    /// </summary>
    public sealed class TestAppDomainContext : OxObject, IOxAppDomainContext
    {
        /// <summary>
        /// Lock object for building the context, because xUnit runs test classes in parallel and
        /// all of them share one context.
        /// </summary>
        private static readonly object sync = new object();
        private static TestAppDomainContext current;
        /// <summary>
        /// Filled in by Current and returned from GetServiceProvider; it stays null on an instance
        /// that was not built through Current.
        /// </summary>
        private DefaultServiceProvider provider;

        public static TestAppDomainContext Current
        {
            get
            {
                // The check and the build happen inside one lock, so parallel first calls produce
                // one context and not several.
                lock (sync)
                {
                    if (current == null)
                    {
                        // The runner loads the tests in a domain without an entry assembly; the
                        // test assembly stands for the program's exe.
                        if (Assembly.GetEntryAssembly() == null)
                            IxdeNia.Sys.Utils.AssemblyUtils.Provider = new TestEntryAssemblyProvider();
                        var context = new TestAppDomainContext();
                        // The provider is created with the context's identity and the context
                        // itself, so the services it installs belong to this domain.
                        context.provider = new DefaultServiceProvider(context.IdentityAppDomain, context);
                        // The handler list is not kept; only its construction with the context is
                        // needed.
                        new OxAppDomainHandlerList(context);
                        current = context;
                    }
                    return current;
                }
            }
        }

        public event OxAppDomainErrorHandler OnError;
        public event OxAppDomainErrorHandler AsyncOnError;
        public event EventHandler Initialization;
        public event EventHandler Finalization;
        public event EventHandler OnStarted;

        public IOxIdentityAppDomain IdentityAppDomain { get { return OxAppDomainManager.CurrentIdentity; } }
        public bool Debug { get { return false; } }
        /// <summary>
        /// This context does not ask for the scheduler to be started; the scheduler tests start it
        /// themselves.
        /// </summary>
        public bool StartScheduler { get { return false; } }
        public DataPlugModeEnum DataPlugMode { get { return default(DataPlugModeEnum); } }
        public bool IsXCopySite { get { return false; } }
        public object Context { get { return null; } }
        public IWrapperConfigManager ConfigManger { get { return null; } }

        /// <summary>
        /// Always the test assembly, so the assembly-level attributes declared here are the ones
        /// read as the program's.
        /// </summary>
        public Assembly GetEntryAssembly() { return typeof(TestAppDomainContext).Assembly; }
        /// <summary>
        /// A new provider on each call; both ids are the same fixed value.
        /// </summary>
        public IOxAppIdProvider GetAppIdProvider() { return new TestAppIdProvider(); }

        /// <summary>The ids the program stamps on the rows it writes (read by Ox.WinCRUDServices's triggers).</summary>
        private sealed class TestAppIdProvider : IOxAppIdProvider
        {
            public string GetAppID() { return "OXTESTS"; }
            public string GetUAppID() { return "OXTESTS"; }
        }
        public IITCInfosFileAssembly[] GetDependentAssemblies() { return new IITCInfosFileAssembly[0]; }
        public void InstallThreadExceptionProxy(IOxThreadExceptionProxy proxy) { }
        public void UninstallThreadExceptionProxy() { }
        /// <summary>
        /// The provider that Current created.
        /// </summary>
        public IOxServiceProvider GetServiceProvider() { return provider; }
    }

    /// <summary>
    /// The runtime's assembly provider, with the test assembly as entry assembly.
    /// </summary>
    public sealed class TestEntryAssemblyProvider : IxdeNia.Sys.Utils.AbstractAssemblyProvider
    {
        public override Assembly Load(string assemblyName)
        {
            // A path to an existing file is loaded from that file; anything else is treated as an
            // assembly name.
            return System.IO.File.Exists(assemblyName) ? Assembly.LoadFrom(assemblyName) : Assembly.Load(assemblyName);
        }

        public override Assembly Load(AssemblyName assemblyName) { return Assembly.Load(assemblyName); }
        public override AssemblyName GetAssemblyName(string assemblyName) { return new AssemblyName(assemblyName); }
        /// <summary>
        /// Uses the real entry assembly when there is one, and the test assembly otherwise.
        /// </summary>
        public override Assembly GetEntryAssembly() { return Assembly.GetEntryAssembly() ?? typeof(TestEntryAssemblyProvider).Assembly; }
        public override Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }
    }

    public class ServiceProviderTests
    {
        [Fact]
        public void ContextOfTheDomainHoldsItsInstalledServices()
        {
            TestAppDomainContext context = TestAppDomainContext.Current;
            // The context registers itself with the domain manager as it is built.
            Assert.Same(context, OxAppDomainManager.CurrentAppDomainContext);
            Assert.True(context.IdentityAppDomain.IsEntryAppDomain);

            IOxServiceProvider provider = context.GetServiceProvider();
            Assert.True(provider.Contains(typeof(ITestClockService)));
            var clock = OxAppDomainHelper.FindService<ITestClockService>(context, OxFindService.Current);
            Assert.Equal(new DateTime(2020, 1, 2), clock.Now);

            // The error-log proxy is one of the system services requested by
            // OxInstallSysService(true).
            Assert.NotNull(OxAppDomainHelper.FindService<IProxyLogErrorAppDomainService>(context, OxFindService.Current));
        }

        [Fact]
        public void ServicesAreRegisteredFoundAndRemoved()
        {
            TestAppDomainContext context = TestAppDomainContext.Current;
            // Registering services at run time goes through the provider's setter interface.
            var setter = (IOxSetServiceProvider)context.GetServiceProvider();

            setter.SetService(new TestGreetingService(), context.IdentityAppDomain);
            try
            {
                var greeting = (ITestGreetingService)context.GetServiceProvider().GetService(typeof(ITestGreetingService));
                Assert.Equal("Hello Ann", greeting.Greet("Ann"));
            }
            finally
            {
                // Removed in finally, so the shared provider never keeps the service after this
                // test, even when an assertion fails.
                setter.RemoveService(typeof(ITestGreetingService), context.IdentityAppDomain);
            }
            // After removal the provider gives back null, not an exception.
            Assert.Null(context.GetServiceProvider().GetService(typeof(ITestGreetingService)));
        }
    }
}
