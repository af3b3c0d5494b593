using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Gereted OxAccessRightsFactory Is responsible to create reference instances.
    /// IOxACessRights
    /// </summary>
    /// <mprivate>
    public interface IAccountSettingFactory : IOxEntityFactory
    {
        /// <summary>
        /// Builds a setting starting from an existing setting instance.
        /// </summary>
        IAccountSetting NewAccountSetting(IAccountSetting accountSetting);
        IAccountSetting NewAccountSetting(IWSIdentity identity);
        /// <summary>
        /// Builds a setting from an integer ISO code rather than from an identity.
        /// </summary>
        IAccountSetting NewAccountSetting(int isoCode);
    }
}
