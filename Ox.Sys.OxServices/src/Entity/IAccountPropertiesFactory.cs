using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Gereted mrivate OxAccessRightsFactory Is responsible to create reference instances. 
    /// IOxACessRights
    /// </summary>
    public interface IAccountPropertiesFactory :IOxEntityFactory
    {
        /// <summary>
        /// Builds account properties from the identity alone, with no security environment
        /// supplied.
        /// </summary>
        IAccountIdentityProperties NewAccountProperties(IWSIdentity identity);
        /// <summary>
        /// Same as the identity-only overload, but with an explicit security environment as the
        /// context.
        /// </summary>
        IAccountIdentityProperties NewAccountProperties(IOxWSSecurityEnvironment wsEnvironment, IWSIdentity identity);
    }
}
