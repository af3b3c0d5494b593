/*
 * Creates empty instances of the user contracts. NewUserAddressEntity and NewUserAddressIdEntity
 * return the shipping-address types.
 */
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IUserFactory : IOxEntityFactory
    {
        IUserEntity NewUserEntity();
        IUserIdEntity NewUserIdEntity();
        IUserListEntity NewUserListEntity();

        IUserShippingAddressEntity NewUserAddressEntity();
        IUserShippingAddressIdEntity NewUserAddressIdEntity();
    }
}
