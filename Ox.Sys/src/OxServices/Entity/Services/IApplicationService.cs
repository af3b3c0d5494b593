using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity.Services
{
    /// <summary>
    /// An application service, created by the application services factory.
    /// </summary>
    public interface IApplicationService : IOxService
    {
    }
}
