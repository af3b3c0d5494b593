using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel.OxPlugIn;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using System.ComponentModel;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Gestion de l'identification des application domain
    /// </summary>
    /// <remarks>
    /// Cet objet contient le <see cref="Guid"/> de l'composant principal ainsi que toutes les informations de ses dépendances.<br/>
    /// Cet objet est unique par <see cref="AppDomain"/> et n'est pas hérité des AppDomain pésent dans la structure des <see cref="AppDomain"/>
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerDisplay("FriendlyName={FriendlyName}; IsEntryAppDomain={IsEntryAppDomain};")]
    internal sealed class OxIdentityAppDomain : ITCIdentifInstanceComparer<string, _IOxIdentityAppDomain>, _IOxIdentityAppDomain, IOxProxyServiceProvider
    {


        
        #region .Ctor #############################################################################
        /// <summary>
        /// The domain friendly name becomes the Id, compared case-insensitively through the shared
        /// comparer.
        /// </summary>
        internal OxIdentityAppDomain(AppDomain appDomain
                                   , AssemblyName entryAssemblyName
                                   , bool isPlugIn
                                   , _IOxIdentityAppDomain owner)
            : base(appDomain.FriendlyName, comparer, false)
        {
            this.appDomain = appDomain;
            
            this.owner = owner;
            // Only a domain without an owner is the entry domain; it is its own Root.
            this.isEntryAppDomain = (owner == null);

            this.assemblyName = entryAssemblyName;

            this._IsPlugIn = isPlugIn;


            if (owner != null)
            {
                #region enregistrement des infos sur l'appDomain precedent
                // Depth in the domain tree: the root is 0, a child of the root is 1, and so on.
                this.position = owner.Position + 1;
                this._Root = owner.Root;
                // Child domains start with an empty id; SetAssemblyID sets one later.
                this._AssemblyId = Guid.Empty;
                #endregion
            }
            else
            {
                this.position = 0;
               
                this._Root = this;
                // Only the root reads the Guid attribute of its own entry assembly.
                this._AssemblyId = IxdeNia.Sys.Utils.StandardAttributeUtils.GetGuid(IxdeNia.Sys.Utils.AssemblyUtils.GetEntryAssembly());
        
            }


        }

        #endregion

        /// <summary>
        /// Permet de retourner la définition du comparaison non sensible à la casse
        /// </summary>
        public static IITCObjectComparer<string> StringComparer
        {
            get { return comparer; }
        }


        /// <summary>
        /// Initializes the lifetime service.
        /// </summary>
        /// <returns>
        /// An object of type <see cref="T:System.Runtime.Remoting.Lifetime.ILease"/> used to control the lifetime policy for this instance.
        /// </returns>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override object InitializeLifetimeService()
        {
            // A null lease keeps this remoted object alive for the whole life of the domain
            // instead of letting it expire.
            return null;
        }


        /// <summary>
        /// Gets MainApplicationID.
        /// </summary>
        /// <value>le MainApplicationID.</value>
        public Guid AssemblyId
        {
            get { return _AssemblyId; }
        }


        /// <summary>
        /// Gets a value indicating whether this instance is plug in.
        /// </summary>
        /// <value><c>true</c> if this instance is plug in; otherwise, <c>false</c>.</value>
        public bool IsPlugIn
        {
            get { return _IsPlugIn; }
        }

      
        #region _IOxIdentityAppDomain Membres

        /// <summary>
        /// Gets the owner.
        /// </summary>
        /// <value>The owner.</value>
        [Browsable(false)]
        public _IOxIdentityAppDomain _Owner
        {
            get { return this.owner; }
        }


        /// <summary>
        /// Drops references to the owner and to the domain so that a disposed identity keeps
        /// neither of them alive.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                this.owner = null;
                this.appDomain = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion



        #region IOxIdentityAppDomain Membres
        /// <summary>
        /// Gets the owner.
        /// </summary>
        /// <value>The owner.</value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IOxIdentityAppDomain Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>The position.</value>
        public int Position
        {
            get { return this.position; }
        }

        /// <summary>
        /// Gets the name of the friendly.
        /// </summary>
        /// <value>The name of the friendly.</value>
        public string FriendlyName
        {
            get { return this.Id; }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public AppDomain GetAppDomain()
        {
            return appDomain;
        }

      
        public bool IsEntryAppDomain
        {
            get { return this.isEntryAppDomain; }
        }


        /// <summary>
        /// Gets the info assembly.
        /// </summary>
        /// <value>The info assembly.</value>
        public AssemblyName EntryAssemblyName
        {
            get { return this.assemblyName; }
        }

     
        /// <summary>
        /// Gets the root.
        /// </summary>
        /// <value>The root.</value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IOxIdentityAppDomain Root
        {
            get { return this._Root; }
        }


        /// <summary>
        /// Sets the assembly ID.
        /// </summary>
        /// <param name="assemblyId">The assembly id.</param>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void SetAssemblyID(Guid assemblyId)
        {
            this._AssemblyId = assemblyId;
        }




        #endregion

        #region IOxProxyServiceProvider Membres
        /// <summary>
        /// Gets the service provider of the current application domain.
        /// </summary>
        /// <returns>The service provider of the current application domain.</returns>
        IOxServiceProvider IOxProxyServiceProvider.GetServiceProvider()
        {
            // Resolved in whichever domain runs the call, not in the domain that created the
            // identity; null until a context has been set.
            IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext;
            return (serviceProvider == null) ? null : serviceProvider.GetServiceProvider();

        }

        #endregion


        #region Fields #############################################################################
        /// <summary>
        /// A live AppDomain reference is not serialized; after a copy crosses domains, GetAppDomain
        /// returns null.
        /// </summary>
        [NonSerialized]
        private AppDomain appDomain;
        
        private bool isEntryAppDomain;

        private _IOxIdentityAppDomain owner;

        private AssemblyName assemblyName;
        private bool _IsPlugIn;
        /// <summary>
        /// Not serialized, so a deserialized copy reports position 0 even for a child domain.
        /// </summary>
        [NonSerialized]
        private int position;
        private IOxIdentityAppDomain _Root;
        private Guid _AssemblyId;
        
        #endregion



        #region StringComparerNoCase ###########################################
        /// <summary>
        /// Static and shared by every instance; the constructor's base call reads it, so it has to
        /// be initialized before any identity is built.
        /// </summary>
        private static readonly IITCObjectComparer<string> comparer = new ITCInsensitiveStringComparer();

        #endregion
    }
}
