/*
 * Holds the manager context's AppDomain handlers and registers the ones an assembly declares
 * through OxAppDomainHandlerRegistryAttribute. Only assemblies that are marked authorized by
 * OxAppDomainAuthorizedHandlerAttribute or found friendly may register, and each declared handler
 * type must live in the declaring assembly. It also lets the manager drop the
 * UnloadAppDomainHandler after initialization.
 */
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Security.Permissions;

namespace Ox.Sys.ApplicationDomain
{
    [NoRegisterType]
    internal sealed class _OxManagerRemoteHandlerList : OxAppDomainHandlerList
    {
        public _OxManagerRemoteHandlerList(_ManagerRemoteAppDomain appDomainContext)
            : base(appDomainContext)
        {
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]  
        public void RemoveUnloadAppDomainHandler()
        {
            this.RemoveHandler(typeof(UnloadAppDomainHandler));
        }

        /// <summary>
        /// All handlers of one assembly are first created into a local dictionary and added in a
        /// single call at the end, so a failure leaves none of that assembly's handlers registered.
        /// For example, an authorized assembly with two attributes naming the same handler type
        /// creates the first instance, then throws DuplicateAppDomainHandlerException on the
        /// second, and SyncRoot_Add is never reached.
        /// </summary>
        protected override void RegisterAppDomainHandlers(Assembly assembly)
        {
            OxAppDomainAuthorizedHandlerAttribute OxAppDomainAuthorizedHandler = null;
            // The authorization attribute is checked first; IsFriendly is consulted only when that
            // attribute is missing or not authorized.
            if (((OxAppDomainAuthorizedHandler =
                StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxAppDomainAuthorizedHandlerAttribute, Assembly>(assembly, false)) != null
                && OxAppDomainAuthorizedHandler.Authorized) || IsFriendly(assembly))
            {
                OxAppDomainHandlerRegistryAttribute[] attributes =
                    StandardAttributeUtils.GetCustomAttributes<OxAppDomainHandlerRegistryAttribute, Assembly>(assembly, false);
                if (attributes.IsElementArray())
                {
                    Dictionary<Type, IOxAppDomainHandler> handlers = new Dictionary<Type, IOxAppDomainHandler>
                        (attributes.Length);
                    foreach (OxAppDomainHandlerRegistryAttribute attribute in attributes)
                    {
                        // A registry attribute may only name a handler type declared in the very
                        // assembly that carries it, compared by reference; any other type makes
                        // registration throw a security exception.
                        if (!object.ReferenceEquals(attribute.Handler.Assembly, assembly))
                        {
                            throw new UnauthorizedRegisterAppDomainHandlerSecurityException("Unauthorized type register : "
                                + attribute.Handler.FullName
                                + " Assembly --> (Attribute)" + assembly.FullName + "!= (Type)" + attribute.Handler.Assembly.FullName);
                        }
                        if (handlers.ContainsKey(attribute.Handler))
                        {
                            throw new DuplicateAppDomainHandlerException(attribute.Handler.FullName + " in " + attribute.Handler.Assembly.FullName);
                        }
                        try
                        {
                            handlers.Add(attribute.Handler, attribute.NewHandler());
                        }
                        catch (Exception exc)
                        {
                            // A NewHandler failure is wrapped in
                            // AppDomainHandlerRegisterException, with the original exception as
                            // inner exception.
                            throw new AppDomainHandlerRegisterException("NewHandler", exc);
                        }
                    }
                    this.SyncRoot_Add(handlers.Values.CopyToArray<IOxAppDomainHandler>());
                }
            }
        }
    }
}
