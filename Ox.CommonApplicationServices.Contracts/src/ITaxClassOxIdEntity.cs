using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Identifies a tax class by its OxId.
    /// </summary>
    public interface ITaxClassOxIdEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
    }
}
