namespace DordeVel
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Security.Permissions;
	using System.Text.RegularExpressions;
	using System.Timers;
	using System.Threading;
	using System.Windows.Forms;
	using System.Diagnostics.CodeAnalysis;

	using IxdeNia.Sys;
	using IxdeNia.Sys.RegisterClasse;
	using IxdeNia.Sys.RegisterClasse.Classes;
	using IxdeNia.Sys.Config;

	using Ox.Sys.OxComponentModel;
	using Ox.Sys.OxComponentModel.OxPlugIn;
	using SysServices=Ox.Sys.OxComponentModel.SysServices;
	
	using Ox.Sys.OxSecurity;
	using IxdeNia.Sys.ITCSecurity;
	using IxdeNia.Sys.Utils;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Contracts;
	using Ox.Sys.OxServices.Helpers;
	using Ox.Sys.OxServices.Scheduling;

	using IxdeNia.Sys.Module;
	using IxdeNia.Sys.Module.Classes;
	using IxdeNia.Sys.Interfaces;
	
	using Ox.Sys;
	
	using Ox.Sys.ModelException;	

	using DordeVel.Helpers;
	using DordeVel.Configuration;

	/// <summary>
	/// Application Windows Form Ox
    /// </summary>
	[NoRegisterType()]
	[SecurityPermission(System.Security.Permissions.SecurityAction.Demand,Flags=SecurityPermissionFlag.ControlAppDomain)]
	public sealed class OxApplication : OxObject, IOxAppDomainContext, IOxAppDomainContextEvents, IOxProxyServiceProvider, IOxApplication,IOxApplicationEvents
	{
		private delegate IResult StepRun(IWrapperConfigManager confManager, string[] Args);

        [NonSerialized()]
		private IOxThreadExceptionProxy _ThreadExceptionProxy;
		private EventHandler _Initialization;
		private EventHandler _Finalization;
        [NonSerialized()]
		private IOxServiceProvider serviceProvider;
		private static readonly OxStaticApplicationEvents _Events = new OxStaticApplicationEvents();
        
		

		#region proxy lock context instance
		private IResult LockProcess(IOxLockAppDomainByGuid lockType, string nameProcess)
		{
			return LockProcess(lockType.Identif, nameProcess);
		}

		/// <summary>
		/// Locks the specified name process.
		/// </summary>
		/// <param name="nameProcess">Name of the process.</param>
		/// <returns></returns>
		public IResult LockProcess(string nameProcess)
		{
			return LockProcess(contextApplication.Setting.Security.LockAppDomainCollection.GetElementByKey(contextApplication.Setting.Security.NameLockType), nameProcess);
		}
		/// <summary>
		/// Locks the specified name lock type.
		/// </summary>
		/// <param name="nameLockType">Name of the lock type.</param>
		/// <param name="nameProcess">Name of the process.</param>
		/// <returns></returns>
		public IResult LockProcess(string nameLockType, string nameProcess)
		{
			return LockProcess(contextApplication.Setting.Security.LockAppDomainCollection.GetElementByKey(nameLockType), nameProcess);
		}
		/// <summary>
		/// Locks the specified id lock type.
		/// </summary>
		/// <param name="idLockType">Type of the id lock.</param>
		/// <param name="nameProcess">Name of the process.</param>
		/// <returns></returns>
		public IResult LockProcess(Guid idLockType, string nameProcess)
		{
			return managerLocks.LockRemoteInstance<IResult>(this, idLockType, nameProcess, BuilderResult);
		}
		/// <summary>
		/// Uns the lock.
		/// </summary>
		/// <param name="nameProcess">Name of the process.</param>
		public void UnLock(string nameProcess)
		{
			managerLocks.UnLockRemoteInstance(this, nameProcess);
		}
		/// <summary>
		/// Uns the lock.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="instance">The instance.</param>
		/// <param name="builderNameHandler">The builder name handler.</param>
		public void UnLock<T>(T instance, ITCGEventTypeSenderHandle<string, T> builderNameHandler)
		{
			managerLocks.UnLockRemoteInstance<T>(this, instance, builderNameHandler);
		}

		/// <summary>
		/// Locks the specified name lock type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="nameLockType">Name of the lock type.</param>
		/// <param name="instance">The instance.</param>
		/// <param name="builderNameHandler">The builder name handler.</param>
		/// <returns></returns>
		public IResult LockProcess<T>(string nameLockType, T instance, ITCGEventTypeSenderHandle<string, T> builderNameHandler)
		{
			Guid idLockType = contextApplication.Setting.Security.LockAppDomainCollection.GetElementByKey(nameLockType).Identif;
			return managerLocks.LockRemoteInstance<IResult, T>(this, idLockType, instance, builderNameHandler, BuilderResult);
		}
		/// <summary>
		/// Islocks the specified name process.
		/// </summary>
		/// <param name="nameProcess">Name of the process.</param>
		/// <returns></returns>
		public bool IsLock(string nameProcess)
		{
			return managerLocks.IsLock(this, nameProcess);
		}
		/// <summary>
		/// Islocks the specified instance.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="instance">The instance.</param>
		/// <param name="builderNameHandler">The builder name handler.</param>
		/// <returns></returns>
		public bool IsLock<T>(T instance, ITCGEventTypeSenderHandle<string, T> builderNameHandler)
		{
			return managerLocks.IsLock<T>(this, instance, builderNameHandler);
		}
		#endregion

		#region IOxAppDomainContextEvents Membres
		
		/// <summary>
		/// Occurs when [on error].
		/// </summary>
		public new event OxAppDomainErrorHandler OnError;
		/// <summary>
		/// Occurs when [async on error].
		/// </summary>
		public new event OxAppDomainErrorHandler AsyncOnError
		{
			add
			{
				asyncEvents.AsyncOnError += value;
			}
			remove
			{
				asyncEvents.AsyncOnError -= value;
			}
		}
		
		#endregion

		private void DoEvent_AppDomainContext(EventHandler handler)
		{
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		#region IOxAppDomainContext Membres

		object Ox.Sys.OxComponentModel.IOxAppDomainContext.Context
		{
			get { return this; }
		}

		event EventHandler IOxAppDomainContextEvents.Initialization
		{
			add { _Initialization += value; }
			remove { _Initialization -= value; }
		}

		event EventHandler IOxAppDomainContextEvents.Finalization
		{
			add { _Finalization += value; }
			remove { _Finalization -= value; }
		}

		Assembly IOxAppDomainContext.GetEntryAssembly()
		{
			return AssemblyUtils.GetEntryAssembly();
		}

		#endregion

		#region IOxApplicationContext
		/// <summary>
		/// Gets the config manger.
		/// </summary>
		/// <value>The config manger.</value>
		public IWrapperConfigManager ConfigManger
		{
			get
			{
				return contextApplication.ConfManager;
			}
		}
		/// <summary>
		/// Gets a value indicating whether the application runs in debug mode.
		/// </summary>
		/// <value><c>true</c> if debug mode; otherwise, <c>false</c>.</value>
		public bool Debug
		{
			get
			{
				return ContextApplication.Setting.Compilation.Debug;
			}
		}
		/// <summary>
		/// Gets a value indicating whether [start scheduler].
		/// </summary>
		/// <value><c>true</c> if [start scheduler]; otherwise, <c>false</c>.</value>
		public bool StartScheduler
		{
			get
			{
				return ContextApplication.StartScheduler;
			}
		}
		/// <summary>
		/// Gets the data plug mode.
		/// </summary>
		/// <value>The data plug mode.</value>
		public DataPlugModeEnum DataPlugMode
		{
			get
			{
				return contextApplication.DataPlugMode;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is X copy site.
		/// </summary>
		/// <value><c>true</c> if this instance is X copy site; otherwise, <c>false</c>.</value>
		public bool IsXCopySite
		{
			get
			{
				return ContextApplication.IsXCopySite;
			}
		}
		/// <summary>
		/// Gets the app id provider.
		/// </summary>
		/// <returns></returns>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public IOxAppIdProvider GetAppIdProvider()
		{
			return _AppIdProvider;
		}
		/// <summary>
		/// Gets the service provider.
		/// </summary>
		/// <returns></returns>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public IOxServiceProvider GetServiceProvider()
		{
			return serviceProvider;
		}
		#region IOxThreadExceptionProxy Membres

		/// <summary>
		/// Installs the thread exception proxy.
		/// </summary>
		/// <param name="proxy">The proxy.</param>
		public void InstallThreadExceptionProxy(IOxThreadExceptionProxy proxy)
		{
			// Only one proxy may be installed at a time. Installing a second one without
			// uninstalling the first throws.
			lock (syncRoot)
			{
				if (_ThreadExceptionProxy != null)
				{
					throw new OxTechnicalException("proxy already installed " + _ThreadExceptionProxy.GetType().FullName);
				}
				if (proxy == null)
				{
					throw new OxArgumentNullException("proxy");
				}
				_ThreadExceptionProxy = proxy;
				_ThreadExceptionProxy.ThreadException += _ThreadExceptionProxy_ThreadException;
			}
		}

		private void _ThreadExceptionProxy_ThreadException(object sender, IOxThreadExceptionEventArgs e)
		{
			IITCDefinitionError errorDefinition = OxErrorHelper.GetDefinitionError(OxErrorHelper.GetMessageException(e.Exception), e.Exception, true);
			currentApplication.DoEvent_OnError(currentApplication.asyncOperation, currentApplication.OnError, ref errorDefinition);
		}

		/// <summary>
		/// Unistalls the thread exception proxy.
		/// </summary>
		public void UninstallThreadExceptionProxy()
		{

			lock (syncRoot)
			{
				if (_ThreadExceptionProxy == null)
				{
					throw new OxTechnicalException("proxy not installed ");
				}
				_ThreadExceptionProxy.ThreadException -=_ThreadExceptionProxy_ThreadException;
				ClassUtils.FreeAndNull(ref _ThreadExceptionProxy);
			}
		}

		#endregion
		
		/// <summary>
		/// Gets the identity App domain.
		/// </summary>
		/// <value>The identity App domain.</value>
		public IOxIdentityAppDomain IdentityAppDomain
		{
			get { return OxAppDomainManager.CurrentIdentity; }
		}
		/// <summary>
		/// Gets the dependent assemblies.
		/// </summary>
		/// <returns></returns>
		public IITCInfosFileAssembly[] GetDependentAssemblies()
		{
			return OxAppDomainManager.ControlerAssembliesDependent.GetDependentAssemblies();
		}
		#endregion

		#region Not Serialized

		[NonSerialized()]
		private readonly OxAppIdProvider _AppIdProvider = new OxAppIdProvider();

		#endregion

		/// <summary>
		/// Unhandled UI-thread exceptions are routed to Application.ThreadException. This has to be
		/// set before any window is created, or it throws.
		/// </summary>
		private OxApplication()
		{			
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

			this.asyncEvents = new OxAppDomainContextAsyncEvents(this);
			this.ExpliciteDisposed += OxApplication_ExpliciteDisposed;

			serviceProvider = new DefaultServiceProvider(IdentityAppDomain, this);
			
			this.handlers = new OxAppDomainHandlerList(this);
			this.managerLocks = ManagerLogRemoteInstance.NewManager(this);
			syncRoot = new object();
		}

		/// <summary>
		/// Gets a value indicating whether the main form has been created.
		/// </summary>
		/// <value><c>true</c> if running; otherwise, <c>false</c>.</value>
		public bool IsRun
		{
			get
			{
				return isRun;
			}
		}

		/// <summary>
		/// Mêthode permettant de libèrèr les ressources Systèmes et application. Cette mêthode est appelèe
		/// lors de la libèration. Selon <see cref="IxdeNia.Sys.Interfaces.IITCDisposable.ITCDisposing"/>.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// Disposal is guarded by the disposed flag, so it runs once. The context is
			// unsubscribed before it is freed so its Disposed callback does not fire back into
			// this object. Modules are disposed before the collection that holds them.
			if (!disposed)
			{
				try
				{
					if (contextApplication != null)
					{
						contextApplication.Disposed -= contextApplication_Disposed;
					}
					ClassUtils.FreeAndNull(ref contextApplication);
					ClassUtils.FreeAndNull(ref lockApplication);

					_IOxAppModuleCollection arrCollection = appModules as _IOxAppModuleCollection;
					if (arrCollection != null)
					{
						arrCollection.DisposeAppModules();
					}
					ClassUtils.FreeAndNull(ref appModules);
					ClassUtils.FreeAndNull(ref handlers);
					
					managerLocks.Dispose(this);
					managerLocks = null;

					this.asyncOperation = null;
					ClassUtils.FreeAndNull(ref serviceProvider);
					disposed = true;
				}
				finally
				{
					this.ExpliciteDisposed -= OxApplication_ExpliciteDisposed;
					base.ExpliciteDispose();
				}
			}
		}

		/// <summary>
		/// Any explicit disposal other than through finalization throws; the subscription is
		/// removed only on the finalization path.
		/// </summary>
		void OxApplication_ExpliciteDisposed(object sender, EventArgs e)
		{
			throw new UnauthorizedReleaseException("OxApplication : " + sender.GetType().FullName);
		}
		private bool isRun;
		
		/// <summary>
		/// The guard against explicit disposal is removed first, so the Dispose at the end does not
		/// throw UnauthorizedReleaseException. Finalize handlers run before the timer stops and the
		/// single-instance lock is released.
		/// </summary>
		private void InnerDoFinalinalize(ref IResult result, ref IResult shutdownReason)
		{
			isRun = false;
			
			this.ExpliciteDisposed -= OxApplication_ExpliciteDisposed;

			IOxApplicationArgs args = new OxApplicationFinaliseArgs(result, shutdownReason);
			DoEvent(asyncOperation, OnFinalize, ref args);
			DoEvent_AppDomainContext(currentApplication._Finalization);

			Stop();
			if (lockApplication != null && lockApplication.IsLock)
			{
				lockApplication.UnLock();
			}
			Dispose();
		}
		/// <summary>
		/// Gets a value indicating whether handlers are authorized.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if handlers are authorized; otherwise, <c>false</c>.
		/// </value>
		public bool AuthorizedHandler
		{
			get
			{
				return handlers.AuthorizedHandler;
			}
		}
		/// <summary>
		/// Gets the app domain events list.
		/// </summary>
		/// <value>The app domain events list.</value>
		public IOxAppDomainHandlerList AppDomainHandlerList
		{
			get
			{
				return handlers;
			}
		}
		/// <summary>
		/// Gets a value indicating whether this instance is finalize.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is finalize; otherwise, <c>false</c>.
		/// </value>
		public bool IsFinalized
		{
			get
			{
				return base.ITCDisposing;
			}
		}
		/// <summary>
		/// Gets a value indicating whether [already started].
		/// </summary>
		/// <value><c>true</c> if [already started]; otherwise, <c>false</c>.</value>
		public bool AlreadyStarted
		{
			get
			{
				return _AlreadyStarted;
			}
		}
		/// <summary>
		/// Gets the app modules.
		/// </summary>
		/// <value>The app modules.</value>
		public IOxAppModule[] Modules
		{
			get
			{
				return CollectionUtils.CopyToArray<IOxAppModule>((System.Collections.ICollection)appModules);
			}
		}
		/// <summary>
		/// Gets the context.
		/// </summary>
		/// <value>The context.</value>
		public IOxApplicationContext ContextApplication
		{
			get
			{
				return contextApplication;
			}
			internal set
			{
				this.contextApplication = (OxContextApplication)value;
				this.contextApplication.Disposed += contextApplication_Disposed;
			}
		}

		private void contextApplication_Disposed(object sender, EventArgs e)
		{
			contextApplication = null;
		}

		private readonly object syncRoot;

		private OxAppDomainContextAsyncEvents asyncEvents;
		private bool disposed;
		private IOxAppModuleCollection appModules;
		private OxContextApplication contextApplication;
		private IITCLockAppDomain lockApplication;
		private AsyncOperation asyncOperation;


		private bool _AlreadyStarted;
		private IOxAppDomainHandlerList handlers;
		private IITCManagerLockRemoteInstance managerLocks;

		/// <summary>
		/// Handler for the demo data plug initialization.
		/// </summary>
		public OxApplicationHandler InitDataPlugDemo;

		
		/// <summary>
		/// If nobody subscribes to OnError, an exception is thrown on purpose so the catch block
		/// below logs the error through the domain's log service. A terminating error finalizes the
		/// application after the handlers run. Failures while handling are logged, never rethrown.
		/// </summary>
		private void _InnerDoEvent_OnError(AsyncOperation operation, OxAppDomainErrorHandler onError, ref OxAppDomainErrorArgs args)
		{
			try
			{
				if (onError != null)
				{
					onError(this, args);
				}
				else
				{
					throw new OxApplicationException("UnhandledError : " + args.Result.ErrorDetails, args.Result.Error);
				}
		
				if (args.IsTerminating)
				{
					IResult result = ResultServiceHelper.NewResult(args.Result);
					IResult shutdownReason = null;

					DoFinalinalize(ref result, ref shutdownReason);
				}
			}
			catch (Exception ep)
			{
				IOxServiceProvider sp = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
				if (sp != null)
				{
					SysServices.ILogErrorAppDomainService serviceLogError = (SysServices.ILogErrorAppDomainService)sp.GetService(typeof(SysServices.ILogErrorAppDomainService));
					if (serviceLogError != null)
					{
						serviceLogError.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, args);
						serviceLogError.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, new UnhandledExceptionEventArgs(ep, args.IsTerminating));
					}
				}
			}
			finally
			{
				ClassUtils.FreeAndNull(ref args);
			}
		}

		/// <summary>
		/// Owns definitionError and always frees it, even when building the args throws.
		/// </summary>
		private void DoEvent_UnhandledError(AsyncOperation operation, OxAppDomainErrorHandler onError, ref IITCDefinitionError definitionError, bool isTerminate)
		{
			try
			{
				OxAppDomainErrorArgs args = new OxAppDomainErrorArgs(true, isTerminate, definitionError);
				this._InnerDoEvent_OnError(operation, onError, ref args);
			}
			finally
			{
				ClassUtils.FreeAndNull(ref definitionError);
			}
		}

		private void DoEvent_OnError(AsyncOperation operation, OxAppDomainErrorHandler onError, ref IITCDefinitionError definitionError)
		{
			try
			{
				OxAppDomainErrorArgs args = new OxAppDomainErrorArgs(OxErrorHelper.GetResultError(definitionError));
				this._InnerDoEvent_OnError(operation, onError, ref args);
			}
			finally
			{
                ClassUtils.FreeAndNull(ref definitionError);
			}
		}

		/// <summary>
		/// Takes ownership of result: it is freed when there is no handler; otherwise it is handed
		/// to the args and the caller's reference is nulled either way.
		/// </summary>
		private IResult DoEvent(AsyncOperation operation, OxApplicationHandler onEvent, ref IResult result)
		{
			if (onEvent == null)
			{
				ClassUtils.FreeAndNull(ref result);
				return null;
			}
			try
			{
				IOxApplicationArgs args = new OxApplicationArgs(result);
				return this.InnerDoEvent(operation, onEvent, ref args);
			}
			finally
			{
				result = null;
			}
		}

		private IResult DoEvent(AsyncOperation operation, OxApplicationHandler onEvent)
		{
			if (onEvent == null)
			{
				return null;
			}
			IOxApplicationArgs args = new OxApplicationArgs();
			return this.InnerDoEvent(operation, onEvent, ref args);
		}

		private IResult DoEvent(AsyncOperation operation, OxApplicationHandler onEvent, ref IOxApplicationArgs args)
		{
			if (onEvent == null)
			{
				return null;
			}
			return InnerDoEvent(operation, onEvent, ref args);
		}
		/// <summary>
		/// When an operation is present the handler is skipped and null is returned. A handler asks
		/// for shutdown by setting ForceShutdown; the reason it provides becomes the step result.
		/// The args are always freed, so handlers must not keep a reference to them.
		/// </summary>
		private IResult InnerDoEvent(AsyncOperation operation, OxApplicationHandler onEvent, ref IOxApplicationArgs args)
		{
			try
			{
				((OxApplicationArgs)args).AsyncOperationMode = operation != null;
				if (args.AsyncOperationMode)
				{
					return null;
				}
				onEvent(this, args);
				if (args.ForceShutdown)
				{
					return args.GetShutdownReason();
				}
				else
				{
					return null;
				}
			}
			finally
			{
				ClassUtils.FreeAndNull(ref args);
			}
		}
		/// <summary>
		/// Marks the application as running before the main form is created. A shutdown request
		/// from these handlers is not supported and throws.
		/// </summary>
		private void _ContextApplication_CreateMainForm(object sender, EventArgs e)
		{
			isRun = true;
			IResult result = DoEvent(asyncOperation, CreateMainForm);
			if (result != null)
			{
				throw new OxNotImplementedException("ForceShutdown :_ContextApplication_CreateMainForm");
			}
		}
		
		private void _ContextApplication_CreateMainFormDemo(object sender, IOxApplicationArgs args)
		{
			isRun = true;

			IResult result = DoEvent(asyncOperation, CreateMainFormDemo, ref args);
			if (result != null)
			{
				throw new OxNotImplementedException("ForceShutdown :_ContextApplication_CreateMainFormDemo");
			}
		}

		/// <summary>
		/// Maps a lock attempt to a result: OK when the lock is held, the lock error when there is
		/// one, otherwise an error naming the lock holder.
		/// </summary>
		private IResult BuilderResult(IITCLockAppDomainResume resum)
		{
			if (resum.IsLock)
			{
				return ResultServiceHelper.NewResultOK();
			}
			if (resum.IsError)
			{
				return OxErrorHelper.GetResultError(resum.LockError);
			}
			else
			{
				return ResultServiceHelper.NewError(resum.Name + " is Lock");
			}
		}
		[Browsable(false)]
		
		public object SyncRoot
		{
			get { return true; }
		}
		[Browsable(false)]
		
		public bool IsSynchronized
		{
			get { return true; }
		}
		#region C.L.R AppDomain
		
		private System.Timers.Timer _Timer;

		private static OxApplication currentApplication;

		/// <summary>
		/// Executes the exit app.
		/// </summary>
		public static bool ExitApp
		{
			get;
			set;
		}

		/// <summary>
		/// Closes the application
		/// </summary>
		public static void Close(CancelEventArgs e)
		{
			Application.Exit(e);
		}

		/// <summary>
		/// Ferme lapplication
		/// </summary>
		public static void Close()
		{
			Application.Exit();
		}

		/// <summary>
		/// Processes the pending window messages.
		/// </summary>
		public static void ApplicationProcessMessage()
		{
			WFEnvironnementHelper.ApplicationProcessMessage();
		}

		/// <summary>
		/// Restarts the application with an automatic connection to the given site.
		/// </summary>
		/// <param name="siteIdentification">The site identification.</param>
		public static void RestartAutoConnectApplication(string siteIdentification)
		{
			// Finalizes the application, then starts a new process whose single argument is
			// AUTOCONNECT=<site>, quoted and escaped for the command line. The current process is
			// then killed, so nothing after Process.Start runs. This throws when the application
			// is not running.
			lock (typeof (OxApplication))
			{
				if (IsRunning)
				{
					ExitApp = true;
					OxRuntimeScheduler.HaltTasks(HaltTaskReason.TaskException);
					IResult shutdownReason = null;
					IResult result = null;
					currentApplication.InnerDoFinalinalize(ref shutdownReason, ref result);
					Process currentProcess = Process.GetCurrentProcess();
					ProcessStartInfo startInfo = currentProcess.StartInfo;
					startInfo.FileName = Application.ExecutablePath;
					// Backslashes before a quote are doubled and the quote is escaped; trailing
					// backslashes are doubled next, so the closing quote stays literal. For
					// example, a\"b becomes a\\\"b.
					string argument = Regex.Replace("AUTOCONNECT=" + siteIdentification, @"(\\*)""", @"$1$1\""");
					startInfo.Arguments = "\"" + Regex.Replace(argument, @"(\\+)$", @"$1$1") + "\"";
					// Calls the private framework exit routine via reflection so that forms close
					// before the new process starts.
					typeof(Application).GetMethod("ExitInternal", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
					Process.Start(startInfo);
					currentProcess.Kill();
					return;
				}
				throw new OxApplicationException("Not Running");
			}
		}

		/// <summary>
		/// Restarts the application.
		/// </summary>
		public static void Restart()
		{
			// Under a debugger the process is killed instead of restarted, so the debugger does
			// not attach to a new instance. When the application is not running, this goes
			// straight to Application.Restart.
			lock (typeof (OxApplication))
			{
				if (IsRunning)
				{
					ExitApp = true;
					OxRuntimeScheduler.HaltTasks(HaltTaskReason.TaskException);
					IResult shutdownReason = null;
					IResult result = null;
					currentApplication.InnerDoFinalinalize(ref shutdownReason, ref result);
					if (Debugger.IsAttached)
					{
						Process.GetCurrentProcess().Kill();
						return;
					}
				}
				Application.Restart();
			}
		}


		#region Attributes

		/// <summary>
		/// Gets a value indicating whether [application is create].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [application is create]; otherwise, <c>false</c>.
		/// </value>
		public static bool ApplicationIsCreate
		{
			get
			{
				return currentApplication != null;
			}
		}
		/// <summary>
		/// Gets a value indicating whether this instance is running.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is running; otherwise, <c>false</c>.
		/// </value>
		public static bool IsRunning
		{
			get
			{
				return CurrentApplication.isRun;
			}
		}

		/// <summary>
		/// The application is a singleton.
		/// </summary>
		public static OxApplication CurrentApplication
		{
			// Lazily creates the singleton. The null check is outside the lock and is not repeated
			// inside, so two threads arriving together can each create an instance.
			get
			{
				if (currentApplication == null)
				{
					lock (typeof (OxApplication))
					{
						currentApplication = new OxApplication();
						_Events.DoEvent(ContextEvents.OnCreateApplication);
					}
				}
				return currentApplication;
			}
		}
		#endregion

		#region Event

		/// <summary>
		/// Occurs when [on load module].
		/// </summary>
		public static event ModuleLoadHandler OnLoadModule
		{
			add
			{
				ControlerRegisterClass.OnLoadModule += value;
			}
			remove
			{
				ControlerRegisterClass.OnLoadModule -= value;
			}
		}

        /// <summary>
        /// Occurs when [on after init].
        /// </summary>
		public event OxApplicationHandler OnAfterInit;
        /// <summary>
        /// Occurs when [before in it contex async].
        /// </summary>
		public event OxApplicationHandler BeforeInitContexAsync;
        /// <summary>
        /// Occurs when [after in it contex async].
        /// </summary>
		public event OxApplicationHandler AfterInitContexAsync;
        /// <summary>
        /// Occurs when [before lock app].
        /// </summary>
        public event OxApplicationHandler BeforeLockApp;
        /// <summary>
        /// Occurs when [after lock app].
        /// </summary>
        public event OxApplicationHandler AfterLockApp;
        /// <summary>
        /// Occurs when [application lock].
        /// </summary>
		public event OxApplicationHandler ApplicationLock;
        /// <summary>
        /// Occurs when [begin init behavior].
        /// </summary>
		public event OxApplicationHandler BeginInitBehavior;
        /// <summary>
        /// Occurs when [end init behavior].
        /// </summary>
		public event OxApplicationHandler EndInitBehavior;
        /// <summary>
        /// Occurs when [create main form].
        /// </summary>
		public event OxApplicationHandler CreateMainForm;
        /// <summary>
        /// Occurs when [on end init].
        /// </summary>
		public event OxApplicationHandler OnEndInit;
		/// <summary>
		/// Called when [finalize].
		/// </summary>
		public event OxApplicationHandler OnFinalize;
        /// <summary>
        /// Occurs when [on started].
        /// </summary>
		public event EventHandler OnStarted;

        /// <summary>
        /// Occurs when [create main form demo].
        /// </summary>
		public event OxApplicationHandler CreateMainFormDemo;

		#endregion
		/// <summary>
		/// The timer is created only when ForcesGarbage is set. IntervalGarbage is in milliseconds,
		/// and System.Timers.Timer throws if it is zero or negative.
		/// </summary>
		private void Start()
		{
			if (contextApplication.Setting.General.ForcesGarbage)
			{
				_Timer = new System.Timers.Timer(contextApplication.Setting.General.IntervalGarbage);
				_Timer.Stop();
				_Timer.AutoReset = true;
				_Timer.Enabled = false;
	

				_Timer.Elapsed += _Timer_Elapsed;
	
				_Timer.Enabled = true;
				_Timer.AutoReset = true;
				_Timer.Start();

			}
		}

		private void Stop()
		{
			if (_Timer != null)
			{
				_Timer.Enabled = false;
				_Timer.Stop();

				_Timer.Elapsed -= _Timer_Elapsed;
				_Timer = null;
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. The timer is disabled during collection so that ticks do
		/// not overlap, and pending window messages are processed before and after the forced
		/// collection.
		/// </summary>
		private void _Timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			_Timer.Enabled = false;

			WFEnvironnementUtils.ApplicationProcessMessage();
	
			RuntimeUtils.Collect();

			WFEnvironnementUtils.ApplicationProcessMessage();

			_Timer.Enabled = true;

		}

		
		/// <summary>
		/// Run application
		/// </summary>
		/// <exception cref="OxTechnicalException"></exception>
		/// <exception cref="OxNotImplementedException">
		/// Occurs Else
		/// </exception>
		public static void Run()
		{
			Run(ConfigurationUtils.DefautConfigManager, null);
		}

		/// <summary>
		/// Run application
		/// </summary>
		/// <param name="Args"></param>
		/// <exception cref="OxTechnicalException"></exception>
		/// <exception cref="OxNotImplementedException">
		/// Occurs Else
		/// </exception>
		public static void Run(string[] Args)
		{
			Run(ConfigurationUtils.DefautConfigManager, Args);
		}
	

		/// <summary>
		/// Runs the steps in list order and stops at the first one that returns a non-null result,
		/// treating it as a shutdown reason: the application is finalized and isTerminate is set so
		/// the caller returns without starting the message loop. Calling it with isTerminate
		/// already true throws, so one list can never run after an earlier list has finalized.
		/// </summary>
		private static void ExecuteStep(List<StepRun> steps, IWrapperConfigManager confManager, string[] Args, ref bool isTerminate)
		{
			if (isTerminate)
			{
				throw new OxTechnicalException("isTerminate is true");
			}
			foreach (StepRun step in steps)
			{
				IResult shutdownReason = null;
				IResult result = step.Invoke(confManager, Args);
				if (result != null)
				{
					// DoFinalinalize also sets currentApplication to null, so no later step may
					// run once this point is reached.
					DoFinalinalize(ref shutdownReason, ref result);
					isTerminate = true;
					return;
				}
			}
		}

		/// <summary>
		/// Selon restart Demo
		/// </summary>
		public static void RestartDemoMode()
		{
			// When running, the application is finalized and then run again from the start, with
			// the same configuration and start arguments. Otherwise this replays only the final
			// init step and then reruns the message loop on the same context.
			lock (typeof (OxApplication))
			{
				IResult shutdownReason = null;
				IResult result = null;
				
				if (IsRunning)
				{
					ExitApp = true;
					OxRuntimeScheduler.HaltTasks(HaltTaskReason.TaskException);
					IWrapperConfigManager confManager = currentApplication.contextApplication.ConfManager;
					string[] args = currentApplication.contextApplication.Args;
					DoFinalinalize(ref shutdownReason, ref result);
					Run(confManager, args);
					return;
				}

				List<StepRun> steps1 = new List<StepRun>();

				steps1.Add(new StepRun(Step_2_EndInit_12));
		
				bool isTerminate = false;
				ExecuteStep(steps1,ConfigurationUtils.DefautConfigManager, null, ref isTerminate);
				if (isTerminate)
				{
					return;
				}
		        if (currentApplication.OnStarted != null)
				{
					currentApplication.OnStarted(currentApplication, EventArgs.Empty);
				}

				Application.Run(currentApplication.contextApplication);

				DoFinalinalize(ref shutdownReason, ref result);
			}
		}

		/// <summary>
		/// Run application
		/// </summary>
		/// <param name="confManager"></param>
		/// <param name="args"></param>
		/// <exception cref="OxTechnicalException"></exception>
		/// <exception cref="OxNotImplementedException">
		/// Occurs Else
		/// </exception>
		public static void Run(IWrapperConfigManager confManager, string[] args)
		{
			// The type-wide lock serializes Run, Restart, RestartDemoMode and
			// RestartAutoConnectApplication. It is held for the whole message loop, so any of
			// those called from the UI thread re-enters the lock on the same thread rather than
			// blocking.
			lock (typeof (OxApplication))
			{
				// IsRunning goes through CurrentApplication, so this check also creates the
				// singleton on first use.
				if (IsRunning)
				{
					throw new OxTechnicalException("Already Running");
				}

				// Order matters: the error listeners must be attached before the context is
				// created, the context must exist before behavior and main-form wiring, and
				// modules are created from the context settings. Moving a step earlier than what
				// it reads breaks it with a null context.
				List<StepRun> steps0 = new List<StepRun>();

				steps0.Add(new StepRun(Step_Start_1));
				steps0.Add(new StepRun(Step_OnCreateListenerError_2));
				steps0.Add(new StepRun(Step_OnCreateApplication_3));
				steps0.Add(new StepRun(Step_2_BeginInitBehavior_5));
				steps0.Add(new StepRun(Step_2_EndInitBehavior_6));
				steps0.Add(new StepRun(Step_InitContext_7));
				steps0.Add(new StepRun(Step_BeforeInitContexAsync_8));
				steps0.Add(new StepRun(Step_AfterInitContexAsync_9));

				List<StepRun> steps1 = new List<StepRun>();

				steps1.Add(new StepRun(Step_2_AfterLockApp_11));
				steps1.Add(new StepRun(Step_2_EndInit_12));

				bool isTerminate = false;
				ExecuteStep(steps0, confManager, args, ref isTerminate);
				if (isTerminate)
				{
					return;
				}
				// The single-instance lock is taken between the two step lists, after the context
				// and modules exist, so ApplicationLock handlers can use them. A true return means
				// the application has already been finalized.
				if (Step_LockApplication_10())
				{
					return;
				}
				ExecuteStep(steps1, confManager, args, ref isTerminate);
				if (isTerminate)
				{
					return;
				}
		        if (currentApplication.OnStarted != null)
				{
					currentApplication.OnStarted(currentApplication, EventArgs.Empty);
				}

				// Blocks until the context's message loop ends; finalization below runs only after
				// the main form closes normally.
				Application.Run(currentApplication.contextApplication);

				IResult shutdownReason = null;
				IResult result = null;
				DoFinalinalize(ref shutdownReason, ref result);
			}
		}
		
		/// <summary>
		/// Runs the instance shutdown and then clears the singleton, so the next access to
		/// CurrentApplication builds a fresh OxApplication. Parameter order differs from some
		/// callers; both values are passed as null everywhere shown, so the order has no effect
		/// there.
		/// </summary>
		private static void DoFinalinalize(ref IResult result, ref IResult shutdownReason)
		{
			currentApplication.InnerDoFinalinalize(ref result, ref shutdownReason);
			currentApplication = null;
		}
		
		#region Handler

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			IITCDefinitionError errorDefinition = OxErrorHelper.GetDefinitionError(OxErrorHelper.GetMessageException(e.Exception), e.Exception, true);
			currentApplication.DoEvent_OnError(currentApplication.asyncOperation, currentApplication.OnError, ref errorDefinition);
		}

		/// <summary>
		/// Raised for exceptions on any thread. When the runtime reports the process is
		/// terminating, the handler detaches itself first so an exception while reporting cannot
		/// re-enter it, and after reporting it kills the process outright. Any failure inside the
		/// handler also kills the process, because nothing above it can report further.
		/// </summary>
		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			try
			{
				if (e.IsTerminating)
				{
					AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
				}
				// The innermost exception is reported, so the message comes from the root cause
				// rather than from a wrapper.
				Exception ex = ErreursUtils.FindInnerException(ErreursUtils.GeUnhandledException(e));
				IITCDefinitionError errorDefinition = OxErrorHelper.GetDefinitionError(ex.Message, ex, false);
				currentApplication.DoEvent_UnhandledError(currentApplication.asyncOperation, currentApplication.OnError, ref errorDefinition, e.IsTerminating);
				if (e.IsTerminating)
				{
					Process.GetCurrentProcess().Kill();
				}
			}
			catch
			{
				Process.GetCurrentProcess().Kill();
			}
		}
		
		
		#endregion


		#region C.L.R Steps

		/// <summary>
		/// Handler initialization errors are routed through the unhandled-exception path as
		/// non-terminating, so a bad handler does not stop startup. The finally always publishes
		/// the instance to the static events, even when OnInitialize throws.
		/// </summary>
		private static IResult Step_Start_1(IWrapperConfigManager confManager, string[] Args)
		{
			try
			{
				try
				{
					currentApplication.handlers.BeginInit();
				}
				catch (Exception ep)
				{
					CurrentDomain_UnhandledException(currentApplication, new UnhandledExceptionEventArgs(ep, false));
				}
				return _Events.DoEvent(ContextEvents.OnInitialize);
			}
			finally
			{
				_Events.CurrentApplication = CurrentApplication;
			}
		}

		/// <summary>
		/// These subscriptions are static and are only ever added here; each Run that reaches this
		/// step adds another pair.
		/// </summary>
		private static IResult Step_OnCreateListenerError_2(IWrapperConfigManager confManager, string[] Args)
		{
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			Application.ThreadException += Application_ThreadException;
			return _Events.DoEvent(ContextEvents.OnCreateListenerError);
		}

		/// <summary>
		/// Setting ContextApplication also subscribes to the context's Disposed event, which clears
		/// the field when the context is disposed.
		/// </summary>
		private static IResult Step_OnCreateApplication_3(IWrapperConfigManager confManager, string[] Args)
		{
			currentApplication.ContextApplication = new OxContextApplication(confManager, Args);

			try
			{
				currentApplication.handlers.EndInit();
			}
			catch (Exception ep)
			{
				CurrentDomain_UnhandledException(currentApplication, new UnhandledExceptionEventArgs(ep, false));
			}

			return _Events.DoEvent(ContextEvents.OnCreateApplication);
		}

		private static void Init_OxAppModules_4()
		{
			if (CollectionUtils.IsElementListe(currentApplication.appModules))
			{
				int count = currentApplication.appModules.Count;
				for (int i = 0; i < count; i++)
				{
					(currentApplication.appModules[i]).Init(currentApplication);
				}
			}
		}

		private static IResult Step_2_BeginInitBehavior_5(IWrapperConfigManager confManager, string[] Args)
		{
			return currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.BeginInitBehavior);
		}

		/// <summary>
		/// The main-form handlers are attached before BeginInit, so they are already in place
		/// whenever the context raises them. In debug mode the exception text format comes from
		/// configuration; otherwise it is fixed to type, message, inner exception and internal
		/// call.
		/// </summary>
		private static IResult Step_2_EndInitBehavior_6(IWrapperConfigManager confManager, string[] Args)
		{
			currentApplication.contextApplication.CreateMainForm += currentApplication._ContextApplication_CreateMainForm;
			currentApplication.contextApplication.CreateMainFormQuickConnect += currentApplication._ContextApplication_CreateMainFormDemo;

			currentApplication.contextApplication.BeginInit();
			if (currentApplication.contextApplication.Setting.Compilation.Debug)
			{
				OxErrorHelper.ChangeEnvironment(currentApplication.contextApplication.Setting.Compilation.ExceptionToStringMode);
			}
			else
			{
				OxErrorHelper.ChangeEnvironment(ExceptionMemberToString.ExceptionTypeName | ExceptionMemberToString.Message | ExceptionMemberToString.IncludeNumException | ExceptionMemberToString.TargetSiteName);
			}
			if (currentApplication.contextApplication.Setting.Behavior.EnableVisualStyles)
			{
				Application.EnableVisualStyles();
			}
			// SetCompatibleTextRenderingDefault throws if any window has already been created, so
			// this step has to run before the message loop and before any form is shown.
			Application.SetCompatibleTextRenderingDefault(currentApplication.contextApplication.Setting.Behavior.CompatibleTextRenderingDefault);
			currentApplication.DoEvent_AppDomainContext(currentApplication._Initialization);
			return currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.EndInitBehavior); ;
		}

		/// <summary>
		/// Modules are created from the security settings and initialized in index order. Plug-in
		/// services are registered from the entry assembly only when the root domain exposes a
		/// plug-in hosting service.
		/// </summary>
		private static IResult Step_InitContext_7(IWrapperConfigManager confManager, string[] Args)
		{
			currentApplication.appModules = ((_IOxAppModuleElementCollectionn)currentApplication.contextApplication.Setting.Security.AppModules).CreateModules();
			Init_OxAppModules_4();


			PluginServiceFinder ptf = new PluginServiceFinder();
			IOxServiceProvider spap = (OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider).GetServiceProvider();
			if (spap != null)
			{
				SysServices.IPluginsHostAddingService sep = spap.GetService(typeof (SysServices.IPluginsHostAddingService)) as SysServices.IPluginsHostAddingService;
				if (sep != null)
				{
					ptf.AddPluginService(AssemblyUtils.Provider.GetEntryAssembly(), sep);
				}
			}
			return currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.OnAfterInit);
		}

		private static IResult Step_BeforeInitContexAsync_8(IWrapperConfigManager confManager, string[] Args)
		{
			return currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.BeforeInitContexAsync);
		}

		/// <summary>
		/// Async operation mode is rejected, and asyncOperation is forced to null. InnerDoEvent
		/// therefore always invokes handlers synchronously.
		/// </summary>
		private static IResult Step_AfterInitContexAsync_9(IWrapperConfigManager confManager, string[] Args)
		{
			if (currentApplication.contextApplication.Setting.General.AsyncOperationMode)
			{
				throw new OxNotImplementedException("AsyncOperationMode");
			}
			currentApplication.asyncOperation = null;
			return currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.AfterInitContexAsync);
		}

		/// <summary>
		/// This step runs only when SingleInstance is set. If another instance already holds the
		/// lock, AlreadyStarted is set, ApplicationLock handlers are raised, and then the
		/// application is finalized and true is returned. The args are built the same way whether
		/// or not the lock reported an error.
		/// </summary>
		private static bool Step_LockApplication_10()
		{
			if (currentApplication.contextApplication.Setting.Security.SingleInstance)
			{
				currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.BeforeLockApp);
				currentApplication.lockApplication = currentApplication.contextApplication.Setting.NewLockAppDomain(WFEnvironnementHelper.GetCurrentProcessName);
				if (!currentApplication.lockApplication.Lock())
				{
					currentApplication._AlreadyStarted = true;
					IOxApplicationArgs args;
					if (currentApplication.lockApplication.IsError)
					{
						args = new OxApplicationAlreadyStartedArgs(OxErrorHelper.GetResultError(currentApplication.lockApplication.LockError));
						currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.ApplicationLock, ref args);
					}
					else
					{
						args = new OxApplicationAlreadyStartedArgs(OxErrorHelper.GetResultError(currentApplication.lockApplication.LockError));
						currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.ApplicationLock, ref args);
					}
					IResult shutdownReason = null;
					IResult result = null;
					DoFinalinalize(ref shutdownReason, ref result);
					return true;
				}
			}
			return false;
		}

		private static IResult Step_2_AfterLockApp_11(IWrapperConfigManager confManager, string[] Args)
		{
			return currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.AfterLockApp);
		}

		/// <summary>
		/// EndInit comes before Start because Start reads the garbage-collection settings from the
		/// context.
		/// </summary>
		private static IResult Step_2_EndInit_12(IWrapperConfigManager confManager, string[] Args)
		{
			currentApplication.contextApplication.EndInit();
			currentApplication.Start();
			return currentApplication.DoEvent(currentApplication.asyncOperation, currentApplication.OnEndInit);
		}

		#endregion
		#endregion
	}
}
