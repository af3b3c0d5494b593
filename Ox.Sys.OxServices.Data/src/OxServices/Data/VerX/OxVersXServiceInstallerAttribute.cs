/*
 * Assembly-level attribute that registers the VersX service under the IOxVersXService contract. At
 * most one may be applied per assembly, and it is not inherited.
 */
using System;
using System.Security.Permissions;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Data.VerX
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class OxVersXServiceInstallerAttribute : Ox.Sys.OxComponentModel.OxAbstractInstallerSysServiceAttribute
    {
        public OxVersXServiceInstallerAttribute()
            : base(typeof(IOxVersXService))
        { }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal override Object GetService(Ox.Sys.OxComponentModel.IOxSysServiceContext context)
        {
            // Creates a new instance on each call and ignores the context argument.
            return new _OxVersXService();
        }
    }
}
