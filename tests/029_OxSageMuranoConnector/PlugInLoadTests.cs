using Ox.DataPlug.Application.Handler;
using Xunit;

namespace Ox.Tests.SageMurano
{
    /// <summary>
    /// The connector loaded as 039's handler for SageES\200c loads it: by its file under that
    /// folder, into an application domain of its own through 014.
    /// </summary>
    public class PlugInLoadTests
    {
        [Fact]
        public void PlugInIsLoadedFromItsFolderIntoItsOwnDomain()
        {
            OpenScript.PlugInLoadTests.LoadsFromItsFolderIntoItsOwnDomain(typeof(LoadPlugIn_SageES_Murano_Handler));
        }
    }
}
