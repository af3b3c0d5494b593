/*
 * Manages the lifetime of one optional connector plugin for the main application window. When the
 * application initializes, the handler registers itself with ConnectorManager and waits for the
 * main form (full or quick-connect) to be created. When the form's handle is created, it loads the
 * plugin DLL through the normal or the demo path, depending on DataPlugMode. On an identity change
 * it unloads first and then reloads in async mode. Subclasses supply the plugin's name, Guid, DLL,
 * module key and menu wiring, and setup Titles are compared with FriendlyName to filter load and
 * unload notifications.
 */
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using DordeVel;
using System;
using System.Windows.Forms;
using Ox.WinApplicationServices;

namespace Ox.DataPlug.Application.Handler
{
    internal abstract class AbstractPlugInIdentityEventsHandler : AbstractIdentityEventsHandler
    {
        /// <summary>
        /// Tag stored on the connector's menu item; for example "[FR-EBP-OL-PME]" + "EBP" gives
        /// "[FR-EBP-OL-PME]EBP".
        /// </summary>
        internal string ConnectorTag { get { return ConnectorModuleName + FriendlyName; } }
        public abstract string FriendlyName { get; }
        public abstract Guid PluginGuid { get; }
        public abstract string ConnectorModuleName { get; }
        public abstract string AssemblyFileName { get; }
        public abstract string SRName { get; }
        public virtual string DownloadName { get { return String.Empty; } }

        /// <summary>
        /// Set true once a load path has run for this handler, and reset to false only by
        /// UnLoadPlugIn.
        /// </summary>
        public virtual bool Loaded { get; private set; }
        public virtual bool Initialized { get; internal set; }

        /// <summary>
        /// Gate checked by LoadPluginOrUnload; the quick-connect path forces it to false when the
        /// handler is not allowed there.
        /// </summary>
        public virtual bool Load { get; set; }


        /// <summary>
        ///C'est un plugin shadow, on peut charger tous seul dans le mainFormQuickConnect
        ///    si on sait que il est integre dans la version facture (FullPlugIn.exe) et sans demande 
        ///        de telechargement au demarrage
        /// </summary>
        public virtual bool PlugInAllowedInMainQuickConnect { get { return false; } }


        /// <summary>
        /// Tracks whether the main form's handle currently exists, so identity changes reload the
        /// plugin only after the first load on handle creation.
        /// </summary>
        private bool _handleCreated;

        public virtual bool IsRegistry(IWSIdentity identity)
        {
            // Registration depends only on whether the module list contains ConnectorModuleName;
            // the identity argument is not consulted here.
            return InnerServicesHelper.Modules != null && InnerServicesHelper.Modules.Contains(ConnectorModuleName);
        }

        /// <summary>
        /// Decharger le plugin
        /// </summary>
        internal void UnLoadPlugIn(string appId = null)
        {
            // Integrated connectors have no DLL loaded into the runtime domain, so there is
            // nothing to unload or reset.
            if (this is LoadIntegratedPluginHandler)
                return;


            IOxMainForm mainForm = (IOxMainForm)OxApplication.CurrentApplication.ContextApplication.MainForm;
            // Without a main form, a fresh OxPlugInComponent is used to issue the unload.
            OxPlugInComponent _pluginMgr = mainForm != null ? mainForm.PlugInLoader : new OxPlugInComponent();

            // Unloading is attempted only when the plugin Guid is currently loaded in the runtime
            // domain.
            if (OxRuntimeAppDomain.CurrentDomain.IsLoad(PluginGuid))
            {
                try
                {
                    // The result is disposed after its error flag is read; an error is logged only
                    // when a log service is available.
                    using (IResult result = _pluginMgr.UnLoadPlugIn(FriendlyName))
                    {
                        if (result.IsError)
                        {
                            var loggerService = _OxAppModule.OxLogErrorAppModule.GetServiceLog();
                            if (loggerService != null)
                                loggerService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, new UnhandledExceptionEventArgs(result.Error, false));
                        }
                    }
                }
                catch (Exception ex)
                {
                    var loggerService = _OxAppModule.OxLogErrorAppModule.GetServiceLog();
                    if (loggerService != null)
                        loggerService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, new UnhandledExceptionEventArgs(ex.Message, false));

                    // A thrown unload is logged and reported as CommCMProviderNotFound, and the
                    // flags below are still reset.
                    OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.CommCMProviderNotFound);
                }
            }

            // Drops the plugin's services entry keyed by appId, when a non-empty id is given.
            if (!string.IsNullOrEmpty(appId) && PluginServicesHost.Instance.ListOfPluginServices.Count > 0 && PluginServicesHost.Instance.ListOfPluginServices.ContainsKey(appId))
            {
                PluginServicesHost.Instance.ListOfPluginServices.Remove(appId);
            }

            // Flags are cleared regardless of whether the unload succeeded, so the next load path
            // starts from a clean state.
            Loaded = Initialized = false;
            ConnectorManager.UnActivateConnector(this);


            // Raised after deactivation, with this handler as the sender.
            OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.UnloadingConnectorFinished, this , null);
                
        }

        /// <summary>
        /// Unloads before the identity switches; DoAsyncIdentityChanged then reloads for the new
        /// identity.
        /// </summary>
        protected override void BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            UnLoadPlugIn();
        }

        /// <summary>
        /// Main-form creation events are subscribed here because plugin loading waits for the
        /// form's handle to exist.
        /// </summary>
        protected override void OnInitialize(object sender)
        {
            ConnectorManager.RegisterConnector(this);

            // Assumes the sender is the IOxApplication that is initializing this handler.
            IOxApplication app = (IOxApplication)sender;
            app.CreateMainForm += AbstractPlugInIdentityEventsHandler_CreateMainForm;
            // The demo main-form event is routed to the quick-connect setup.
            app.CreateMainFormDemo += AbstractPlugInIdentityEventsHandler_CreateMainFormQuickConnect;
        }

        private void AbstractPlugInIdentityEventsHandler_CreateMainFormQuickConnect(object sender, IOxApplicationArgs args)
        {
            // Re-enables identity handling before deciding whether this connector takes part in
            // quick-connect.
            DisabledIdentity(false);

            IOxMainForm frmMain = ((IOxApplication)sender).ContextApplication.MainForm as IOxMainForm;

            // Only a MainQuickConnect form with a handler that allows it gets the handle and
            // plugin-load subscriptions; every other case sets Load to false so the normal load
            // path skips this connector.
            if (frmMain != null && frmMain is MainQuickConnect && PlugInAllowedInMainQuickConnect)
            {
                ((Form)frmMain).HandleCreated += AbstractPlugInIdentityEventsHandler_HandleCreated;
                ((Form)frmMain).HandleDestroyed += AbstractPlugInIdentityEventsHandler_HandleDestroyed;

                OxRuntimeAppDomain.CurrentDomain.Events.OnAfterLoadPlugIn += Events_OnAfterLoadPlugIn;
                OxRuntimeAppDomain.CurrentDomain.Events.OnAfterUnLoadPlugIn += Events_OnAfterUnLoadPlugIn;
            }
            else
                Load = false;
        }

        /// <summary>
        /// Full main form: it must implement IOxMainForm, otherwise a technical exception stops
        /// startup.
        /// </summary>
        private void AbstractPlugInIdentityEventsHandler_CreateMainForm(object sender, IOxApplicationArgs args)
        {
            IOxMainForm frmMain = ((IOxApplication)sender).ContextApplication.MainForm as IOxMainForm;
            if (frmMain == null)
                throw new OxTechnicalException("Main form not implemented " + typeof(IOxMainForm).FullName);

            ((Form)frmMain).HandleCreated += AbstractPlugInIdentityEventsHandler_HandleCreated;
            ((Form)frmMain).HandleDestroyed += AbstractPlugInIdentityEventsHandler_HandleDestroyed;

            // Only a Main form exposes identity-toggle and reload-all events.
            if (frmMain is Main)
            {
                ((Main)frmMain).OnDisabledIdentityChanged += enabledIdentityChanged => DisabledIdentity(enabledIdentityChanged);
                ((Main)frmMain).OnReLoadAllPluginHandler += (s, arg) => {
                                                                            // Reload-all unloads and then reloads through the
                                                                            // path matching the current mode; in any other mode
                                                                            // it does nothing.
                                                                            if (OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.SyncCloudLocal)
                                                                            {
                                                                                UnLoadPlugIn();
                                                                                LoadPluginOrUnload(OxSecurityPrincipal.Principal.Identity);
                                                                            }
                                                                            else
                                                                                if (OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.SyncCloudCloud)
                                                                                {
                                                                                    UnLoadPlugIn();
                                                                                    LoadDemoPluginOrUnload(OxSecurityPrincipal.Principal.Identity);
                                                                                }
                                                                       };
            }

            // Lets the subclass hide, tag and register its menu item.
            MainFormCreated(frmMain);
        }

        private void AbstractPlugInIdentityEventsHandler_HandleDestroyed(object sender, EventArgs e)
        {
            // Stops identity changes from triggering reloads while no handle exists.
            _handleCreated = false;
        }

        private void AbstractPlugInIdentityEventsHandler_HandleCreated(object sender, EventArgs e)
        {
            // Cloud-cloud mode uses the demo loader; every other mode uses the normal loader.
            if (OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.SyncCloudCloud)
                LoadDemoPluginOrUnload(OxSecurityPrincipal.Principal.Identity);
            else
                LoadPluginOrUnload(OxSecurityPrincipal.Principal.Identity);

            // Set after the initial load, so later identity changes can reload.
            _handleCreated = true;
        }

        protected override bool AsyncMode { get { return true; } }

        protected override void DoAsyncIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            // Reloads only after the handle exists and when the old identity's AccountId is not
            // -1; cloud-cloud mode is excluded because its loading goes through the demo path.
            if (_handleCreated && args.OldIdentity.AccountId != -1
            	&& OxApplication.CurrentApplication.DataPlugMode != DataPlugModeEnum.SyncCloudCloud)
                LoadPluginOrUnload(args.NewIdentity);
        }

        /// <summary>
        /// All identity-change work is done in the async override and BeforeIdentityChanged.
        /// </summary>
        protected override void DoIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
        }

        private void Events_OnAfterLoadPlugIn(object sender, IOxLoadPlugInArgs args)
        {
            // Setup.Title is assigned FriendlyName when loading, so notifications for other
            // plugins are ignored.
            if (args.Setup.Title == FriendlyName)
                OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.LoadingConnectorFinished , this , args);
        }

        private void Events_OnAfterUnLoadPlugIn(object sender, IOxLoadPlugInArgs args)
        {
            if (args.Setup.Title == FriendlyName)
                OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.UnloadingConnectorFinished , this , args);
        }

        /// <summary>
        /// Quick-connect/demo load path: it loads with a new OxPlugInComponent and reports progress
        /// through DataPlugQuickConnectStatesEnum events instead of activating the connector.
        /// </summary>
        internal void LoadDemoPluginOrUnload(IWSIdentity iWSIdentity)
        {
            // Any exception leaves the method silently through the outer catch, without setting
            // Loaded or raising the finished event.
            try
            {
                // Proceeds only when the module is registered and PlugInToLoad maps to this same
                // handler instance.
                if (IsRegistry(iWSIdentity) && InnerServicesHelperQuickConnect.AppIdToPlugInHandler(OxApplication.CurrentApplication.ContextApplication.PlugInToLoad) == this)
                {
                    //on ne peut charger plus d'un connecteur a la fois
                    if (!OxRuntimeAppDomain.CurrentDomain.IsLoad(PluginGuid))//!IsLoad
                    {
                        // BaseDirectory is concatenated with FriendlyName, then combined with the
                        // DLL name; for "EBP" this gives <BaseDirectory>EBP\Ox.EBPConnector.dll.
                        var pluginFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory + FriendlyName, AssemblyFileName);
                        if (FilesUtils.Exists(pluginFile))
                        {

                            // When DownloadName is set, an out-of-date DLL is reported as
                            // provider-not-found and the method returns before Loaded is set.
                            if (!string.IsNullOrEmpty(DownloadName) && !InnerServicesHelper.PlugInVersionIsOK(pluginFile, SRName, DownloadName))
                            {
                                OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.CommCMProviderNotFound, this);
                                return;
                            }

                            var hasSplash = false;

                            // Splash handling is skipped while the welcome wizard is open;
                            // hasSplash then stays false.
                            if (!InnerServicesHelperQuickConnect.WelcomeWizardFormIsOpen)
                                hasSplash = Program.SplashFormVisible();

                            try
                            {
                                if (!InnerServicesHelperQuickConnect.WelcomeWizardFormIsOpen)
                                    Program.SetProcessName(string.Format("{0} {1}...", SR.Loading, SRName), false);

                                // Title = FriendlyName is what Events_OnAfterLoadPlugIn matches;
                                // the other flags share the assembly, identity and config file
                                // with the host and copy the application's current settings.
                                var plugInSetup = OxPlugInLoaderHelper.DefaultPlugInSetup(FriendlyName, pluginFile);
                                plugInSetup.AllowSharingAssembly = true;
                                plugInSetup.SharingWSIdentity = true;
                                plugInSetup.SharingConfigFile = true;
                                plugInSetup.Debug = OxApplication.CurrentApplication.Debug;
                                plugInSetup.Title = FriendlyName;
                                plugInSetup.StartScheduler = OxApplication.CurrentApplication.StartScheduler;
                                plugInSetup.IsXCopySite = OxApplication.CurrentApplication.IsXCopySite;
                                plugInSetup.DataPlugMode = OxApplication.CurrentApplication.DataPlugMode;

                                using (var q = new OxPlugInComponent().LoadDemoPlugIn(pluginFile, plugInSetup))
                                {
                                    // A failed load is reported as provider-not-found and logged,
                                    // but Loaded is still set below.
                                    if (q.IsError)
                                    {
                                        OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.CommCMProviderNotFound, this);

                                        var loggerService = _OxAppModule.OxLogErrorAppModule.GetServiceLog();
                                        if (loggerService != null)
                                            loggerService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain,
                                                                new UnhandledExceptionEventArgs(q.Error, false));
                                    }
                                }
                            }
                            finally
                            {
                                // A failure while hiding the splash is swallowed so it cannot
                                // replace the load outcome.
                                try
                                {
                                    // Hides the splash only when SplashFormVisible returned false.
                                    if (!hasSplash)
                                        Program.HideSplashForm();
                                }
                                catch { }
                            }
                        }
                        else
                            OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.CommCMProviderNotFound, this);
                    }

                    // Runs whenever this handler was selected, whether the DLL was just loaded,
                    // already loaded, or missing.
                    Loaded = true;
                    OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.LoadingConnectorFinished, this);
                }
            }
            catch { }
        }

        /// <summary>
        /// Normal load path: it loads through the main form's PlugInLoader, shows the connectors
        /// menu, and always ends by activating the connector.
        /// </summary>
        private void LoadPluginOrUnload(IWSIdentity iWSIdentity)
        {
            var mainForm = (IOxMainForm)OxApplication.CurrentApplication.ContextApplication.MainForm;

            // Skipped when the module is not registered or Load is false; the connector is still
            // activated below.
            if (IsRegistry(iWSIdentity) && Load)
            {
                // An already-loaded Guid skips the file work but still marks the connector as
                // loaded.
                if (!OxRuntimeAppDomain.CurrentDomain.IsLoad(PluginGuid))
                {
                    var pluginFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory + FriendlyName, AssemblyFileName);
                    if (FilesUtils.Exists(pluginFile))
                    {
                        // An out-of-date DLL activates the connector and returns without setting
                        // Loaded or showing the menu.
                        if (!String.IsNullOrEmpty(DownloadName) && !InnerServicesHelper.PlugInVersionIsOK(pluginFile, SRName, DownloadName))
                        {
                            ConnectorManager.ActivateConnector(this);
                            return;
                        }

                        Program.SplashFormVisible();
                        Program.SetProcessName(String.Format("{0} {1}...", SR.Loading, SRName), false);

                        // Same setup as the demo path; Title = FriendlyName ties the load
                        // notification back to this handler.
                        var plugInSetup = OxPlugInLoaderHelper.DefaultPlugInSetup(FriendlyName, pluginFile);
                        plugInSetup.AllowSharingAssembly = true;
                        plugInSetup.SharingWSIdentity = true;
                        plugInSetup.SharingConfigFile = true;
                        plugInSetup.Debug = OxApplication.CurrentApplication.Debug;
                        plugInSetup.Title = FriendlyName;
                        plugInSetup.StartScheduler = OxApplication.CurrentApplication.StartScheduler;
                        plugInSetup.IsXCopySite = OxApplication.CurrentApplication.IsXCopySite;
                        plugInSetup.DataPlugMode = OxApplication.CurrentApplication.DataPlugMode;

                        using (var q = mainForm.PlugInLoader.LoadPlugIn(pluginFile, plugInSetup))
                        {
                            if (q.IsError)
                            {
                                var loggerService = _OxAppModule.OxLogErrorAppModule.GetServiceLog();
                                if (loggerService != null)
                                    loggerService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, new UnhandledExceptionEventArgs(q.Error, false));

                            }

                            // The connector is recorded under SRName even when the load reported
                            // an error.
                            CheckInstalledDataHelper.AddConnector(SRName);
                        }
                    }
                }
                ((Main)mainForm).ConnectorsToolStripMenuItem.Visible = true;
                Loaded = true;
            }

            // Reached on every path except the version-check return, which activates the connector
            // itself.
            ConnectorManager.ActivateConnector(this);
        }


        /// <summary>
        /// Called once the main form exists; implementations hide, tag and register their menu
        /// item.
        /// </summary>
        public abstract void MainFormCreated(IOxMainForm mainForm);
    }
}
