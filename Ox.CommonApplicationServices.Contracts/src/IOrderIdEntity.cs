using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Identifies an order by its OxId.
    /// </summary>
    public interface IOrderIdEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
    }
}
