/*
 * Wraps a cache of service proxies and exposes add, remove, lookup and contains operations on it,
 * each asserting member-access reflection permission. Adding or removing by proxy goes straight to
 * the cache after a null check. Removing by type or by service instance first goes through
 * CheckAndGet, which resolves the proxy and verifies that it belongs to the given app domain
 * identity. Contains and GetProxy answer from the cache alone.
 */
using Ox.Sys.OxComponentModel;
using System;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.ITCReflection;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Thin guard over the cached proxies. Lookups and removals by type check that the proxy
    /// belongs to the given domain.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    internal sealed class _OxHighTrustServiceProvider : OxObject, _IOxHighTrustServiceProvider
    {
        /// <summary>
        /// Supplied by the constructor; every operation reads or changes this cache, and the class
        /// holds no other state.
        /// </summary>
        _IOxCahedServicesType cached;
        
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        internal _OxHighTrustServiceProvider(_IOxCahedServicesType cached)
        {
            this.cached = cached;
        }

        /// <summary>
        /// Throws when the type is missing from the cache and when the cached proxy belongs to a
        /// different domain, so the caller never receives a foreign proxy.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        private IOxProxyServiceType CheckAndGet(Type tyepOfService, IOxIdentityAppDomain identityAppDomain)
        {
            if (tyepOfService == null)
                throw new OxArgumentNullException("tyepOfService");

            if (identityAppDomain == null)
                throw new OxArgumentNullException("identityAppDomain");

            IOxProxyServiceType proxy = this.cached.GetProxyServiceType(tyepOfService);
            if (proxy == null)
                throw new OxNotFoundServiceTypeException(tyepOfService.FullName);

            // A proxy registered for another domain raises OxSecurityServiceTypeException, so it
            // is neither returned nor removed for this caller.
            if (!proxy.IdentityAppDomain.Equals(identityAppDomain))
                throw new OxSecurityServiceTypeException("the service does not belong to this domain");

            return proxy;
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public void SetService(IOxProxyServiceType proxyService)
        {
            if(proxyService == null)
                throw new OxArgumentNullException("proxyService");
            
            this.cached.AddProxyServiceType(proxyService);
        }
        
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public void RemoveService(IOxProxyServiceType proxyService)
        {
            if (proxyService == null)
                throw new OxArgumentNullException("proxyService");

            this.cached.RemoveProxyServiceType(proxyService);
        }
        
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public void RemoveService(Type serviceType, IOxIdentityAppDomain identityAppDomain)
        {
            // Arguments and domain ownership are checked before anything is removed, so a failed
            // check leaves the cache unchanged.
            IOxProxyServiceType proxy = this.CheckAndGet(serviceType, identityAppDomain);

            this.cached.RemoveProxyServiceType(proxy);
        }
        
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public void RemoveService(object service, IOxIdentityAppDomain identityAppDomain)
        {
            if (service == null)
                throw new OxArgumentNullException("");
            // The lookup uses the instance's concrete runtime type, so it finds only a proxy
            // cached under that exact type.
            this.RemoveService(service.GetType(), identityAppDomain);
        }
        
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public bool Contains(Type serviceType, IOxIdentityAppDomain identityAppDomain)
        {
            return this.cached.Contains(serviceType);
        }
        
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IOxProxyServiceType GetProxy(Type typeOfService)
        {
            // Returns whatever the cache gives, which can be null for an unknown type, whereas
            // CheckAndGet throws in that case.
            return this.cached.GetProxyServiceType(typeOfService);
        }
    }
}
