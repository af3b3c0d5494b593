/*
 * Creates an empty module set for an identity; with no service name, its Refresh does nothing.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;

namespace Ox.Sys.OxServices.Entity {
    public static class OxAccountModulesHelper {

        public static IOxAccountModules Empty(IWSIdentity identity) {
            return new OxAccountModules(identity);
        }
    }

}
