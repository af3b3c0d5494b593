/*
 * Stateless provider that forwards to the static OxWSInformations values. Each call returns
 * whatever CurrentAppId or CurrentUAppId holds at that moment, not a value captured at
 * construction.
 */
using System;
using System.Security.Permissions;

namespace Ox.Sys.OxSecurity
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    public sealed class OxAppIdProvider : IOxAppIdProvider
    {
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public OxAppIdProvider()
        {
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public string GetAppID()
        {
            return OxWSInformations.CurrentAppId;
        }

        public string GetUAppID()
        {
            return OxWSInformations.CurrentUAppId;
        }
    }
}
