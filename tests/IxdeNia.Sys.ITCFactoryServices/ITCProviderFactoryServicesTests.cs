/*
 * Checks that the service factory resolves names from the test configuration. Lookup ignores
 * surrounding spaces and case. Persistent entries give one shared instance, while the others build
 * a new object on each call. Unknown names, classes that are not services and missing factories
 * each raise their own exception. The constructor calls SysTestContext.Init before every test.
 */
using IxdeNia.Sys.ITCFactoryServices;
using Ox.Tests.Sys;
using Xunit;

namespace Ox.Tests.ITCFactoryServices
{
    /// <summary>
    /// The SOA factory builds the services that the "SOAEnvirronement" section of tests/App.config
    /// declares, through the default factory.
    /// </summary>
    public class ITCProviderFactoryServicesTests
    {
        public ITCProviderFactoryServicesTests()
        {
            SysTestContext.Init();
        }

        [Fact]
        public void Service_BuildsTheServiceDeclaredUnderThatName()
        {
            // The name is padded and lower-case, yet it resolves, and the element name comes back
            // upper-case, so names are matched trimmed and without regard to case.
            var service = (ITestCounterService)ITCProviderFactoryServices.Service(" testcounter ");

            Assert.IsType<TestCounterService>(service);
            Assert.Equal("TESTCOUNTER", service.InfosElement.Name);
            Assert.NotNull(service.Owner);
        }

        [Fact]
        public void Service_PersistentIsShared_NonPersistentIsNewEachTime()
        {
            // Assert.Same needs one reference for both TestCounter lookups, while TestCounterNew
            // must give two distinct objects.
            Assert.Same(ITCProviderFactoryServices.Service("TestCounter"), ITCProviderFactoryServices.Service("TestCounter"));
            Assert.NotSame(ITCProviderFactoryServices.Service("TestCounterNew"), ITCProviderFactoryServices.Service("TestCounterNew"));
        }

        [Fact]
        public void Service_UnknownName_Throws()
        {
            // Each failure case below has its own exception type, so a test can tell a missing
            // name from a bad class or a missing factory.
            Assert.Throws<ServiceNoFoundException>(() => ITCProviderFactoryServices.Service("NoSuchService"));
        }

        [Fact]
        public void Service_ClassThatIsNoService_Throws()
        {
            Assert.Throws<InvalideTypeServiceException>(() => ITCProviderFactoryServices.Service("TestNotAService"));
        }

        [Fact]
        public void Service_UnknownFactory_Throws()
        {
            Assert.Throws<FactoryServicesNoFoundException>(() => ITCProviderFactoryServices.Service("TestNoFactory"));
        }
    }
}
