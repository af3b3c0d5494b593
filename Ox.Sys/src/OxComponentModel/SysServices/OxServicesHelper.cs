/*
 * Finds the log-error service for the current domain. Whether the entry assembly installs the
 * proxy log-error service is read once in the static constructor and reused by every later call.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
    public static class OxServicesHelper
    {
        private static bool isProxyLogErrorInstalled;

        static OxServicesHelper()
        {
            isProxyLogErrorInstalled = Init();
        }

        private static bool Init()
        {
            Assembly entryAssembly = AssemblyUtils.GetEntryAssembly();
            OxInstallSysServiceAttribute osa = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxInstallSysServiceAttribute, Assembly>(entryAssembly, false);
            // True only when the entry assembly carries OxInstallSysServiceAttribute and either
            // its AllSysServices is set or OxProxyLogErrorInstallerAttribute is also present.
            return osa != null && (osa.AllSysServices || StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxProxyLogErrorInstallerAttribute, Assembly>(entryAssembly, false) != null);
        }


        public static ILogErrorAppDomainService GetLogErrorAppDomainService()
        {
            if(isProxyLogErrorInstalled)
            {
                return OxAppDomainHelper.FindSysService<IProxyLogErrorAppDomainService>(OxAppDomainManager.CurrentIdentity);
            }
            // Without the proxy service, tries Current, then Owner, then Root, keeping the first
            // non-null result; null when none of them has one.
            ILogErrorAppDomainService service = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Current);
            if (service == null) { service = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Owner); }
            if (service == null) { service = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Root); }
            return service;
        }

    }
}
