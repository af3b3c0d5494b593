using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Gereted OxAccessRightsFactory Is responsible to create reference instances.
    /// IOxACessRights
    /// </summary>
    /// <mprivate>
    public interface IOxAccessRightsFactory : IOxEntityFactory
    {
        /// <summary>
        /// Builds rights starting from an existing rights instance.
        /// </summary>
        IOxAccessRights NewAccessRights(IOxAccessRights accessRights);
        IOxAccessRights NewAccessRights(IWSIdentity identity);
        /// <summary>
        /// Builds rights for the identity within the given security environment.
        /// </summary>
        IOxAccessRights NewAccessRights(IOxWSSecurityEnvironment wsEnvironment, IWSIdentity identity);


    }

}
