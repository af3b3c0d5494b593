/*
 * Adds the mobile-properties factory to EntityFactories; its method returns a new
 * MobilePropertiesEntity on each call, and the shared instance sits in _MobilePropertiesFactory.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        private sealed class InnerMobilePropertiesFactory : AbstractEntityFactory<MobilePropertiesEntity>, IMobilePropertiesFactory
        {
            public IMobilePropertiesEntity NewMobilePropertiesEntity()
            {
                return new MobilePropertiesEntity();
            }
        }
    }
}
