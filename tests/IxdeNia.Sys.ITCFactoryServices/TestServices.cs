using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace Ox.Tests.ITCFactoryServices
{
    /// <summary>Facade of the service that tests/App.config registers in "SOAEnvirronement".</summary>
    public interface ITestCounterService : IITCService
    {
        int Next();
    }

    public sealed class TestCounterService : ITCService, ITestCounterService
    {
        private int count;

        public int Next()
        {
            return ++count;
        }
    }

    /// <summary>Registered as a service although it is not an IITCService.</summary>
    public sealed class NotAService
    {
    }
}
