using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;

using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;

using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Classe de traitement des handlers du service.
    /// </summary>
    [NoRegisterType]
    public class OxAppDomainHandlerList : OxObject,
        IITCSyncClasse, IOxAppDomainHandlerList, ISupportInitialize
    {
        #region Members

        /// <summary>
        /// Liste des handlers du service.
        /// </summary>
        private ITCList<IOxAppDomainHandler> handlersList;
        /// <summary>
        /// Booléen signifiant l'utilisation de l'initialisation du service.
        /// </summary>
        private bool initialization;
        /// <summary>
        /// Contexte du domaine du service.
        /// </summary>
        private IOxAppDomainContext appDomainContext;
        /// <summary>
        /// Liste des assembly "amis"(Friendly) autorisés pour ce service.
        /// </summary>
        private System.Collections.Hashtable internalAssembly_Friendly;
        /// <summary>
        /// Booléen signifiant si le service est autorisé à travailler avec des handlers distants (OxRemotingAppDomainHandler).
        /// </summary>
        private bool authorizedHandler;
        /// <summary>
        /// Etat de contexte du service.
        /// </summary>
        private OxStateContextAppDomain stateContext;
        /// <summary>
        /// Booléen signifiant si la liste des handlers a été désallouée.
        /// </summary>
        private bool disposed;

        #endregion

        #region Methods
        #region Friendly management

        /// <summary>
        /// Test si l'assembly donnée est autorisée à faire partie des assemblies "amis" du service.
        /// </summary>
        /// <param name="assembly">assembly cible.</param>
        /// <returns>retourne true si l'assembly cible et autorisée, sinon false.</returns>
        protected bool IsFriendly(Assembly assembly)
        {
            // Friendly names are matched against the assembly's simple name only, so version,
            // culture and public key play no part. Before BeginInit has found
            // internal-authorization attributes the table is null and no assembly counts as
            // friendly.
            return ((this.internalAssembly_Friendly != null) && this.internalAssembly_Friendly.ContainsKey(assembly.GetName().Name));
        }

        /// <summary>
        /// Prise en compte d'un nouvel assembly.
        /// </summary>
        /// <param name="sender">Emetteur d'évènement.</param>
        /// <param name="args">Argument de l'évènement.</param>
        private void CurrentDomain_AssemblyLoad(Object sender, AssemblyLoadEventArgs args)
        {
            // Raised for every assembly loaded after EndInit subscribes, so handlers of
            // late-loaded assemblies are registered and, if the domain is already started,
            // initialized at once.
            this.RegisterAppDomainHandlers(args.LoadedAssembly);
        }
        #endregion

        #region Handler Registration

        /// <summary>
        /// Enregistre les handlers de service donnée par un assembly.
        /// </summary>
        /// <param name="assembly">Assembly cible de recherche des handlers de service.</param>
        protected virtual void RegisterAppDomainHandlers(Assembly assembly)
        {
            // An assembly qualifies either through its own Authorized attribute or by being listed
            // as friendly by the entry assembly; anything else is skipped silently.
            OxAppDomainAuthorizedHandlerAttribute oxAppDomainAuthorizedHandlerAttribute =
                assembly.GetCustomAttributesNotAllowMultiple<OxAppDomainAuthorizedHandlerAttribute, Assembly>(false);

            if ((oxAppDomainAuthorizedHandlerAttribute != null && oxAppDomainAuthorizedHandlerAttribute.Authorized) || this.IsFriendly(assembly))
            {
                OxAppDomainHandlerRegistryAttribute[] oxAppDomainHandlerRegistryAttribute_List =
                    StandardAttributeUtils.GetCustomAttributes<OxAppDomainHandlerRegistryAttribute, Assembly>(assembly, false);

                // An assembly that qualifies but declares no registry attributes adds nothing.
                if ((oxAppDomainHandlerRegistryAttribute_List != null) && oxAppDomainHandlerRegistryAttribute_List.IsElementArray())
                {
                    // Handlers are first collected locally so that a security, duplicate or
                    // construction failure on any entry adds none of this assembly's handlers to
                    // the shared list.
                    Dictionary<Type, IOxAppDomainHandler> handlers = new Dictionary<Type, IOxAppDomainHandler>(oxAppDomainHandlerRegistryAttribute_List.Length);

                    foreach (var oxAppDomainHandlerRegistry in oxAppDomainHandlerRegistryAttribute_List)
                    {
                        // Handler non declaré dans l'assembly courant.
                        if (oxAppDomainHandlerRegistry.Handler.Assembly != assembly)
                        {
                            // A registry attribute may only name a handler type defined in the
                            // same assembly that carries the attribute.
                            throw new UnauthorizedRegisterAppDomainHandlerSecurityException(
                                "Unauthorized type register : " + oxAppDomainHandlerRegistry.Handler.FullName +
                                " Assembly --> (Attribute)" + assembly.FullName +
                                "!= (Type)" + oxAppDomainHandlerRegistry.Handler.Assembly.FullName
                            );
                        }

                        // Duplicates are detected only within this one assembly's attributes;
                        // handlers already in the shared list are not checked.
                        if (handlers.ContainsKey(oxAppDomainHandlerRegistry.Handler))
                        {
                            // Handler déjà déclaré.
                            throw new DuplicateAppDomainHandlerException(oxAppDomainHandlerRegistry.Handler.FullName +
                                                                         " in " +
                                                                         oxAppDomainHandlerRegistry.Handler.Assembly.FullName);
                        }

                        try
                        {
                            // Remote-only entries are never instantiated here and never reach the
                            // handler list.
                            if (!oxAppDomainHandlerRegistry.RemoteOnly)
                            {
                                handlers.Add(oxAppDomainHandlerRegistry.Handler, oxAppDomainHandlerRegistry.NewHandler());
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure while constructing a handler is wrapped so callers see a
                            // single registration exception type with the cause as inner
                            // exception.
                            throw new AppDomainHandlerRegisterException("NewHandler", ex);
                        }
                    }

                    // Handlers are added in one locked call, which also starts them when the
                    // domain is already in the Start state.
                    this.SyncRoot_Add(handlers.Values.CopyToArray<IOxAppDomainHandler>());
                }
            }
        }
        #endregion
        #endregion

        #region Members On Initialisation

        /// <summary>
        /// Obtient l'état de contexte du service.
        /// </summary>
        public OxStateContextAppDomain StateContext
        {
            get
            {
                return this.stateContext;
            }
        }

        /// <summary>
        /// Obtient le booléen signifiant si le service est autorisé à travailler avec des handlers distants (OxRemotingAppDomainHandler).
        /// </summary>
        public bool AuthorizedHandler
        {
            get
            {
                return this.authorizedHandler;
            }
        }
        #endregion

        #region Methods Dispose And Finalize Pattern IDisposable
        /// <summary>
        /// Finaliser l'instance d'objet et libérer les ressources d'objet.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // Releases the handler list before the base disposal, and the base disposal still
                // runs if freeing the list throws.
                ClassUtils.FreeAndNull(ref this.handlersList);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        /// <param name="appDomainContext">contexte du domain du service.</param>
        public OxAppDomainHandlerList(IOxAppDomainContext appDomainContext)
        {
            if (appDomainContext == null)
            {
                throw new OxArgumentNullException("appDomainContext");
            }

            // Publishes the context to the static manager before subscribing, so the manager knows
            // it before any Initialization or Finalization event can arrive.
            OxAppDomainManager.SetAppDomainContext(appDomainContext);
            this.appDomainContext = appDomainContext;
            this.appDomainContext.Initialization += this.appDomainContext_Initialization;
            this.appDomainContext.Finalization += this.appDomainContext_Finalization;

            this.handlersList = new ITCList<IOxAppDomainHandler>();
        }
        #endregion

        #region Handlers events

        /// <summary>
        /// Gestionnaire d'evènement avant d'arrêter le service.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void appDomainContext_Finalization(Object sender, EventArgs e)
        {
            // The state is set before stopping, so handlers registered afterwards are not started
            // by SyncRoot_Add.
            this.stateContext = OxStateContextAppDomain.Finalized;
            this.SyncRoot_Finalize();
        }

        /// <summary>
        /// Gestionnaire d'evènement avant de démarrer le service.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void appDomainContext_Initialization(Object sender, EventArgs e)
        {
            // The state is set first so that assemblies loaded during or after start-up get their
            // handlers initialized on registration.
            this.stateContext = OxStateContextAppDomain.Initialized;
            this.SyncRoot_Initialize();
        }
        #endregion

        #region Methods Initialization
        /// <summary>
        /// Démarrage des handlers par le service.
        /// </summary>
        /// <param name="enumerableOfHandler">Liste des handlers à démarrer.</param>
        protected void OnInitialize(IEnumerable<IOxAppDomainHandler> enumerableOfHandler)
        {
            foreach (var handler in enumerableOfHandler)
            {
                try
                {
                    // A handler that throws during Initialize is ignored so that the remaining
                    // handlers still start.
                    handler.Initialize(this.appDomainContext.Context);
                }
                catch (Exception) { }
            }
        }
        #endregion

        #region Methods Terminaison
        /// <summary>
        /// Arrêt des handlers par le service.
        /// </summary>
        /// <param name="enumerableOfHandler">Liste des handlers à arrêter.</param>
        protected void OnFinalize(IEnumerable<IOxAppDomainHandler> enumerableOfHandler)
        {
            foreach (var handler in enumerableOfHandler)
            {
                // Unlike initialization, an exception here stops the loop and leaves the later
                // handlers unfinalized.
                handler.Finalize(this.appDomainContext.Context);
            }
        }
        #endregion

        #region Methods Collection
        /// <summary>
        /// Ajoute un ensemble de handlers dans la liste de handler du service.
        /// </summary>
        /// <param name="arrayOfHandler">tableau de handlers.</param>
        protected void SyncRoot_Add(IOxAppDomainHandler[] arrayOfHandler)
        {
            object os = this.SyncRoot;

            Monitor.Enter(os);

            try
            {
                this.handlersList.AddRange(arrayOfHandler);

                // During the BeginInit/EndInit window, handlers are not started one assembly at a
                // time; EndInit starts the whole list once at the end instead.
                if (((this.initialization == false) && (this.stateContext == OxStateContextAppDomain.Initialized)))
                {
                    this.OnInitialize(arrayOfHandler);
                }
            }
            finally
            {
                Monitor.Exit(os);
            }
        }

        /// <summary>
        /// Démarage des handlers de service.
        /// </summary>
        protected void SyncRoot_Initialize()
        {
            object os = this.SyncRoot;

            Monitor.Enter(os);

            try
            {
                // Passes a snapshot array so handlers see a stable sequence while they run under
                // the lock.
                this.OnInitialize(this.handlersList.ToArray());
            }
            finally
            {
                Monitor.Exit(os);
            }
        }

        /// <summary>
        /// Arrêts des handlers de service.
        /// </summary>
        protected void SyncRoot_Finalize()
        {
            // The flag makes stopping happen once only; it is set only after every handler has
            // finalized without throwing.
            if (!this.disposed)
            {
                object os = this.SyncRoot;

                Monitor.Enter(os);

                try
                {
                    this.OnFinalize(this.handlersList.ToArray());
                    this.disposed = true;
                }
                finally
                {
                    Monitor.Exit(os);
                }
            }
        }

        /// <summary>
        /// Supprime un handler donné par son type de la liste de handlers du service.
        /// </summary>
        /// <param name="typeOfHandler">Type de handler.</param>
        protected void RemoveHandler(Type typeOfHandler)
        {
            object os = this.SyncRoot;
            Monitor.Enter(os);
            try
            {
                // Removes only the first handler whose runtime type equals the given type exactly;
                // derived types do not match.
                using (FindByTypeOf predicate = new FindByTypeOf(typeOfHandler, this.handlersList))
                {
                    var handler = this.handlersList.Find(predicate);
                    if (handler != null)
                    {
                        this.handlersList.Remove(handler);
                    }
                }
            }
            finally
            {
                Monitor.Exit(os);
            }
        }

        /// <summary>
        /// Predicate de recherche d'un handler par son type correspondant.
        /// </summary>
        private sealed class FindByTypeOf : ITCAbstractPredicate<IOxAppDomainHandler, Type>
        {
            /// <summary>
            /// Constructeur d'initialisation de la classe.
            /// </summary>
            /// <param name="values">Liste de handlers.</param>
            public FindByTypeOf(IEnumerable<IOxAppDomainHandler> values)
                : base(values) { }

            /// <summary>
            /// Constructeur d'initialisation de la classe.
            /// </summary>
            /// <param name="value">Type de handler cible.</param>
            /// <param name="values">Liste de handlers.</param>
            public FindByTypeOf(Type value, IEnumerable<IOxAppDomainHandler> values)
                : base(value, values) { }

            /// <summary>
            /// Vérifie si le handler donné correspond au type donné du Predicate.
            /// </summary>
            /// <param name="val">Handler correspondant.</param>
            /// <returns>Retourne true si le handler correspond, false sinon.</returns>
            protected override bool FctPredicate(IOxAppDomainHandler val)
            {
                // Exact type equality, so a subclass instance does not satisfy a lookup for its
                // base type.
                return (val.GetType() == base.Value);
            }
        }

        /// <summary>
        /// Obtient un handler donné par son type.
        /// </summary>
        /// <param name="typeOfHandler">Type de handler cible.</param>
        /// <returns>Retournne le handler trouvé, sinon retourne null.</returns>
        public IOxAppDomainHandler GetHandler(Type typeOfHandler)
        {
            object os = this.SyncRoot;
            Monitor.Enter(os);
            try
            {
                using (FindByTypeOf predicate = new FindByTypeOf(typeOfHandler, this.handlersList))
                {
                    IOxAppDomainHandler handler = this.handlersList.Find(predicate);
                    if (handler != null)
                    {
                        return handler;
                    }
                }
            }
            finally
            {
                Monitor.Exit(os);
            }

            return null;
        }

        /// <summary>
        /// Obtient l'objet gérant l'accès par plusieurs threads simultanés.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                // Shares the list's own lock, so the list's internal synchronization and this
                // class's locked sections exclude each other.
                return ((IITCSyncClasse)this.handlersList).SyncRoot;
            }
        }

        /// <summary>
        /// Obtient l'information indiquant si l'accès à l'objet est thread-safe.
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Methods support initialization
        /// <summary>
        /// Indique au domaine de service niveau AOP que l'initialisation de l'objet commence.
        /// </summary>
        public void BeginInit()
        {
            // Entered before scanning assemblies so that SyncRoot_Add defers starting handlers
            // until EndInit.
            this.initialization = true;
            Assembly entryAssembly = this.appDomainContext.GetEntryAssembly();

            OxAppDomainAuthorizedHandlerAttribute authorizedHandlerAttribute =
                entryAssembly.GetCustomAttributesNotAllowMultiple<OxAppDomainAuthorizedHandlerAttribute, Assembly>(false);

            // Only an entry assembly that is itself authorized enables remote handlers and the
            // friendly list; otherwise the friendly table stays null.
            if (authorizedHandlerAttribute != null && authorizedHandlerAttribute.Authorized)
            {
                this.authorizedHandler = true;

                OxAppDomainInternalAuthorizedHandlerAttribute[] oxAppDomainInternalAuthorizedHandlerAttributeList =
                    StandardAttributeUtils.GetCustomAttributes<OxAppDomainInternalAuthorizedHandlerAttribute, Assembly>(entryAssembly, false);

                if ((oxAppDomainInternalAuthorizedHandlerAttributeList != null) && oxAppDomainInternalAuthorizedHandlerAttributeList.IsElementArray())
                {
                    // A synchronized table, because the AssemblyLoad callback can read it from any
                    // loading thread.
                    this.internalAssembly_Friendly = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

                    foreach (var oxAppDomainInternalAuthorizedHandlerAttribute
                        in oxAppDomainInternalAuthorizedHandlerAttributeList)
                    {
                        if (oxAppDomainInternalAuthorizedHandlerAttribute.LoadAssembly)
                        {
                            // Optional eager load; once EndInit has subscribed to AssemblyLoad, a
                            // load here triggers handler registration for that assembly.
                            oxAppDomainInternalAuthorizedHandlerAttribute.Assembly.Load();
                        }

                        // Pour ce service de traitements, on accepte des handlers distants.
                        this.internalAssembly_Friendly[oxAppDomainInternalAuthorizedHandlerAttribute.Assembly] =
                            oxAppDomainInternalAuthorizedHandlerAttribute.Assembly;
                    }
                }
            }
            else
            {
                this.authorizedHandler = false;
            }
        }

        /// <summary>
        /// Indique au domaine de service niveau AOP que l'objet est initialisé.
        /// </summary>
        public void EndInit()
        {
            try
            {
                // Subscribes before enumerating the loaded assemblies so that none loaded in
                // between is missed; an assembly loaded in that gap may go through registration
                // twice.
                AppDomain.CurrentDomain.AssemblyLoad += this.CurrentDomain_AssemblyLoad;

                foreach (Assembly assembly in AssemblyUtils.GetAssemblies())
                {
                    this.RegisterAppDomainHandlers(assembly);
                }

                if (this.stateContext == OxStateContextAppDomain.Initialized)
                {
                    // Covers the case where the domain reached Start before EndInit, since
                    // handlers added during initialization were not started.
                    this.SyncRoot_Initialize();
                }
            }
            finally
            {
                // Cleared even if registration throws, so later registrations start their handlers
                // normally.
                this.initialization = false;
            }
        }
        #endregion
    }
}
