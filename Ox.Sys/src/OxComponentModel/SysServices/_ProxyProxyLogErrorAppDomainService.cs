/*
 * Implements the same IProxyLogErrorAppDomainService contract as the local proxy. Here each Save
 * overload looks up ILogErrorAppDomainService with OxFindService.Owner and hands the identity and
 * error data to the owning domain's service. It also implements _IOxSysServiceProxy and, unlike
 * the local proxy, does not derive from OxObject.
 */
using System;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    [OxAppDomainService(CrossDomain = false)]
    [OxServiceComponent(TypeOfContractService = typeof(IProxyLogErrorAppDomainService))]
    [OxManageInstanceService]
    [OxInternalSystemService]
    internal sealed class _ProxyProxyLogErrorAppDomainService 
        :
            IProxyLogErrorAppDomainService,
            _IOxSysServiceProxy
    {
        /// <summary>
        /// Context whose AppDomainContext is the starting point for the owner lookup on every Save
        /// call.
        /// </summary>
        private readonly IOxSysServiceContext context;

        #region .ctor

        public _ProxyProxyLogErrorAppDomainService(IOxSysServiceContext context)
        {
            this.context = context;
        }

        #endregion

        #region Interface IProxyLogErrorAppDomainService

        /// <summary>
        /// Forwards to the owner domain's log service. Chained domains pass errors up one level
        /// each, and an entry is dropped when the owner has no service.
        /// </summary>
        public void Save(IOxIdentityAppDomain identity, IOxAppDomainErrorArgs args)
        {
            // The lookup is repeated on each call instead of being cached. A null result for one
            // entry therefore does not stop later entries from reaching an owner service that
            // appears afterwards.
            ILogErrorAppDomainService proxy = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(context.AppDomainContext, OxFindService.Owner);
            if (proxy != null) { proxy.Save(identity, args); }
        }

        public void Save(IOxIdentityAppDomain identity, System.UnhandledExceptionEventArgs e)
        {
            ILogErrorAppDomainService proxy = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(context.AppDomainContext, OxFindService.Owner);
            if (proxy != null) { proxy.Save(identity, e); }
        }

        public void Save(IOxIdentityAppDomain identity, string log)
        {
            ILogErrorAppDomainService proxy = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(context.AppDomainContext, OxFindService.Owner);
            if (proxy != null) { proxy.Save(identity, log); }
        }

        #endregion
    }
}
