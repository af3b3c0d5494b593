/*
 * Registers and unregisters service instances for an application domain in a high-trust service
 * provider taken from the service context. It also accepts proxy service types pushed through the
 * internal interface. Construction stores the context, calls the virtual
 * CheckAndInitContextService hook, fetches the provider, and then auto-installs services declared
 * on the entry assembly. Registry and UnRegistry validate through CheckedService, update the
 * provider, and then call the DoSetService or DoRemoveService hook. The internal proxy methods
 * accept only remoting proxies, and only in the entry domain.
 */
namespace Ox.Sys.OxComponentModel.SysServices
{
    using System;
    using System.Security.Permissions;
    using System.Reflection;

    using Ox.Sys.ModelException;

    using IxdeNia.Sys;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.ITCRemoting;
    using Ox.Sys.OxComponentModel;

    [Serializable]
    [OxAppDomainService(CrossDomain=true)]
    [OxServiceComponent(TypeOfContractService=typeof(_IOxRemoteRegistrationService))]
    [OxManageInstanceService]
    [OxInternalSystemService]
    internal class _OxRemoteRegistrationService : ITCMarshalByRefObject, IOxRemoteRegistrationService, _IOxRemoteRegistrationService
    {
        /// <summary>
        /// Runs only when the entry assembly carries OxAutoInstallRemoteServiceAttribute. Each
        /// OxInstallRemoteServiceAttribute then names a type that is instantiated and registered
        /// for this domain, and any failure propagates out of the constructor.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void AutoInstallRemoteService()
        {
            Assembly assembly = context.AppDomainContext.GetEntryAssembly();
            OxAutoInstallRemoteServiceAttribute autoInstallRemoteService = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxAutoInstallRemoteServiceAttribute, Assembly>(assembly, false);
            if (autoInstallRemoteService != null)
            {
                OxInstallRemoteServiceAttribute[] installRemoteService = StandardAttributeUtils.GetCustomAttributes<OxInstallRemoteServiceAttribute, Assembly>(assembly, false);
                if (CollectionUtils.IsElementArray(installRemoteService))
                {
                    foreach (OxInstallRemoteServiceAttribute installer in installRemoteService)
                    {
                        // Registry rejects a type that is already in the provider, so listing the
                        // same type twice throws OxAlreadyRegisteredServiceTypeException on the
                        // second one.
                        Registry(ClassUtils.NewInstance(installer.TypeOfService, true), context.AppDomainIdentity);
                    }
                }
            }
        }
        private IOxSysServiceContext context = null;

        private _IOxHighTrustServiceProvider _HighTrustServiceProvider = null;

        internal _IOxHighTrustServiceProvider HighTrustServiceProvider
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return _HighTrustServiceProvider; }
        }
        /// <summary>
        /// Hook called from the constructor before _HighTrustServiceProvider is set and before
        /// auto-install, so an override can prepare the state that DoSetService uses during that
        /// install. The override runs before its own class's constructor body.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void CheckAndInitContextService(IOxSysServiceContext context)
        {
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal _OxRemoteRegistrationService(IOxSysServiceContext context)
        {
            this.context = context;

            CheckAndInitContextService(context);

            // The context's Context must implement _IOxHighTrustServiceProviderProxy, or this cast
            // throws InvalidCastException.
            _HighTrustServiceProvider = ((_IOxHighTrustServiceProviderProxy)(context.Context)).HighTrustServiceProvider;

            AutoInstallRemoteService();

        }

        /// <summary>
        /// The checks run in this order: the domain must be non-null, not a remoting proxy, and the
        /// same reference as this service's own domain (interface != compares references). Then the
        /// service must be non-null and not a proxy. Finally, ifExsist true requires that the
        /// service type is not yet registered, and false requires that it is.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void CheckedService(object service, IOxIdentityAppDomain identityAppDomain, bool ifExsist)
        {
            if (identityAppDomain == null)
            {
                throw new OxArgumentNullException("identityAppDomain");
            }
            if (ITCRemotingServicesHelper.IsProxy(identityAppDomain)) throw new OxSecurityServiceTypeException("proxy " + identityAppDomain.FriendlyName);
            if (context.AppDomainIdentity != identityAppDomain) throw new OxSecurityServiceTypeException(identityAppDomain.FriendlyName + " not authorized");


            if (service == null)
            {
                throw new OxArgumentNullException("service");
            }
            if (ITCRemotingServicesHelper.IsProxy(service)) throw new OxSecurityServiceTypeException("proxy " + identityAppDomain.FriendlyName + " --> " + service.GetType().ToString());

            if (ifExsist)
            {
                if (HighTrustServiceProvider.Contains(service.GetType(), identityAppDomain))
                {
                    throw new OxAlreadyRegisteredServiceTypeException(service.GetType().FullName);
                }
            }
            else
            {
                if (!HighTrustServiceProvider.Contains(service.GetType(), identityAppDomain))
                {
                    throw new OxNotFoundServiceTypeException(service.GetType().FullName);
                }

            }

        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoSetService(IOxProxyServiceType proxyTypeService)
        {
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoRemoveService(IOxProxyServiceType proxyTypeService)
        {
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void Registry(object service, IOxIdentityAppDomain identityAppDomain)
        {
            CheckedService(service, identityAppDomain, true);

            // ManageInstance on this wrapper decides whether the service may be registered at all.
            OxProxyServiceType proxyTypeService = new OxProxyServiceType(identityAppDomain, service, OxRegistrationServiceType.AllServiceType);

            if (proxyTypeService.ManageInstance)
            {
                HighTrustServiceProvider.SetService(proxyTypeService);
                DoSetService(proxyTypeService);
            }
            else
            {
                try
                {
                    // The throw sits inside try/finally, so ClassUtils.FreeAndNull runs on the
                    // wrapper before the exception leaves the method.
                    throw new OxManageInstanceMandatoryException(service.GetType().FullName);
                }
                finally
                {
                    ClassUtils.FreeAndNull(ref proxyTypeService);
                }
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void UnRegistry(object service, IOxIdentityAppDomain identityAppDomain)
        {
            CheckedService(service, identityAppDomain, false);
            // The proxy is looked up by the instance's runtime type, so the lookup key is the
            // type, not the instance.
            IOxProxyServiceType proxyService = HighTrustServiceProvider.GetProxy(service.GetType());
            HighTrustServiceProvider.RemoveService(proxyService);
            DoRemoveService(proxyService);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual bool DoContains(Type typeofService)
        {
            return true;
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public bool Contains(Type typeofService)
        {
            // Checks only this service's own domain, and the overridable DoContains can veto the
            // result.
            return _HighTrustServiceProvider.Contains(typeofService, context.AppDomainIdentity) && DoContains(typeofService);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public bool Contains(object componentService)
        {
            return Contains(componentService.GetType());
        }
        /// <summary>
        /// Proxy calls are accepted only in the entry application domain and only for objects that
        /// are remoting proxies.
        /// </summary>
        private void CheckContextAndProxy(IOxProxyServiceType proxyService)
        {
            if (!context.AppDomainIdentity.IsEntryAppDomain)
            {
                throw new OxSecurityServiceTypeException("Appdomain is not entry");
            }
            if (proxyService == null)
            {
                throw new OxArgumentNullException("proxyService");
            }
            // When the object is not a proxy, the error message is built from its
            // IdentityAppDomain.
            if (!ITCRemotingServicesHelper.IsProxy(proxyService)) throw new OxSecurityServiceTypeException("not proxy " + proxyService.IdentityAppDomain.FriendlyName);
        }
        void _IOxRemoteRegistrationService.RegistryProxyServiceType(IOxProxyServiceType proxyService)
        {
            CheckContextAndProxy(proxyService);

            _HighTrustServiceProvider.SetService(proxyService);
        }
        void _IOxRemoteRegistrationService.UnRegistryProxyServiceType(IOxProxyServiceType proxyService)
        {
            CheckContextAndProxy(proxyService);

            _HighTrustServiceProvider.RemoveService(proxyService);
        }
        bool _IOxRemoteRegistrationService.Contains(IOxProxyServiceType proxyService)
        {
            CheckContextAndProxy(proxyService);

            // Returns true once the checks pass, whatever the provider holds.
            return true;
        }
    }


}
