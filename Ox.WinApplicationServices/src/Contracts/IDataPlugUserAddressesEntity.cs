/*
 * Extends the user shipping address and user-id contracts with the address's own Id, the owning
 * UserId and an AppID string.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugUserAddressesEntity.
    /// </summary>
    public interface IDataPlugUserAddressesEntity : IUserShippingAddressEntity, IUserIdEntity
    {
        int Id { get; set; }

        int UserId { get; set; }

        string AppID { get; set; }
    }
}
