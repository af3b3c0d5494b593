using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Identifies a tax rate by its OxId.
    /// </summary>
    public interface ITaxRateOxIdEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
    }
}
