using System;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// A root menu group declared by a plug-in assembly: its uid (empty allowed), parent menu
    /// group and texts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = true)]
    public sealed class OxRootMenuGroupAttribute : OxCommandIdAttribute
    {
        private readonly string text;
        private readonly string description;
        private readonly string toolTip;

        public OxRootMenuGroupAttribute(string uid, string text)
            : base(uid)
        {
            this.text = text;
        }

        public OxRootMenuGroupAttribute(string uid, string text, string description, string toolTip)
            : this(uid, text)
        {
            this.description = description;
            this.toolTip = toolTip;
        }

        protected override bool AutorisedEmptyUid { get { return true; } }

        public string Text { get { return text; } }
        public string Description { get { return description; } }
        public string ToolTip { get { return toolTip; } }

        public bool Ignore { get; set; }
    }

    /// <summary>
    /// Orders the actions of a plug-in (see <see cref="OxPlugInActionInfoSortByAttribute"/>).
    /// </summary>
    public interface IOxPlugInActionInfoSortBy : System.Collections.Generic.IComparer<IOxPlugInActionInfo>
    {
    }

    /// <summary>
    /// Where a plug-in file lies and how its AppDomain is set up.
    /// </summary>
    public static class OxPlugInLoaderHelper
    {
        /// <summary>
        /// The application's own directory gives MAINDIRECTORY, one of its sub-directories
        /// PLUGINSUBDIRECTORY, any other directory PLUGINDIRECTORY.
        /// </summary>
        public static OxPlugInExecutionMode GetExecutionMode(string baseDirectory, string dirPlugIn)
        {
            string baseDir = IxdeNia.Sys.Utils.DirUtils.CompleteDirName(System.IO.Path.GetFullPath(baseDirectory));
            string plugInDir = IxdeNia.Sys.Utils.DirUtils.CompleteDirName(System.IO.Path.GetFullPath(dirPlugIn));
            if (string.Equals(baseDir, plugInDir, StringComparison.OrdinalIgnoreCase))
                return OxPlugInExecutionMode.MAINDIRECTORY;
            if (plugInDir.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                return OxPlugInExecutionMode.PLUGINSUBDIRECTORY;
            return OxPlugInExecutionMode.PLUGINDIRECTORY;
        }

        /// <summary>
        /// Client in the process's default AppDomain, PlugIn in any other.
        /// </summary>
        public static OxPlugInExecutionMode GetCurrentExecutionMode()
        {
            return AppDomain.CurrentDomain.IsDefaultAppDomain() ? OxPlugInExecutionMode.Client : OxPlugInExecutionMode.PlugIn;
        }

        /// <summary>
        /// A view of <paramref name="setup"/> whose setters throw.
        /// </summary>
        public static IOxPlugInLoaderSetup ReadOnLy(IOxPlugInLoaderSetup setup)
        {
            if (setup == null)
                throw new Ox.Sys.ModelException.OxArgumentNullException("setup");
            return setup as _ReadOnlyPlugInLoaderSetup ?? new _ReadOnlyPlugInLoaderSetup(setup);
        }

        /// <summary>
        /// The default setup of the plug-in file <paramref name="filePlugIn"/>.
        /// </summary>
        public static IOxPlugInLoaderSetup DefaultPlugInSetup(string friendlyName, string filePlugIn)
        {
            return new OxPlugInLoaderSetup(friendlyName, filePlugIn);
        }

        /// <summary>
        /// The default setup of a plug-in named on the command line: a file path, taken from the
        /// application's directory when relative; the friendly name is the file's name. An error
        /// result when the file does not exist.
        /// </summary>
        public static Ox.Sys.OxServices.Contracts.IDataResult<IOxPlugInLoaderSetup> LoadSetupPlugIn(string plugIn, out string dllPath)
        {
            dllPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugIn));
            if (!System.IO.File.Exists(dllPath))
                return Ox.Sys.OxServices.Helpers.ResultServiceHelper.GetDataResultError<IOxPlugInLoaderSetup>(new System.IO.FileNotFoundException(dllPath, dllPath));
            return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultOk(DefaultPlugInSetup(System.IO.Path.GetFileNameWithoutExtension(dllPath), dllPath));
        }

        /// <summary>
        /// The setup of the AppDomain of a plug-in: the application's directory as base (the
        /// framework assemblies are there), the plug-in's directory as private path when it lies
        /// below it, the plug-in's configuration file unless it shares the application's.
        /// </summary>
        public static AppDomainSetup CreateAppDomainSetup(string filePlugIn, IOxPlugInLoaderSetup setup)
        {
            if (setup == null)
                throw new Ox.Sys.ModelException.OxArgumentNullException("setup");
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string dirPlugIn = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(filePlugIn));
            AppDomainSetup result = new AppDomainSetup();
            result.ApplicationName = setup.ApplicationName;
            result.ApplicationBase = baseDir;
            if (GetExecutionMode(baseDir, dirPlugIn) == OxPlugInExecutionMode.PLUGINSUBDIRECTORY)
                result.PrivateBinPath = IxdeNia.Sys.Utils.DirUtils.CompleteDirName(dirPlugIn).Substring(IxdeNia.Sys.Utils.DirUtils.CompleteDirName(System.IO.Path.GetFullPath(baseDir)).Length);
            result.ConfigurationFile = setup.SharingConfigFile || string.IsNullOrEmpty(setup.ConfigurationFile)
                ? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
                : setup.ConfigurationFile;
            result.ShadowCopyFiles = setup.ShadowCopyFiles ? "true" : "false";
            return result;
        }

        /// <summary>
        /// A plug-in loader factory type must be a class implementing IOxPlugInLoader.
        /// </summary>
        public static void CheckFactoryPluginLoaderContract(Type typeOfFactory)
        {
            if (typeOfFactory == null)
                throw new Ox.Sys.ModelException.OxArgumentNullException("typeOfFactory");
            if (!typeOfFactory.IsClass || !typeof(IOxPlugInLoader).IsAssignableFrom(typeOfFactory))
                throw new Ox.Sys.ModelException.OxArgumentException("Not " + typeof(IOxPlugInLoader).Name + " : " + typeOfFactory.FullName);
        }

        [Serializable]
        private sealed class _ReadOnlyPlugInLoaderSetup : IOxPlugInLoaderSetup
        {
            private readonly IOxPlugInLoaderSetup setup;

            internal _ReadOnlyPlugInLoaderSetup(IOxPlugInLoaderSetup setup)
            {
                this.setup = setup;
            }

            private static void ReadOnly()
            {
                throw new Ox.Sys.ModelException.OxTechnicalException("IOxPlugInLoaderSetup is read only");
            }

            public Ox.Sys.OxSecurity.IWSIdentity Identity { get { return setup.Identity; } set { ReadOnly(); } }
            public bool SetIdentity { get { return setup.SetIdentity; } }
            public string ApplicationName { get { return setup.ApplicationName; } set { ReadOnly(); } }
            public string Title { get { return setup.Title; } set { ReadOnly(); } }
            public string ConfigurationFile { get { return setup.ConfigurationFile; } set { ReadOnly(); } }
            public bool AllowSharingAssembly { get { return setup.AllowSharingAssembly; } set { ReadOnly(); } }
            public string ConfigurationFileRoot { get { return setup.ConfigurationFileRoot; } set { ReadOnly(); } }
            public string TypeOfConfManager { get { return setup.TypeOfConfManager; } set { ReadOnly(); } }
            public bool SharingWSIdentity { get { return setup.SharingWSIdentity; } set { ReadOnly(); } }
            public bool ShadowCopyFiles { get { return setup.ShadowCopyFiles; } set { ReadOnly(); } }
            public bool SharingConfigFile { get { return setup.SharingConfigFile; } set { ReadOnly(); } }
            public bool Debug { get { return setup.Debug; } set { ReadOnly(); } }
            public bool StartScheduler { get { return setup.StartScheduler; } set { ReadOnly(); } }
            public DataPlugModeEnum DataPlugMode { get { return setup.DataPlugMode; } set { ReadOnly(); } }
            public bool IsXCopySite { get { return setup.IsXCopySite; } set { ReadOnly(); } }
            public IOxSRTitlePlugIn[] SRTitles { get { return setup.SRTitles; } set { ReadOnly(); } }
            public string FilePlugIn { get { return setup.FilePlugIn; } set { ReadOnly(); } }
        }
    }
}
