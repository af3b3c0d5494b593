using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.ApplicationDomain;
using Ox.Tests.OxSys;
using Xunit;

namespace Ox.Tests.ApplicationDomainLoader
{
    public class PlugInLoaderTests
    {
        /// <summary>
        /// The loader in the new domain refuses an assembly without [assembly: OxPlugInAssembly]:
        /// the load fails and no child is kept.
        /// </summary>
        [Fact]
        public void AssemblyNotMarkedAsPlugInIsRefused()
        {
            Assert.NotNull(TestAppDomainContext.Current);
            IOxAppDomain domain = OxRuntimeAppDomain.CurrentDomain;
            string file = PlugInAppDomainTests.BuildPlugIn("OxTestNotPlugIn", "public class NotPlugIn { }");

            IDataResult<IOxAppDomainChild> loaded = domain.LoadPlugIn("OxTestNotPlugIn", file);

            Assert.True(loaded.IsError);
            Assert.False(domain.IsLoad("OxTestNotPlugIn"));
        }
    }
}
