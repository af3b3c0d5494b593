/*
 * Holds the per-AppDomain static state: the identity of the current domain, its application
 * context, the async operation manager and the dependency controller. The identity is built on
 * first read of CurrentIdentity from three AppDomain data slots (entry assembly name, plug-in
 * flag, owner identity), falling back to the process entry assembly when no name is stored.
 * SetAppDomainContext must run once before CurrentAppDomainContext, OxAsyncOperationManager and
 * ControlerAssembliesDependent return anything but null; it also creates the default async manager
 * and the controller. Writers lock on the OxAppDomainManager type object, so the setter,
 * SetAppDomainContext and identity creation are serialised against each other.
 */
using System;
using System.Reflection;
using Ox.Sys;
using Ox.Sys.ModelException;
using System.Threading;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Gestion du contexte et de l'identité de l'application pour le courant <see cref="AppDomain"/>. <br/>
    /// Contient entre autre une référence vers le <see cref="IOxAppDomainContext"/> assocé à l'application. <br/>
    /// </summary>
    public static class OxAppDomainManager
    {
        /// <summary>
        /// Keys for AppDomain.GetData on the current domain; they are exposed internally through
        /// the IdentityRemoteMessage_* properties and read back by GetEntryAssembly, GetIsPlugIn
        /// and GetIdentityOwnerAppDomain.
        /// </summary>
        const string cst_IdentityRemoteMessage_EntryAssembly = "{B0AEC896-F244-40F6-BBAE-80BA1953AEDD}";
        const string cst_IdentityRemoteMessage_IsPlugIn = "{1F470639-01F9-47BE-9B8C-2670D8AD527F}";
        const string cst_IdentityRemoteMessage_OwnerAppDomain = "{9A439118-989E-472B-A98E-8883FC221337}";

        /// <summary>
        /// Null until SetAppDomainContext stores it; a second call to SetAppDomainContext throws
        /// instead of replacing it.
        /// </summary>
        private static IOxAppDomainContext currentAppDomainContext = null;

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static AssemblyName GetEntryAssemblyName()
        {
            // When no entry assembly is found, the method returns null instead of calling GetName.
            Assembly a = IxdeNia.Sys.Utils.AssemblyUtils.GetEntryAssembly();
            AssemblyName assemblyName = null;
            if (object.ReferenceEquals(null, a) == false)
            {
                assemblyName = a.GetName();
            }
            return assemblyName;
        }
        
        /// <summary>
        /// Set by SetAppDomainContext to a DefaultAsyncOperationManager and replaceable afterwards
        /// through the OxAsyncOperationManager setter.
        /// </summary>
        private static IOxAsyncOperationManager _OxAsyncOperationManager;

        /// <summary>
        /// Cache for CurrentIdentity; once set, later reads return it without touching the domain
        /// data slots.
        /// </summary>
        private static IOxIdentityAppDomain currentIdentity = null;

        

        static OxAppDomainManager()
        {
            
        }

        internal static string IdentityRemoteMessage_IsPlugIn
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return cst_IdentityRemoteMessage_IsPlugIn; }
        }

        internal static string IdentityRemoteMessage_EntryAssembly
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return cst_IdentityRemoteMessage_EntryAssembly; }
        }

        internal static string IdentityRemoteMessage_OwnerAppDomain
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return cst_IdentityRemoteMessage_OwnerAppDomain; }
        }


        /// <summary>
        /// Created from the context in SetAppDomainContext; null before that call.
        /// </summary>
        private static IOxControlerAssembliesDependent _ControlerAssembliesDependent = null;

        public static IOxControlerAssembliesDependent ControlerAssembliesDependent
        {
            get { return _ControlerAssembliesDependent; }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static AssemblyName GetEntryAssembly()
        {
            // The domain slot wins; if it is empty or holds something other than an AssemblyName,
            // the as cast yields null and the process entry assembly is used instead.
            AssemblyName assemblyName = AppDomain.CurrentDomain.GetData(IdentityRemoteMessage_EntryAssembly) as AssemblyName;
            if (object.ReferenceEquals(null, assemblyName))
            {
                assemblyName = GetEntryAssemblyName();
            }
            return assemblyName;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static bool GetIsPlugIn()
        {
            // An empty slot counts as false; a stored value that is not a bool makes the unboxing
            // cast throw InvalidCastException.
            object o = AppDomain.CurrentDomain.GetData(IdentityRemoteMessage_IsPlugIn);
            return o != null && (bool)o;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static _IOxIdentityAppDomain GetIdentityOwnerAppDomain()
        {
            // A null slot yields a null owner, which OxIdentityAppDomain treats as the entry
            // domain: position 0, Root pointing to itself, and the entry assembly Guid as
            // AssemblyId.
            return (_IOxIdentityAppDomain)AppDomain.CurrentDomain.GetData(IdentityRemoteMessage_OwnerAppDomain);
        }


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal static _IOxIdentityAppDomain NewIdentityAppDomain(AppDomain appDomain
                                                           , AssemblyName entryAssembly
                                                           , bool isPlugIn
                                                           , _IOxIdentityAppDomain ownerIdentity)
        {
            // Builds an identity from explicit values for any domain, without reading the current
            // domain's slots or changing the cached CurrentIdentity.
            return new OxIdentityAppDomain(appDomain, entryAssembly, isPlugIn, ownerIdentity);
        }

        internal static IOxIdentityAppDomain CurrentIdentity
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get
            {
                
                // The lock is taken only when the cache is empty, so reads after the first
                // creation pay no locking cost.
                if (ReferenceEquals(null, currentIdentity))
                {
                    Type t = typeof(OxAppDomainManager);
                    Monitor.Enter(t);
                    try
                    {
                        currentIdentity = new OxIdentityAppDomain(AppDomain.CurrentDomain
                                                                , GetEntryAssembly()
                                                                , GetIsPlugIn()
                                                                , GetIdentityOwnerAppDomain());
                    }
                    finally
                    {
                        Monitor.Exit(t);
                    }
                    
                }
                return currentIdentity;
            }
        }

        

        /// <summary>
        /// Gets or sets the Asynchrone operation manager of current appDomain.
        /// </summary>
        /// <value>The OxAsyncOperationManager.</value>
        public static IOxAsyncOperationManager OxAsyncOperationManager
        {
            get
            {
                return _OxAsyncOperationManager;
            }
            set
            {
                // Same lock object as SetAppDomainContext and CurrentIdentity, so a replacement
                // cannot interleave with context setup.
                Type t = typeof(OxAppDomainManager);
                Monitor.Enter(t);
                try
                {
                    // Null is rejected before the old manager is touched, so a failed set leaves
                    // the previous manager in place.
                    if (object.ReferenceEquals(null, value))
                    {
                        throw new OxArgumentNullException("OxAsyncOperationManager");
                    }
                    // The previous manager is passed to ClassUtils.FreeAndNull before the new one
                    // is stored.
                    IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _OxAsyncOperationManager);
                    _OxAsyncOperationManager = value;
                }
                finally
                {
                    Monitor.Exit(t);
                }
            }
        }
        

        /// <summary>
        /// Null until SetAppDomainContext has run.
        /// </summary>
        public static IOxAppDomainContext CurrentAppDomainContext
        {
            get { return currentAppDomainContext; }
        }


        /// <summary>
        /// Permet de d'affécter le <see cref="IOxAppDomainContext"/> au courant <see cref="AppDomain"/>. <br/>
        /// Cette méthode est appellé uniquement par l'infrastucture. <br/>
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal static void SetAppDomainContext(IOxAppDomainContext appDomainContext)
        {
            Type t = typeof(OxAppDomainManager);
            Monitor.Enter(t);
            try
            {
                // Only the first context is accepted; a second call throws
                // CriticalErrorAppDomainContextException and leaves the first context, manager and
                // controller unchanged.
                if (!ReferenceEquals(null, currentAppDomainContext))
                {
                    throw new CriticalErrorAppDomainContextException("AppDomain Context duplicate : " + appDomainContext.GetType());
                }
                currentAppDomainContext = appDomainContext;

                // Any manager assigned earlier through the OxAsyncOperationManager property is
                // overwritten here by a new default one.
                _OxAsyncOperationManager = new DefaultAsyncOperationManager();
                _ControlerAssembliesDependent = new _ControlerAssembliesDependent(appDomainContext);
            }
            finally
            {
                Monitor.Exit(t);
            }
        }


    }
}
