/*
 * Defines the user factory of EntityFactories, which builds fresh user, user-id, user-list,
 * shipping-address and shipping-address-id entities on every call. The single instance lives in
 * the static _UserFactory field and is reached through EntityFactories.UserFactory, typed
 * IUserFactory. The two address methods return shipping-address entity types.
 */
using System.Reflection.Emit;

using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;



namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        private sealed class InnerUserFactory : AbstractEntityFactory<UserEntity>, IUserFactory
        {
            public IUserEntity NewUserEntity()
            {
                return new UserEntity();
            }

            public IUserIdEntity NewUserIdEntity()
            {
                return new UserIdEntity();
            }

            public IUserListEntity NewUserListEntity()
            {
                return new UserListEntity();
            }

            public IUserShippingAddressEntity NewUserAddressEntity()
            {
                return new UserShippingAddressEntity();
            }

            public IUserShippingAddressIdEntity NewUserAddressIdEntity()
            {
                return new UserAddressIdEntity();
            }
        }
    }
}
