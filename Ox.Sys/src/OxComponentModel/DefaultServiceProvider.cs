/*
 * Concrete provider bound to the app-domain identity held in its service context. The constructor
 * builds the high-trust provider, the context and a controller. It then loads the controller's
 * instance services through the identity-checked SetService and its system entries through
 * AddServiceType. Adding or removing through IOxSetServiceProvider demands a local (non-proxy)
 * identity equal to the context's. Identity-based lookups go through ValidateIdentity, which
 * demands a proxy identity and lets cross-domain services through for any such caller. The cache
 * interface members forward straight to the base registry.
 */
#region Using

using System;

using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;

#endregion

namespace Ox.Sys.OxComponentModel
{
    #region DefaultServiceProvider

    [Serializable]
    public sealed class DefaultServiceProvider
        : AbstractServiceProvider, IOxSetServiceProvider, IxdeNia.Sys.Interfaces.IITCSyncClasse, _IOxHighTrustServiceProviderProxy, _IOxCahedServicesType
    {
        #region Members

        private IOxControlerAddServices _ControlerServices;
        /// <summary>
        /// Holds the owning app-domain identity that CheckedIdentity and ValidateIdentity compare
        /// callers against; it is disposed with this provider.
        /// </summary>
        private IOxSysServiceContext context;
        private _IOxHighTrustServiceProvider _HighTrustServiceProvider;

        #endregion

        #region Override

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose()
        {
            // The context is disposed before the controller built from it, and base disposal still
            // runs if either throws.
            try
            {
                context.Dispose();
                context = null;
                _ControlerServices.Dispose();
                _ControlerServices = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #endregion

        #region Constructors

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public DefaultServiceProvider(IOxIdentityAppDomain appDomainIdentity, IOxAppDomainContext appDomainContext)
        {
            // The high-trust provider and the context both receive this while the registry is
            // still empty.
            _HighTrustServiceProvider = new _OxHighTrustServiceProvider(this);
            context = new _OxSysServiceContext(this, appDomainIdentity, appDomainContext);
            _ControlerServices = new _OxControlerAddServices(context);

            // Instance services are registered before system entries. A system entry that Find
            // reports as already present makes AddServiceType throw, which aborts construction.
            object[] instanceServices = _ControlerServices.GetServices(appDomainIdentity);
            if (CollectionUtils.IsElementArray(instanceServices))
            {
                // The identity passed is context.AppDomainIdentity, so CheckedIdentity compares
                // the context's identity with itself.
                foreach (object instanceService in instanceServices)
                {
                    ((IOxSetServiceProvider)this).SetService(instanceService, context.AppDomainIdentity);
                }
            }

            IOxProxyServiceType[] systemServiceTypes = _ControlerServices.GetSysServices(appDomainIdentity);

            if (CollectionUtils.IsElementArray(systemServiceTypes))
            {
                foreach (IOxProxyServiceType systemServiceType in systemServiceTypes)
                {
                    AddServiceType(systemServiceType);
                }
            }
        }

        #endregion

        #region IServiceProvider Membres

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public override object GetService(Type serviceType)
        {
            return DoGetService(serviceType);
        }

        #endregion

        #region IOxServiceProvider Membres

        public override object GetService(Type serviceType, IOxIdentityAppDomain identityAppDomain)
        {
            return DoGetService(serviceType, identityAppDomain);            
        }

        #endregion

        #region Identity

        /// <summary>
        /// Gate for registry changes: a null identity throws OxArgumentNullException, and a
        /// remoting proxy identity throws OxSecurityServiceTypeException. Any identity not equal to
        /// the context's is refused with the type and friendly name in the message.
        /// </summary>
        private void CheckedIdentity(Type typeOfService, IOxIdentityAppDomain identityAppDomain)
        {
            if (identityAppDomain == null) { throw new OxArgumentNullException("identityAppDomain"); }

            if (IxdeNia.Sys.ITCRemoting.ITCRemotingServicesHelper.IsProxy(identityAppDomain))
            {
                throw new OxSecurityServiceTypeException("identityAppDomain is proxy");
            }

            if (!context.AppDomainIdentity.Equals(identityAppDomain))
            {
                throw new OxSecurityServiceTypeException("Unauthorized access : " + typeOfService.FullName + ", " + identityAppDomain.FriendlyName);
            }
        }

        #endregion

        #region Redefine

        #region IOxSetServiceProvider Membres

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        void IOxSetServiceProvider.RemoveService(Type typeOfService, IOxIdentityAppDomain identityAppDomain)
        {
            // The identity is checked before RemoveService takes the lock; an unregistered type
            // still throws from the base class.
            CheckedIdentity(typeOfService, identityAppDomain);
            RemoveService(typeOfService);
        }

        /// <summary>
        /// Registers through the base overload, so after the identity check passes the default
        /// NewProxyServiceType builds a LocalService entry.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        void IOxSetServiceProvider.SetService(Object service, IOxIdentityAppDomain identityAppDomain)
        {
            CheckedIdentity(service.GetType(), identityAppDomain);
            AddServiceType(service, identityAppDomain);
        }

        #endregion

        #endregion

        #region SyncObject

        // implemente in AbstractServiceProvider

        #endregion

        #region Identity

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override bool ValidateIdentity(IOxProxyServiceType serviceType, IOxIdentityAppDomain identityAppDomain)
        {
            // Never returns false: it either returns true or throws. A non-proxy identity is
            // refused outright. A cross-domain entry then accepts any proxy identity, and any
            // other entry requires equality with the context's identity.
            if (!IxdeNia.Sys.ITCRemoting.ITCRemotingServicesHelper.IsProxy(identityAppDomain))
            {
                throw new OxSecurityServiceTypeException("identityAppDomain is not proxy");
            }

            if (serviceType.Id.IsCrossDomain)
            {
                return true;
            }

            if (!context.AppDomainIdentity.Equals(identityAppDomain))
            {
                throw new OxSecurityServiceTypeException("Unauthorized access : " + serviceType.Id.TypeOfContract.FullName + ", " + identityAppDomain.FriendlyName);
            }

            return true;
        }

        #endregion

        #region _IOxHighTrustServiceProviderProxy Membres

        /// <summary>
        /// Explicit member exposing the high-trust provider created in the constructor.
        /// </summary>
        _IOxHighTrustServiceProvider _IOxHighTrustServiceProviderProxy.HighTrustServiceProvider
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return _HighTrustServiceProvider; }
        }

        #endregion

        #region _IOxCahedServicesType Membres

        /// <summary>
        /// Duplicates throw from AddServiceType, just as in the constructor.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        void _IOxCahedServicesType.AddProxyServiceType(IOxProxyServiceType proxyService)
        {
            AddServiceType(proxyService);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        void _IOxCahedServicesType.RemoveProxyServiceType(IOxProxyServiceType proxyService)
        {
            // Removes by the entry's contract type, not by the entry object, and throws when Find
            // finds nothing under that type.
            RemoveService(proxyService.Id.TypeOfContract);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        IOxProxyServiceType _IOxCahedServicesType.GetProxyServiceType(Type typeOfService)
        {
            return GetProxyServiceType(typeOfService);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        bool _IOxCahedServicesType.Contains(Type serviceType)
        {
            return Contains(serviceType);
        }

        #endregion

        #region IITCSyncClasse Membres

        /// <summary>
        /// These explicit interface members forward to the base SyncRoot and IsSynchronized, so
        /// both views share one lock object.
        /// </summary>
        object IxdeNia.Sys.Interfaces.IITCSyncClasse.SyncRoot
        {
            get { return base.SyncRoot; }
        }

        bool IxdeNia.Sys.Interfaces.IITCSyncClasse.IsSynchronized
        {
            get { return base.IsSynchronized; }
        }

        #endregion
    }

    #endregion
}
