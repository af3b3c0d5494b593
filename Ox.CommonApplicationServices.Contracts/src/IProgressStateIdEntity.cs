using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Identifies a progress state by its OxId.
    /// </summary>
    public interface IProgressStateIdEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
    }
}
