using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Identifies a user shipping address by its OxId.
    /// </summary>
    public interface IUserShippingAddressIdEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
    }
}
