/*
 * Tracks, for the current AppDomain, which assemblies a plugin depends on and checks their files'
 * versions. The constructor seeds a name-keyed table from RegistryAssemblyDependentAttribute
 * entries on the entry assembly and subscribes to context initialization; at initialization,
 * modules already registered for the enabled DLL types are added, and the OnLoadModule
 * subscription then adds or completes entries as more modules load. ValidateDependencyAssemblies,
 * callable only with the context's own identity, finds each tracked assembly's file next to the
 * plugin and returns an error result listing missing files and version mismatches, or null when
 * all pass.
 */
using System;
using System.Collections;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Module.Classes;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.Module.Attributes;
using Ox.Sys.OxComponentModel;
using System.Security.Permissions;
using System.Text;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Vérifie les DLL
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _ControlerAssembliesDependent : IOxControlerAssembliesDependent, IITCSyncClasse
    {
        /// <summary>
        /// Exception operationnel lors d'un chargement de PlugIn depuis un répertoire non autorisé.
        /// </summary>
        private const string UnAuthorizedLoadPlugIn = "Unautorized load plugin Directory Appplication";

        /// <summary>
        /// Le controle d'AppDomaine associé.
        /// </summary>
        private IOxAppDomainContext context;

        /// <summary>
        /// Les paramètres par défaut du setting d'assemblies
        /// </summary>
        private IOxSettingAssembliesDependent defaultValue;

        /// <summary>
        /// La collection des assemblies dépendents pour l'AppDomaine .
        /// </summary>
        private Hashtable _DependentAssemblies;

        /// <summary>
        /// Location des assemblies dépendents de l'AppDomain .
        /// </summary>
        private AssemblySearchProvider _SearchProvider;

        /// <summary>
        /// Liste des types de DLL a rechercher pour l'AppDomain .
        /// </summary>
        private Hashtable _FindDllType;

        /// <summary>
        /// Initialise une class dépendante avec une liste de paramètres 
        /// </summary>
        /// <param name="dependentDll">liste des paramètres par défaut.</param>
        /// <param name="dllType">Le type a insérer.</param>
        private void InitFindDllType(OxDependentDllType dependentDll, ITCDllType dllType)
        {
            // Marks dllType as searched only when EnumUtils.IN reports it within the configured
            // flags; key and value are the same, so the table is used as a set.
            if (EnumUtils.IN<OxDependentDllType>(dependentDll, dllType))
            {
                _FindDllType[dllType] = dllType;
            }
        }

        /// <summary>
        /// Initialise le contrôleur des Assemblies depedents de l'AppDomaine en cours.
        /// </summary>
        /// <param name="context">Le contrôleur d'appDomaine.</param>
        public _ControlerAssembliesDependent(IOxAppDomainContext context)
        {
            // Key rule for every later lookup by assembly name, in the constructor, initialization
            // and load handler alike.
            _DependentAssemblies = new Hashtable(IxdeNia.Sys.StringComparerCached.InsensitiveStringComparerInvariantCulture);
            _SearchProvider = new AssemblySearchProvider();
            this.context = context;

            Assembly entryAssembly = this.context.GetEntryAssembly();
            // Settings come from the entry assembly; when it has no
            // SettingAssembliesDependentAttribute, a default instance is used, so defaultValue is
            // never null afterwards.
            defaultValue = entryAssembly.GetCustomAttributesNotAllowMultiple<SettingAssembliesDependentAttribute, Assembly>(false);
            if (defaultValue == null)
            {
                defaultValue = new SettingAssembliesDependentAttribute();
            }

            // Each declared dependency is stored under its assembly name; Hashtable.Add throws on
            // a repeated name, so two attributes naming one assembly make construction fail.
            RegistryAssemblyDependentAttribute[] registryAssemblies = StandardAttributeUtils.GetCustomAttributes<RegistryAssemblyDependentAttribute, Assembly>(entryAssembly, false);
            if (registryAssemblies.IsElementArray())
            {
                foreach (RegistryAssemblyDependentAttribute registryAssembly in registryAssemblies)
                {
                    _DependentAssemblies.Add(registryAssembly.AssemblyName, registryAssembly);
                    // Auto-load entries are loaded now and bound to the settings; the others stay
                    // unloaded until a matching module load fills them in.
                    if (registryAssembly.AutoLoadAssembly)
                    {
                        registryAssembly.SetAssembly(AssemblyUtils.Load(registryAssembly.AssemblyName), defaultValue);
                    }
                }
            }

            // Only the PLUGIN, ADDON, ACTIVEX and CONTROLE types can be enabled; a type absent
            // from the settings is never scanned or tracked.
            _FindDllType = new Hashtable();
            InitFindDllType(defaultValue.DependentDllType, ITCDllType.PLUGIN);
            InitFindDllType(defaultValue.DependentDllType, ITCDllType.ADDON);
            InitFindDllType(defaultValue.DependentDllType, ITCDllType.ACTIVEX);
            InitFindDllType(defaultValue.DependentDllType, ITCDllType.CONTROLE);
            
            // Registered-module scanning waits for the context's Initialization event instead of
            // running in the constructor.
            context.Initialization += this.context_Initialization;

            // Entries added so far went into the raw table; from here on, writes from the event
            // handlers go through the synchronized wrapper, which keeps the same comparer.
            _DependentAssemblies = Hashtable.Synchronized(_DependentAssemblies);;
        }

        /// <summary>
        /// Au démarage de l'AppDomaine.
        /// </summary>
        /// <param name="sender">this.</param>
        /// <param name="e">null.</param>
        private void context_Initialization(object sender, EventArgs e)
        {
            // Scans every enabled DLL type for modules already registered before this event.
            foreach (DictionaryEntry s in _FindDllType)
            {
                ITCInfosModule[] infosModules = ControlerRegisterClass.GetModules((ITCDllType)s.Key);
                if (infosModules.IsElementArray())
                {
                    foreach (ITCInfosModule infosModule in infosModules)
                    {
                        // The indexer overwrites any entry of the same name, so a module found
                        // here replaces an attribute entry from the entry assembly and is always
                        // checked.
                        _DependentAssemblies[infosModule.InfosAssembly.AssemblyName] =
                            new RegistryAssemblyDependentAttribute(infosModule.Module, defaultValue) { CheckMode = AssemblyDependentCheckMode.AlwaysCheck };
                    }
                }
            }

            // Subscribed only after the scan, so modules loading later are caught by the handler
            // below rather than by the scan.
            ControlerRegisterClass.OnLoadModule += new ModuleLoadHandler(this.ControlerRegisterClass_OnLoadModule);
        }

        /// <summary>
        /// Sur le chargement d'un module.
        /// </summary>
        /// <param name="o">sender _ControlerRegisterClass.</param>
        /// <param name="e">arguments.</param>
        private void ControlerRegisterClass_OnLoadModule(object o, ModuleLoadArgs e)
        {
            IITCInfosFileAssembly assembly;
            // A known name gets its module attached once, when not already loaded; an unknown name
            // is added only for an enabled DLL type, and everything else is ignored.
            if (_DependentAssemblies.Contains(e.ModuleLoad.InfosAssembly.AssemblyName))
            {
                assembly = (IITCInfosFileAssembly)_DependentAssemblies[e.ModuleLoad.InfosAssembly.AssemblyName];
                if (!assembly.IsLoad)
                {
                    ((RegistryAssemblyDependentAttribute)assembly).SetAssembly(e.ModuleLoad.Module, defaultValue);
                }
            }
            else if (_FindDllType.Contains(e.ModuleLoad.DllType))
            {
                _DependentAssemblies[e.ModuleLoad.InfosAssembly.AssemblyName] = 
                     new RegistryAssemblyDependentAttribute(e.ModuleLoad.Module, defaultValue) { CheckMode = AssemblyDependentCheckMode.AlwaysCheck };               
            }
        }

        /// <summary>
        ///  Recherche les dependences d'assemblies.
        /// </summary>
        /// <returns>une collection de dependence d'assemblies</returns>
        public IOxAssemblyDependentInfo[] GetDependentAssemblies()
        {
            // Returns a snapshot of the current entries; Hashtable order is unspecified, so report
            // lines follow no fixed order.
            return _DependentAssemblies.Values.CopyToArray<IOxAssemblyDependentInfo>();
        }

        public object SyncRoot
        {
            // The synchronized wrapper exposes the underlying table's SyncRoot, so callers locking
            // on it share the lock used by the wrapper.
            get { return _DependentAssemblies.SyncRoot; }
        }

        public bool IsSynchronized
        {
            // True after construction, since the table is then the synchronized wrapper.
            get { return _DependentAssemblies.IsSynchronized; }
        }

        public IITCAssemblySearchProvider AssemblySearchProvider
        {
            // The same provider instance created in the constructor, used below to locate assembly
            // files.
            get { return _SearchProvider; }
        }

        /// <summary>
        /// Returns true on mismatch, which the caller ORs into its error flag, and appends one
        /// report line per mismatch.
        /// </summary>
        private bool CheckVersion(string assemblyFile,
                                              IOxAssemblyDependentInfo assemblyDependentInfo,
                                              StringBuilder report)
        {
            // Both strings must parse as versions; new Version throws on a malformed string, which
            // stops the whole validation.
            Version version = new Version(assemblyFile.GetFileVersion());

            Version assemblyVersion = new Version(assemblyDependentInfo.SignificantVersion);
            int compareResult = ClassUtils.CompareVersion(assemblyDependentInfo.CompareMode, version, assemblyVersion);

            // Any non-zero comparison from ClassUtils.CompareVersion under the entry's CompareMode
            // counts as a mismatch.
            bool result = compareResult != 0;

            if (result)
            {
                if (compareResult == 1)
                {
                    report.AppendLine("Invalide version " + assemblyFile.ExtractFileName() + "(" + version.ToString() + ">" + assemblyDependentInfo.SignificantVersion + ")");
                }
                else
                {
                    report.AppendLine("Invalide version " + assemblyFile.ExtractFileName() + "(" + version.ToString() + "<" + assemblyDependentInfo.SignificantVersion + ")");
                }
            }

            return result;
        }


        public IResult ValidateDependencyAssemblies(IOxIdentityAppDomain identity, string filePlugIn, IOxPlugInLoaderSetup setup)
        {

            // Callers must present the context's own AppDomain identity; any other identity raises
            // OxSecurityException before any file is examined.
            if (!context.IdentityAppDomain.Equals(identity))
            {
                throw new OxSecurityException("unhautorized ValidateDependencyAssemblies");
            }

            string dirPlugIn = filePlugIn.ExtractDirFileName();
            // The mode comes from where the plugin directory lies relative to the AppDomain base
            // directory, and decides whether local validation applies.
            OxPlugInExecutionMode executionMode = OxPlugInLoaderHelper.GetExecutionMode(AppDomain.CurrentDomain.BaseDirectory, dirPlugIn);
            switch (executionMode)
            {
                case OxPlugInExecutionMode.PLUGINDIRECTORY:
                case OxPlugInExecutionMode.PLUGINSUBDIRECTORY:
                case OxPlugInExecutionMode.WEBGETPLUGINSUBDIRECTORY:
                case OxPlugInExecutionMode.MAINDIRECTORY:
                case OxPlugInExecutionMode.ADDON:
                    {
                        // Every tracked entry is validated, including ones whose module was never
                        // loaded.
                        IOxAssemblyDependentInfo[] assemblies = GetDependentAssemblies();

                        StringBuilder report = new StringBuilder();
                        bool hasErrorVersion = false;
                        foreach (IOxAssemblyDependentInfo assemblyDependentInfo in assemblies)
                        {
                            // A null file is treated below as not found.
                            string assemblyFile = AssemblySearchProvider.GetAssemblyFile(assemblyDependentInfo.AssemblyName, dirPlugIn);

                            // AlwaysCheck entries must exist: a missing file is reported and
                            // fails the check, as a version mismatch does.
                            if (assemblyDependentInfo.CheckMode == AssemblyDependentCheckMode.AlwaysCheck)
                            {
                                if (assemblyFile == null)
                                {
                                    // Lists every candidate path the provider would build for that
                                    // name, joined by ", ".
                                    report.AppendLine("Not found : " + AssemblySearchProvider.BuildAssembliesFile(assemblyDependentInfo.AssemblyName, dirPlugIn).ArrayStringToString(", "));
                                    hasErrorVersion = true;
                                }
                                else
                                {
                                    // The OR keeps the flag set once any entry fails, while the
                                    // loop still checks and reports all remaining entries.
                                    hasErrorVersion |= CheckVersion(assemblyFile, assemblyDependentInfo, report);
                                }
                            }
                            else
                            {
                                // For other check modes a missing file is accepted silently, but a
                                // file that is present must still match the version.
                                if (assemblyFile != null)
                                {
                                    hasErrorVersion |= CheckVersion(assemblyFile, assemblyDependentInfo, report);
                                }
                            }
                        }

                        // A version mismatch or a missing AlwaysCheck file produces an error
                        // result, with code 598 and the full report.
                        if (hasErrorVersion)
                        {
                            return ResultServiceHelper.NewResultService(598, report.ToString());
                        }

                        // Null means every dependency passed; callers must treat a null result as
                        // success.
                        return null;
                    }
                case OxPlugInExecutionMode.WEBPLUGINSUBDIRECTORY:
                case OxPlugInExecutionMode.WEBSERVICEPLUGINSUBDIRECTORY:
                case OxPlugInExecutionMode.WEBPLUGINDIRECTORY:
                    {
                        // le dll des plugin en provenance du web doit être copier au moment de la copie des plugins
                        throw new OxTechnicalException(executionMode.ToString());
                    }

                // Any other execution mode is rejected with its name as the message.
                default:
                    throw new OxTechnicalException(executionMode.ToString());
            }
        }
    }
}
