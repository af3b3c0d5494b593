/*
 * Holds the Windows Forms application context for the process: it keeps the configuration manager
 * and the command-line arguments, runs the heavy setup in two steps and owns the main form. The
 * constructor parses each key=value argument into a name/value collection; BeginInit then
 * activates the configuration, registers classes and loads the application settings, applying a
 * DEBUG argument; EndInit creates the main form from the MAIN or MAINQUICKCONNECT registration and
 * raises the matching creation event. The data-plug mode set before EndInit decides which form
 * class and which event are used. Quick-connect state changes are recorded here and forwarded to
 * an OxContextApplicationContextEvents instance.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.ComponentModel;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.ModelException;
using DordeVel.Configuration;
using DordeVel.UI;
using IxdeNia.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace DordeVel
{
    [NoRegisterType]
    internal sealed class OxContextApplication : ApplicationContext, ISupportInitialize, IOxApplicationContext
    {
        #region Private Member

        /// <summary>
        /// Set only by a successful EndInit; both BeginInit and EndInit refuse to run once it is
        /// true.
        /// </summary>
        private bool initDone;

        #region Configuration Ox

        private IWrapperConfigManager confManager;        

        #endregion

        #region Dispose

        private ITCDestroyType destroyType;
        private bool disposing;
        /// <summary>
        /// Returned by SyncRoot and set to null when the context is disposed.
        /// </summary>
        private object syncRoot;

        public event EventHandler ExpliciteDisposed;
        public event EventHandler Disposed;

        private string[] args;

        /// <summary>
        /// Parsed arguments, looked up through an ITCInsensitiveStringComparer and filled once in
        /// the constructor.
        /// </summary>
        private ITCNameValueCollection _NameValueCollection;

        private string pluginToLoad;

        #endregion

        #region Events QuickConnect

        private IOxContextApplicationContextEvents _event;

        public event EventHandler CreateMainForm;
        public event OxApplicationHandler CreateMainFormQuickConnect;

        public string PlugInToLoad
        {
            get { return pluginToLoad; }
            set { pluginToLoad = value; }
        }

        #endregion

        #endregion

        #region Diverse

        public string[] Args { get { return args; } }

        #endregion

        #region Properties and Constant

        public IWrapperConfigManager ConfManager { get { return confManager; } }

        public bool StartScheduler { get; set; }

        public bool IsXCopySite { get; set; }

        public bool MainFormDefined { get { return InfosMainForm != null; } }

        public bool InitDone { get { return initDone; } }

        /// <summary>
        /// The registration key depends on _dataPlugMode, so changing DataPlugMode after EndInit
        /// changes what this returns but not the form already created.
        /// </summary>
        public ITCInfosClass InfosMainForm
        {
            get
            {
                if (_dataPlugMode == DataPlugModeEnum.QuickConnect)
                    return ITCRegisterClass.GetMainClass("MAINQUICKCONNECT");
                return ITCRegisterClass.GetMainClass("MAIN");
            }
        }

        #endregion


        #region Constructor

        /// <summary>
        /// confManager is mandatory; a null one throws OxArgumentNullException before any field is
        /// set.
        /// </summary>
        internal OxContextApplication(IWrapperConfigManager confManager, String[] args)
        {

            if (confManager == null)
                throw new OxArgumentNullException("confManager");
            this.confManager = confManager;

            this.syncRoot = new object();


            this.args = args;

            _event = new OxContextApplicationContextEvents();

            _NameValueCollection = new ITCNameValueCollection(new ITCInsensitiveStringComparer());
            if (CollectionUtils.IsElementArray(args))
            {
                foreach (string currArg in args)
                {
                    // Each argument is split on = with empty parts dropped; the trimmed first part
                    // becomes the key and the trimmed second part, if any, the value.
                    string[] arrArg = STRUtils.StringToArrayString(currArg, "=",
                                                                   StringSplitOptions.RemoveEmptyEntries);

                    string key = null;
                    // A bare flag such as verbose has no second part and is stored with an empty
                    // string as its value.
                    string value = string.Empty;


                    if (CollectionUtils.IsElementArray(arrArg))
                    {
                        key = STRUtils.Trim(arrArg[0]);
                        if (arrArg.Length>1)
                            value = STRUtils.Trim(arrArg[1]);


                        _NameValueCollection[key] = value;
                    }

                }
                
            }
        }

        #endregion

        #region Overide Method

        /// <summary>
        /// Example: after the argument verbose, GetArg("verbose") returns an empty string just as a
        /// missing key would, but ContainsKey("verbose") is true because the null default is
        /// returned only for absent keys.
        /// </summary>
        public bool ContainsKey(String key)
        {
            return GetArg(key, null) != null;
        }

        public string GetArg(String key)
        {
            // Missing keys yield string.Empty, so this overload cannot tell an absent key from an
            // empty value.
            return GetArg(key, string.Empty);
        }

        public string GetArg(String key, string defaultValue)
        {
            string value = _NameValueCollection[key];

            if (value == null)
                return defaultValue;
            else
                return value;
        }


        /// <summary>
        /// Permer de tester si le confManager est le Default
        /// permet de savoir si il y a une config spécifique à l'application Contexte sinon il appartient à Default
        /// permet de valider si un config spécifique a été fournie lors du lancement
        /// </summary>
        public bool IsGlobalConfManager
        {
            get { return true; }
        }
        #endregion
        public OxForm OxMainForm
        {
            get
            {
                return MainForm as OxForm;
            }
        }

        public bool IsOxFormType
        {
            get
            {
                return OxMainForm != null;
            }
        }

        #region Interface

        #region IOxContextApplication

        /// <summary>
        /// Config Ox ou CurrentDomain
        /// </summary>
        public IxdeNia.Sys.Config.IWrapperConfigManager GlobalConfigManager
        {
            get
            {
                return ConfigurationUtils.ActifConfigManager;
            }
        }

        #endregion


        #region ISupportInitialize
        // param de lancement est fournit rapidement 
        // l'init est lourd (fait de la config et autre chose)
        public void BeginInit()
        {
            // initDone is set only by EndInit, so BeginInit can run again until then and repeats
            // every configuration step.
            if (initDone)
                throw new AlreadyInitializedCtxAppException("BeginInit");

            try
            {

                // The configuration manager is activated first, before classes are registered and
                // the SettingApplication section is read from it.
                ConfigurationUtils.InitConfigManager(confManager);

                ControlerRegisterClass.AutoRegisterClassAssembly();
                //Configuration globale
                setting = (IOxSettingApplication) confManager.GetApplicationSection("SettingApplication");
                // When the section is absent, Setting holds SettingApplication.Default() instead
                // of null.
                if (setting == null)
                    setting = SettingApplication.Default();

                // en l'absence de debug, préserve les paramètres fournit par l'utilisateur
                // de préférence à ceux de la section
                // si aucun paramétre a été fournit en arg
                if (setting.Compilation is IOxSetCompilation && CollectionUtils.IsElementArray(args))
                {
                    bool d;
                    // TryParse leaves d false when DEBUG is missing or not a boolean, and the
                    // result is OR-ed with the section's Debug, so DEBUG=true forces debug on
                    // while DEBUG=false never turns off a section that enables it.
                    bool.TryParse(_NameValueCollection["DEBUG"], out d);

                    ((IOxSetCompilation)setting.Compilation).Debug = setting.Compilation.Debug || d;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failed cast of the section, is rethrown wrapped with
                // the step name.
                throw new InitializeContextApplicationException("BeginInit : ContextApplication", ex);
            }
        }

        /// <summary>
        /// BeginInit doit toujours être réaliser avant un endInit
        /// </summary>
        public void EndInit()
        {

            // Without a registered main-form class no form is created and no event fires, yet
            // initialisation still completes.
            if (initDone)
                throw new AlreadyInitializedCtxAppException("EndInit");

            try
            {
                if (MainFormDefined)
                {
                    // The form exists before either event fires, so handlers can reach it through
                    // MainForm.
                    MainForm = (Form)InfosMainForm.NewInstance();
                    //Si le quickconnect est actif on lance l'évènement standard
                    if (_dataPlugMode == DataPlugModeEnum.QuickConnect)
                    {
                        // In QuickConnect mode only CreateMainFormQuickConnect is raised, with
                        // args carrying PlugInToLoad; CreateMainForm is not raised in that mode.
                        if (CreateMainFormQuickConnect != null)
                            CreateMainFormQuickConnect(this, new OxApplicationArgs(PlugInToLoad));
                        
                    }
                    else if (CreateMainForm != null)
                        CreateMainForm(this, EventArgs.Empty);
                }


                //Dans tout les cas initDone

                initDone = true;
            }
            catch (Exception ex)
            {
                // initDone stays false when this throws, so EndInit can be attempted again.
                throw new InitializeContextApplicationException("EndInit : ContextApplication", ex);
            }
        }

        #endregion
        #endregion

        #region Dispose

        #region Dispose Design Pattern
        /// <summary>
        /// disposing is true for an explicit Dispose call and false from a finaliser; both paths
        /// raise Disposed, and only the explicit path raises ExpliciteDisposed before it.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            try
            {
                #region Mark Dispose States
                this.disposing = true;

                if (disposing)
                {
                    // DestroyType records the path taken: Singleton plus ExpliciteDisposed for an
                    // explicit call, Singleton alone otherwise.
                    destroyType = ITCDestroyType.Singleton | ITCDestroyType.ExpliciteDisposed;
                    if (ExpliciteDisposed != null)
                        ExpliciteDisposed(this, EventArgs.Empty);
                }
                else
                    destroyType = ITCDestroyType.Singleton;
                #endregion

                if (Disposed != null)
                    Disposed(this, EventArgs.Empty);
            }
            finally
            {
                // The finally block clears SyncRoot and runs the base disposal even if a Disposed
                // or ExpliciteDisposed handler throws.
                syncRoot = null;
                base.Dispose(disposing);
            }
        }
        #endregion

        /// <summary>
        /// Null once the context has been disposed.
        /// </summary>
        public object SyncRoot { get { return syncRoot; } }

        public bool IsSynchronized { get { return true; } }

        public object Owner { get { return null; } }

        public ReferenceInstanceClassType ReferenceType { get { return ReferenceInstanceClassType.None; } }

        public bool IsReusable { get { return false; } }

        public bool ITCDisposing { get { return disposing; } }

        public ITCDestroyType DestroyType { get { return destroyType; } }

        /// <summary>
        /// Retourne les configurations spécifique du contexteapplication
        /// </summary>
        public IOxSettingApplication Setting
        {
            get { return setting; }
        }
        #endregion

        #region Demo Mode

        private IOxSettingApplication setting;

        private DataPlugModeEnum _dataPlugMode;

        /// <summary>
        /// Must be set before EndInit to affect the main form, since InfosMainForm and the choice
        /// of creation event read it there.
        /// </summary>
        public DataPlugModeEnum DataPlugMode
        {
            get
            {
                return _dataPlugMode;
            }
            set
            {
                _dataPlugMode = value;
            }
        }

        private DordeVel.DataPlugQuickConnectStatesEnum _dataPlugQuickConnectStates;

        public DataPlugQuickConnectStatesEnum DataPlugQuickConnectStates
        {
            //Définit l'état de l'application en mode derreur + connexionActive
            get { return _dataPlugQuickConnectStates; }
        }

        public void SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum dataPlugQuickConnectStates)
        {
            _dataPlugQuickConnectStates = dataPlugQuickConnectStates;
        }


        /// Events quickconnect
        public IOxContextApplicationContextEvents Events { get { return _event; } }


        /// <summary>
        /// The state is stored before dispatch, so handlers reading DataPlugQuickConnectStates
        /// already see the new value.
        /// </summary>
        public void DoEvent(DataPlugQuickConnectStatesEnum dataPlugQuickConnectStates, object sender, object args)
        {
            _dataPlugQuickConnectStates = dataPlugQuickConnectStates;

            if (_event != null)
                 _event.DoEvent(dataPlugQuickConnectStates, sender, args);
        }
        #endregion



        #region Excplicites Interfaces

        Form IOxApplicationContext.MainForm { get { return MainForm; } }

        #endregion

    }
}
