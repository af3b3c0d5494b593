/*
 * Installer for the IOxRemoteRegistrationService contract, allowed once per assembly and not
 * inherited.
 */
using System;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class OxRemoteRegistrationServiceInstallerAttribute : OxAbstractInstallerSysServiceAttribute
    {
        #region .ctor

        public OxRemoteRegistrationServiceInstallerAttribute()
            : base(typeof(IOxRemoteRegistrationService))
        {
        }

        #endregion

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        internal override object GetService(IOxSysServiceContext context)
        {
            // The entry domain gets _OxRemoteRegistrationService; any other domain gets
            // _OxProxyRemoteRegistrationService, both built from the context passed in.
            if (context.AppDomainIdentity.IsEntryAppDomain)
            {
                return new _OxRemoteRegistrationService(context);
            }
            return new _OxProxyRemoteRegistrationService(context);
        }
    }
}
