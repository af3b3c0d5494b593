/*
 * Assembly-level installer for the IProxyLogErrorAppDomainService contract; GetService builds one
 * implementation in the entry domain and a different one in every other domain, each given the
 * same service context.
 */
using System;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class OxProxyLogErrorInstallerAttribute : OxAbstractInstallerSysServiceAttribute
    {
        public OxProxyLogErrorInstallerAttribute()
            : base(typeof(IProxyLogErrorAppDomainService))
        {
        }

        internal override object GetService(IOxSysServiceContext context)
        {
            if (context.AppDomainIdentity.IsEntryAppDomain)
            {
                return new _ProxyLogErrorAppDomainService(context);
            }
            return new _ProxyProxyLogErrorAppDomainService(context);
        }
    }
}
