/*
 * Runs inside a hosted AppDomain as its remote manager, overriding the AbstractLoader lifecycle
 * hooks: the constructor builds the domain's OxAppDomain, identity, service provider and handler
 * list, DoAfterInitialization configures them, DoRun publishes the domain, and DoStop and
 * DoFinalization tear it down. Errors from the AppDomain's unhandled-exception event, from a
 * failed initialization and from an installed thread exception proxy all reach DoOnError, which
 * raises OnError; unhandled exceptions are logged through ILogErrorAppDomainService when OnError
 * has no subscribers. The _AppDomain field holds the domain only until DoRun hands it to
 * OxRuntimeAppDomain and clears it, which is why most members read "_AppDomain ??
 * OxRuntimeAppDomain.CurrentDomain". The instance also answers configuration queries, taking them
 * from the plug-in setup or from the entry assembly.
 */
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security.Permissions;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// The runtime demands ControlAppDomain permission from callers of this type through this
    /// declarative security attribute.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
    internal sealed class
        _ManagerRemoteAppDomain : AbstractLoader, IOxAppDomainContext, IOxAppDomainContextEvents,
            IOxProxyServiceProvider, _IManagerRemoteAppDomain
    {
        
        /// <summary>
        /// Holds the asynchronous error subscribers; AsyncOnError forwards add and remove straight
        /// to it, separately from the synchronous _OnError raised by DoOnError.
        /// </summary>
        private OxAppDomainContextAsyncEvents asyncEvents;
        /// <summary>
        /// Synchronous error subscribers, exposed through the explicit
        /// IOxAppDomainContextEvents.OnError; whether it has any decides if an unhandled exception
        /// is raised as an event or logged instead.
        /// </summary>
        private event OxAppDomainErrorHandler _OnError;

        /// <summary>
        /// Raised by DoRun after the domain has been set as OxRuntimeAppDomain's current domain, so
        /// subscribers such as PlugInCheckDependentDllHandler can already reach it there.
        /// </summary>
        public event EventHandler OnStarted;

        public event OxAppDomainErrorHandler AsyncOnError
        {
            add { asyncEvents.AsyncOnError += value; }
            remove { asyncEvents.AsyncOnError -= value; }
        }

        /// <summary>
        /// Reads the runtime current domain rather than _AppDomain, so before DoRun it returns
        /// whatever OxRuntimeAppDomain holds at that moment.
        /// </summary>
        public IOxPlugInLoader PlugInLoader
        {
            get { return OxRuntimeAppDomain.CurrentDomain.PlugInLoader; }
        }
        
        /// <summary>
        /// Holds at most one proxy; it is set and cleared under SyncRoot by
        /// InstallThreadExceptionProxy and UninstallThreadExceptionProxy.
        /// </summary>
        [NonSerialized]
        private IOxThreadExceptionProxy _ThreadExceptionProxy = null;

        /// <summary>
        /// Set by GetEntryAssembly together with assemblyName; it stays null when the identity
        /// names no entry assembly.
        /// </summary>
        [NonSerialized]
        private Assembly entryAssembly = null;
        /// <summary>
        /// A non-null value marks GetEntryAssembly as already resolved, so the entry assembly is
        /// loaded at most once.
        /// </summary>
        private AssemblyName assemblyName = null;

        /// <summary>
        /// Backing delegates for the explicit Initialization and Finalization events, raised from
        /// DoAfterInitialization and DoFinalization respectively.
        /// </summary>
        private EventHandler _Initialization;
        private EventHandler _Finalization;

        /// <summary>
        /// Created in the constructor with this instance as its context, initialized in
        /// DoAfterInitialization and freed in ExpliciteDispose.
        /// </summary>
        [NonSerialized]
        private _OxManagerRemoteHandlerList handlers;

        [NonSerialized]
        private IWrapperConfigManager confManager = null;

        /// <summary>
        /// Held here only until DoRun passes it to OxRuntimeAppDomain.SetCurrentDomain and sets the
        /// field to null.
        /// </summary>
        [NonSerialized]
        private _IOxAppDomain _AppDomain;

        [NonSerialized]
        private OxAppIdProvider _AppIdProvider = null;

        [NonSerialized]
        private IOxServiceProvider serviceProvider;

        /// <summary>
        /// Frees the handler list and the service provider; the finally block runs the base
        /// disposal even if freeing either of them throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull<_OxManagerRemoteHandlerList>(ref handlers);
                ClassUtils.FreeAndNull<IOxServiceProvider>(ref serviceProvider);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }



        /// <summary>
        /// The domain is built first because its _Identity serves both as this loader's Id and as
        /// the service provider's identity, so these steps must stay in this order.
        /// OxRuntimeAppDomain stays marked as not started until DoRun sets the flag.
        /// </summary>
        public _ManagerRemoteAppDomain() : base()
        {
            OxRuntimeAppDomain.IsStarted = false;
           
            _AppDomain = new OxAppDomain();
            this.asyncEvents = new OxAppDomainContextAsyncEvents(this);



  
            this.SetId(_AppDomain._Identity);
            serviceProvider = new DefaultServiceProvider(_AppDomain._Identity, this);
            
        

            this.handlers = new _OxManagerRemoteHandlerList(this);

            // From here on every unhandled exception in this AppDomain goes through
            // CurrentDomain_UnhandledException, until a terminating one unsubscribes the handler.
            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            _AppIdProvider = new OxAppIdProvider();
        }

        /// <summary>
        /// Passes the error and an empty type array to ErreursUtils.FindInnerException, builds a
        /// definition error from the exception it returns and raises OnError with it. The args are
        /// disposed as soon as the subscribers return, so handlers must not keep them.
        /// </summary>
        private void DoOnError(bool isTerminating, Exception error)
        {
            Exception exc = ErreursUtils.FindInnerException(error, new Type[0]);

            IxdeNia.Sys.Interfaces.IITCDefinitionError def =
        ModelException.OxErrorHelper.GetDefinitionError(exc.Message, exc, false);
            using (OxAppDomainErrorArgs OxAppDomainErrorArgs = new OxAppDomainErrorArgs(true, isTerminating, def))
            {
                // The delegate is copied first so that a subscriber removed on another thread
                // between the check and the call cannot leave a null invocation.
                OxAppDomainErrorHandler onError = _OnError;
                if (onError != null)
                {
                    onError(this, OxAppDomainErrorArgs);
                }
            }
        }

        /// <summary>
        /// event déclanché par appdomain courant
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // A terminating exception ends the domain, so the handler detaches itself and is not
            // called again.
            if (e.IsTerminating)
            {
                AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            }
            // When OnError has subscribers, the exception object taken from the event args goes to
            // DoOnError; otherwise it falls back to logging.
            if (_OnError != null)
            {
                
                this.DoOnError(e.IsTerminating, 
                    ErreursUtils.GeUnhandledException(e));
            }
            else
            {
                // default
                IOxAppDomain appDomain = this._AppDomain ?? OxRuntimeAppDomain.CurrentDomain;
                if (appDomain != null)
                {
                    // The identity's Owner is tried first and its Root second as provider of the
                    // logging service; if any lookup along the way yields null, the exception is
                    // dropped without being logged.
                    IOxProxyServiceProvider proxServiceProv = appDomain.Identity.Owner as IOxProxyServiceProvider
                        ?? appDomain.Identity.Root as IOxProxyServiceProvider;
                    if (proxServiceProv != null)
                    {
                        IOxServiceProvider servProv = proxServiceProv.GetServiceProvider();
                        if (servProv != null)
                        {
                            OxComponentModel.SysServices.ILogErrorAppDomainService service = servProv.GetService(typeof(OxComponentModel.SysServices.ILogErrorAppDomainService), appDomain.Identity)
                                as OxComponentModel.SysServices.ILogErrorAppDomainService;
                            if (service != null)
                            {
                                service.Save(appDomain.Identity, e);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The steps run in a fixed order: open the domain's init, initialize the handler list,
        /// drop the unload handler, pick and initialize the config manager, register classes, raise
        /// Initialization, and only then close the domain's init. Initialization subscribers
        /// therefore see a configured domain that is still between BeginInit and EndInit.
        /// </summary>
        protected override void DoAfterInitialization(IOxIdentityAppDomain identity)
        {
            try
            {
                this._AppDomain.BeginInit();
                this.handlers.BeginInit();
                this.handlers.EndInit();
                
                // UnloadAppDomainHandler is removed right after the list is initialized;
                // DoFinalization unloads the Ox domain directly by calling
                // OxRuntimeAppDomain.UnLoadOxDomain.
                this.handlers.RemoveUnloadAppDomainHandler();

                
                // A plug-in domain uses its plug-in loader's config manager; any other domain uses
                // the default one.
                if (this.Id.IsPlugIn)
                {
                    this.confManager = this._AppDomain.PlugInLoader.ConfigManager;
                }
                else
                {
                    this.confManager = ConfigurationUtils.DefautConfigManager;
                }

                ConfigurationUtils.InitConfigManager(this.confManager);
                IxdeNia.Sys.RegisterClasse.ControlerRegisterClass.AutoRegisterClassAssembly();


                this.DoEvent_AppDomainContext(_Initialization);

                this._AppDomain.EndInit();
            }
            catch (Exception exc)
            { CurrentDomain_UnhandledException(this, new UnhandledExceptionEventArgs(exc, true));
                // The failure has just been reported as terminating, which detaches the
                // unhandled-exception handler and raises OnError or logs the failure before it is
                // rethrown.
                throw exc; }
        }

        /// <summary>
        /// The caller's identity must match the context; a running domain is stopped first and then
        /// finalized.
        /// </summary>
        public void UnLoadAppDomain(IOxIdentityAppDomain identity)
        {
            this.CheckIdentityContext(identity);    
            if (this.IsRunning)
            {
                this.Stop(identity);
            }

            Finalization(identity);
        }

        /// <summary>
        /// Subscribed only between DoRun and DoStop; when the CLR unloads this AppDomain it runs
        /// the normal unload path with the context's own identity.
        /// </summary>
        private void CurrentDomain_DomainUnload(object sender, EventArgs e)
        {
            this.UnLoadAppDomain(this.IdentityContext);
            throw new ManagerRemoteAppDomainException("Can't unload AppDomain");
        }

        /// <summary>
        /// Rejects an identity context that is not the very same object as the Owner of this
        /// loader's Id; both are interface references, so != compares them by reference.
        /// </summary>
        protected override void DoInitialization(IOxIdentityAppDomain identity)
        {
            if (this.IdentityContext != this.Id.Owner)
            {
                throw new ManagerRemoteAppDomainException("IdentityContext.Owner != identity");
            }
        }

        /// <summary>
        /// Subscribes to DomainUnload, marks the runtime started and publishes _AppDomain as the
        /// current domain before raising OnStarted, so OnStarted handlers run against the live
        /// domain.
        /// </summary>
        protected override void DoRun(IOxIdentityAppDomain identity)
        {
            AppDomain.CurrentDomain.DomainUnload += new EventHandler(CurrentDomain_DomainUnload);

            OxRuntimeAppDomain.IsStarted = true;
            OxRuntimeAppDomain.SetCurrentDomain(this._AppDomain, false);
            if (OnStarted != null)
            {
                OnStarted(this, EventArgs.Empty);
            }
            // From here on the domain is reached through OxRuntimeAppDomain.CurrentDomain, which
            // the "?? OxRuntimeAppDomain.CurrentDomain" fallbacks rely on.
            this._AppDomain = null;
        }

        protected override void DoStop(IOxIdentityAppDomain identity)
        {
            // A new delegate with the same target and method compares equal to the one added in
            // DoRun, so this removes that subscription.
            AppDomain.CurrentDomain.DomainUnload -= new EventHandler(CurrentDomain_DomainUnload);
        }

        /// <summary>
        /// Raises Finalization while the Ox domain is still loaded, then unloads it.
        /// </summary>
        protected override void DoFinalization(IOxIdentityAppDomain identity)
        {
            this.DoEvent_AppDomainContext(_Finalization);
            OxRuntimeAppDomain.UnLoadOxDomain();
        }

        public Guid ReadAssemblyID()
        {
            return this._AppDomain.Identity.AssemblyId;
        }

        /// <summary>
        /// Returning null gives this remoted object an infinite lifetime lease, so the remoting
        /// lease manager never expires it, however long it sits idle.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), 
        SecurityPermission(SecurityAction.Demand, Infrastructure = true)]
        public override sealed object InitializeLifetimeService()
        {
            // d'office, pas de Lease
            return null;
        }

        #region IOxAppDomainContext & IOxAppDomainContextEvents membres


        /// <summary>
        /// Raises the given context event with this instance as sender; a null delegate means there
        /// are no subscribers and nothing is called.
        /// </summary>
        private void DoEvent_AppDomainContext(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// The context handed out to callers is the manager itself.
        /// </summary>
        object IOxAppDomainContext.Context
        {
            get { return this; }
        }



        event EventHandler IOxAppDomainContextEvents.Initialization
        {
            add { this._Initialization += value; }
            remove { this._Initialization -= value; }
        }

        event EventHandler IOxAppDomainContextEvents.Finalization
        {
            add { this._Finalization += value; }
            remove { this._Finalization -= value; }
        }

        /// <summary>
        /// Resolves lazily on the first call. If the identity names an entry assembly, that
        /// assembly is loaded, its name cached and its Guid written back into the current domain
        /// identity as the assembly ID. Otherwise this assembly's name is cached and the result
        /// stays null. Later calls return the cached result without loading anything again.
        /// </summary>
        public Assembly GetEntryAssembly()
        {
            if (this.assemblyName == null)
            {
                AssemblyName entryAssemblyName = this.Id.EntryAssemblyName;
                if (entryAssemblyName != null)
                {
                    this.entryAssembly = entryAssemblyName.Load();
                    this.assemblyName = this.entryAssembly.GetName();
                    // Before DoRun this is the manager's own domain; afterwards it is the runtime
                    // current domain.
                    IOxAppDomain appDomain = this._AppDomain ?? OxRuntimeAppDomain.CurrentDomain;
                    ((_IOxIdentityAppDomain)appDomain.Identity).SetAssemblyID(this.entryAssembly.GetGuid());
                }
                else
                {
                    this.assemblyName = typeof(_ManagerRemoteAppDomain).Assembly.GetName();
                }

            }

            return this.entryAssembly;
        }

        event OxAppDomainErrorHandler IOxAppDomainContextEvents.OnError
        {
            add { this._OnError += value; }
            remove { this._OnError -= value; }
        }

        #endregion

        #region implementation abstract

        public IWrapperConfigManager ConfigManger
        {
            get { return this.confManager; }
        }

        public override bool IsSynchronized
        {
            get { return true; }
        }

        /// <summary>
        /// A plug-in domain takes the flag from its setup information; any other domain asks
        /// whether the entry assembly is debuggable.
        /// </summary>
        public bool Debug
        {
            get
            {
                if (this.Id.IsPlugIn)
                {
                    return this.PlugInLoader.SetupInformation.Debug;
                }
                else
                {
                    return this.GetEntryAssembly().IsDebuggable();
                }
            }
        }

        /// <summary>
        /// Returns false when the domain has no plug-in loader. The same fallback pattern drives
        /// DataPlugMode, which then defaults to AdvancedMode, and IsXCopySite, which then defaults
        /// to false.
        /// </summary>
        public bool StartScheduler
        {
            get
            {
                IOxAppDomain appDomain = this._AppDomain ?? OxRuntimeAppDomain.CurrentDomain;
                return appDomain.PlugInLoader != null &&  appDomain.PlugInLoader.SetupInformation.StartScheduler;
                
            }
        }

        public DataPlugModeEnum DataPlugMode
        {
            get
            {
                IOxAppDomain appDomain = this._AppDomain ?? OxRuntimeAppDomain.CurrentDomain;
                return appDomain.PlugInLoader != null
                    ? appDomain.PlugInLoader.SetupInformation.DataPlugMode
                    : DataPlugModeEnum.AdvancedMode;
            }
        }

        public bool IsXCopySite
        {
            get
            {
                IOxAppDomain appDomain = this._AppDomain ?? OxRuntimeAppDomain.CurrentDomain;
                return appDomain.PlugInLoader != null &&  appDomain.PlugInLoader.SetupInformation.IsXCopySite;
            }
        }

        /// <summary>
        /// Checks, in order, that the current domain is a plug-in, that its setup shares the WS
        /// identity, that newIdentity is not null, and that it can cross domains as a remoting
        /// proxy or MarshalByRefObject. The first failing check throws; only when all pass is the
        /// identity installed on the security principal.
        /// </summary>
        public void SetChangedIdentity(IWSIdentity newIdentity)
        {
            if (!OxRuntimeAppDomain.CurrentDomain.Identity.IsPlugIn)
            {
                throw new ManagerRemoteAppDomainException("AppDomain not PlugIn : " + this._AppDomain.Identity.FriendlyName);    
            }
            if (!OxRuntimeAppDomain.CurrentDomain.PlugInLoader.SetupInformation.SharingWSIdentity)
            {
                throw new ManagerRemoteAppDomainException("AppDomain not Sharing WSIdentity : " + this._AppDomain.Identity.FriendlyName);   
            }
            if (newIdentity == null)
            {
                throw new ModelException.OxArgumentNullException("newIdentity");
            }
            if (!IxdeNia.Sys.ITCRemoting.ITCRemotingServicesHelper.IsProxy(newIdentity) && !(newIdentity is MarshalByRefObject))
            {
                throw new ManagerRemoteAppDomainException("Identity not CrossDomain : " + newIdentity.GetType().FullName);
            }
            
            OxSecurity.OxPrincipal.OxSecurityPrincipal.SetIdentity(newIdentity);
        }

        /// <summary>
        /// The assert grants MemberAccess reflection permission for this call without the stack
        /// walk checking callers further up for it; GetServiceProvider does the same.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IOxAppIdProvider GetAppIdProvider()
        {
            return this._AppIdProvider;
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IOxServiceProvider GetServiceProvider()
        {
            return serviceProvider;
        }

        /// <summary>
        /// Runs under SyncRoot, so two concurrent installs cannot both succeed. The
        /// already-installed check comes before the null check, and a second install throws even
        /// when it passes the same proxy.
        /// </summary>
        public void InstallThreadExceptionProxy(IOxThreadExceptionProxy proxy)
        {
            lock (this.SyncRoot)
            {
                if (this._ThreadExceptionProxy != null)
                {
                    throw new ModelException.OxTechnicalException("proxy already installed "
                        + this._ThreadExceptionProxy.GetType().FullName);
                }
                if (proxy == null)
                {
                    throw new ModelException.OxArgumentNullException("proxy");
                }
                this._ThreadExceptionProxy = proxy;
                // Thread exceptions reported by the proxy go to DoOnError as non-terminating.
                this._ThreadExceptionProxy.ThreadException += new OxThreadExceptionEventHandler(_ThreadExceptionProxy_ThreadException);
            }
        }

        private void _ThreadExceptionProxy_ThreadException(object sender, IOxThreadExceptionEventArgs e)
        {
            this.DoOnError(false, e.Exception);
        }

        /// <summary>
        /// Throws when no proxy is installed. Otherwise it detaches the handler before the proxy is
        /// freed and the field set to null, which allows a new install afterwards.
        /// </summary>
        public void UninstallThreadExceptionProxy()
        {
            lock (this.SyncRoot)
            {
                if (this._ThreadExceptionProxy == null)
                {
                    throw new ModelException.OxTechnicalException("proxy not installed ");
                }
                this._ThreadExceptionProxy.ThreadException -= new OxThreadExceptionEventHandler(_ThreadExceptionProxy_ThreadException);
                ClassUtils.FreeAndNull<IOxThreadExceptionProxy>(ref this._ThreadExceptionProxy);
            }
        }

        public IOxIdentityAppDomain IdentityAppDomain
        {
            get { return this.Id; }
        }
        #endregion

        /// <summary>
        /// Delegates to the shared OxAppDomainManager dependency controller; nothing in the result
        /// depends on this instance.
        /// </summary>
        public IxdeNia.Sys.Module.IITCInfosFileAssembly[] GetDependentAssemblies()
        {
            return OxAppDomainManager.ControlerAssembliesDependent.GetDependentAssemblies();
        }
    }
}
