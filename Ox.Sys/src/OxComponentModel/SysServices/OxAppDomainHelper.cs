/*
 * Locates a service in an app-domain hierarchy. Each OxFindService mode maps, through a static
 * table built once, to a function that picks a provider holder from an identity: its root, its
 * owner, or the identity itself. FindService resolves that holder, asks it for an
 * IOxServiceProvider and queries it; every overload funnels into the Type-and-identity version,
 * which returns null whenever the holder or its provider is missing.
 */
using System;
using System.Collections;
using IxdeNia.Sys.ITCRemoting;
using Ox.Sys.ModelException;
using IxdeNia.Sys;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
    public static class OxAppDomainHelper
    {
        /// <summary>
        /// Maps an identity to the holder whose provider will be queried; the result is null when
        /// the chosen identity does not implement IOxProxyServiceProvider.
        /// </summary>
        private delegate IOxProxyServiceProvider FindServiceProviderByHandler(IOxIdentityAppDomain identityAppDomain);
        /// <summary>
        /// Keyed by OxFindService; only Owner, Root and Current have entries, and the table is only
        /// read after the static constructor fills it.
        /// </summary>
        private static readonly Hashtable handlers;

        static OxAppDomainHelper()
        {
            handlers = init();
        }

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private static Hashtable init()
        {
            Hashtable htab = new Hashtable();
            htab[OxFindService.Owner] = new FindServiceProviderByHandler(FindServiceByOwner);
            htab[OxFindService.Root] = new FindServiceProviderByHandler(FindServiceByRoot);
            htab[OxFindService.Current] = new FindServiceProviderByHandler(FindServiceByCurrent);
            return htab;
        }


        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private static IOxProxyServiceProvider FindServiceByRoot(IOxIdentityAppDomain identityAppDomain)
        {
            return identityAppDomain.Root as IOxProxyServiceProvider;
        }

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private static IOxProxyServiceProvider FindServiceByCurrent(IOxIdentityAppDomain identityAppDomain)
        {
            return identityAppDomain as IOxProxyServiceProvider;
        }

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private static IOxProxyServiceProvider FindServiceByOwner(IOxIdentityAppDomain identityAppDomain)
        {
            return identityAppDomain.Owner as IOxProxyServiceProvider;
        }


        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public static object FindService(Type typeOfService, IOxAppDomainContext appDomainContext, OxFindService findType)
        {
            return FindService(typeOfService, appDomainContext.IdentityAppDomain, findType);
        }

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public static object FindService(Type typeOfService, IOxIdentityAppDomain identityAppDomain, OxFindService findType)
        {
            // An identity that is a remoting proxy is refused with OxServiceException, so lookups
            // run only on a non-proxy identity object.
            if (ITCRemotingServicesHelper.IsProxy(identityAppDomain))
            {
                throw new OxServiceException("identityAppDomain is Proxy : " + identityAppDomain.FriendlyName);
            }

            // The entry domain always uses its own provider. Example: Root requested from the
            // entry domain becomes Current, so the single-argument GetService is called.
            if (identityAppDomain.IsEntryAppDomain) { findType = OxFindService.Current; }
            FindServiceProviderByHandler findServiceProvider = (FindServiceProviderByHandler)handlers[findType];
            IOxProxyServiceProvider subst = findServiceProvider(identityAppDomain);
            if (subst != null)
            {
                IOxServiceProvider serviceProvider = subst.GetServiceProvider();
                if (serviceProvider != null)
                {
                    // Current queries by type only; Owner and Root also pass the requesting
                    // identity to the provider.
                    if (findType == OxFindService.Current)
                    {
                        return serviceProvider.GetService(typeOfService);
                    }
                    return serviceProvider.GetService(typeOfService, identityAppDomain);
                }
            }
            return null;
        }


        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public static T FindService<T>(IOxAppDomainContext appDomainContext, OxFindService findType)
            where T : class
        {
            return FindService<T>(appDomainContext.IdentityAppDomain, findType);
        }

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public static T FindService<T>(IOxIdentityAppDomain identityAppDomain, OxFindService findType)
            where T : class
        {
            // The cast leaves null as null but throws InvalidCastException if the provider returns
            // an object that is not a T.
            return (T)FindService(typeof(T), identityAppDomain, findType);
        }


        /// <summary>
        /// Always searches with Current, so only the identity's own provider is consulted; a
        /// missing service yields default(T).
        /// </summary>
        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public static T FindSysService<T>(IOxIdentityAppDomain identityAppDomain)
            where T : IOxSysService
        {
            T result;
            object subst = FindService(typeof(T), identityAppDomain, OxFindService.Current);
            if (subst != null)
            {
                result = (T)subst;
            }
            else
            {
                result = default(T);
            }
            return result;
        }
    }
}
