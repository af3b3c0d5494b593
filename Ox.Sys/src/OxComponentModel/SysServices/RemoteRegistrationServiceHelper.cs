/*
 * Finds the remote registration system service for an application domain through
 * OxAppDomainHelper.FindSysService. IsEnabled reports whether it was found.
 * GetRemoteRegistrationService returns it as the public interface, or null when it is absent or
 * does not implement that interface.
 */
namespace Ox.Sys.OxComponentModel.SysServices
{
    using Ox.Sys.OxComponentModel;

    public static class RemoteRegistrationServiceHelper
    {
        public static bool IsEnabled(IOxIdentityAppDomain identityAppDomain)
        {
            return OxAppDomainHelper.FindSysService<_IOxRemoteRegistrationService>(identityAppDomain) != null;
        }
        public static IOxRemoteRegistrationService GetRemoteRegistrationService(IOxIdentityAppDomain identityAppDomain)
        {
            return OxAppDomainHelper.FindSysService<_IOxRemoteRegistrationService>(identityAppDomain) as IOxRemoteRegistrationService;
        }
    }
}
