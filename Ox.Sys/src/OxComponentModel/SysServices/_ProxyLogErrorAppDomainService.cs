/*
 * Gives a domain a local IProxyLogErrorAppDomainService. Its three Save overloads pass an
 * identity, together with error args, unhandled-exception args or a plain log string, to the
 * ILogErrorAppDomainService found in the current domain. The log service is looked up again on
 * every call, so one registered after construction is still reached.
 */
using System;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    [OxAppDomainService(CrossDomain = false)]
    [OxServiceComponent(TypeOfContractService = typeof(IProxyLogErrorAppDomainService))]
    [OxManageInstanceService]
    [OxInternalSystemService]
    internal sealed class _ProxyLogErrorAppDomainService : OxObject, IProxyLogErrorAppDomainService
    {
        /// <summary>
        /// Supplies the AppDomainContext used for each service lookup. It is stored as given and
        /// not checked for null.
        /// </summary>
        private readonly IOxSysServiceContext context;

        #region .ctor

        public _ProxyLogErrorAppDomainService(IOxSysServiceContext context)
        {
            this.context = context;
        }

        #endregion

        #region Interface IProxyLogErrorAppDomainService

        /// <summary>
        /// Forwards to the log service of this same domain and drops the entry quietly when none is
        /// registered.
        /// </summary>
        public void Save(IOxIdentityAppDomain identity, IOxAppDomainErrorArgs args)
        {
            // OxFindService.Current selects this domain's own log service rather than the owner's.
            // The same lookup is repeated in each overload below.
            ILogErrorAppDomainService proxy = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(context.AppDomainContext, OxFindService.Current);
            if (proxy != null) { proxy.Save(identity, args); }
        }

        public void Save(IOxIdentityAppDomain identity, System.UnhandledExceptionEventArgs e)
        {
            ILogErrorAppDomainService proxy = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(context.AppDomainContext, OxFindService.Current);
            if (proxy != null) { proxy.Save(identity, e); }
        }

        public void Save(IOxIdentityAppDomain identity, string log)
        {
            ILogErrorAppDomainService proxy = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(context.AppDomainContext, OxFindService.Current);
            if (proxy != null) { proxy.Save(identity, log); }
        }

        #endregion
    }
}
