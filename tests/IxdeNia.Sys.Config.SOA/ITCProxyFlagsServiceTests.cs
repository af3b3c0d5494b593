/*
 * Checks how ITCProxyFlagsService turns a flag into a service, either by the caller's assembly or
 * by tier, giving the service name or an instance. It also checks the exceptions thrown for an
 * unknown flag or assembly, an empty flag name, and a flag whose service the factory cannot build.
 * SysTestContext.Init runs first because the flags and services come from the tests'
 * configuration.
 */
using IxdeNia.Sys.Config.SOA;
using IxdeNia.Sys.ITCFactoryServices;
using Ox.Tests.ITCFactoryServices;
using Ox.Tests.Sys;
using Xunit;

namespace Ox.Tests.ConfigSOA
{
    /// <summary>
    /// Flags of the "FlagsService" section of tests/App.config name services of the
    /// "SOAEnvirronement" section; the proxy hands out those services.
    /// </summary>
    public class ITCProxyFlagsServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the context is initialised before every
        /// test.
        /// </summary>
        public ITCProxyFlagsServiceTests()
        {
            SysTestContext.Init();
        }

        [Fact]
        public void Service_FlagOfTheCallersAssembly_GivesItsService()
        {
            var service = ITCProxyFlagsService.Service(typeof(ITCProxyFlagsServiceTests).Assembly, "Counter");

            Assert.IsType<TestCounterService>(service);
        }

        [Fact]
        public void ServiceApplication_FlagOfTheTier_GivesItsService()
        {
            Assert.Equal("TESTCOUNTERNEW", ITCProxyFlagsService.GetNameService("AppCounter", TypeFlagService.Application));
            Assert.IsType<TestCounterService>(ITCProxyFlagsService.ServiceApplication("AppCounter"));
        }

        [Fact]
        public void UnknownFlagOrAssembly_Throws_UnlessAskedNotTo()
        {
            Assert.Throws<ProxyFlagServiceInconuException>(() => ITCProxyFlagsService.ServiceApplication("Nope"));
            Assert.Throws<ProxyFlagServiceInconuException>(() => ITCProxyFlagsService.Service("No.Such.Assembly", "Counter"));
            // With false as the last argument, an unknown flag gives an empty name instead of an
            // exception.
            Assert.Equal(string.Empty, ITCProxyFlagsService.GetNameService("Nope", TypeFlagService.Client, false));
        }

        [Fact]
        public void EmptyFlagName_Throws()
        {
            Assert.Throws<ProxyFlagServiceNomFlagNonRenseigneException>(() => ITCProxyFlagsService.ServiceSocle(""));
        }

        [Fact]
        public void FlagOfAnUnknownService_WrapsTheFactoryError()
        {
            var error = Assert.Throws<ProxyFlagsServiceException>(
                () => ITCProxyFlagsService.Service(typeof(ITCProxyFlagsServiceTests).Assembly, "Missing"));

            // The factory's own error stays reachable as the inner exception.
            Assert.IsType<ServiceNoFoundException>(error.InnerException);
        }
    }
}
