/*
 * Finds loaded assemblies, records as an ITCInfosModule each one that carries module information
 * or opts into automatic registration, and registers the classes declared by
 * InfosRegisterClassAttribute into ITCRegisterClass. AutoRegisterClassAssembly must run once,
 * after the configuration manager is set up: it picks the wrapper delegate, marks the controller
 * initialised, loads plugin modules from the configuration section, scans the current assemblies,
 * registers classes for the collected modules, and then subscribes to AppDomain.AssemblyLoad so
 * later assemblies take the same AddModule then RegisterClassAssembly path. The static module list
 * is shared by the Get lookups, which filter it through private predicate classes.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.Module.Classes;
using IxdeNia.Sys.Utils;
using System.Reflection;
using IxdeNia.Sys.Module.Attributes;
using IxdeNia.Sys.Module.Configuration;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys.RegisterClasse
{
    /// <summary>
    /// Controleur de la classe ITCRegisterClass
    /// </summary>
    public static class ControlerRegisterClass
    {
        /// <summary>
        /// Wrapper en fonction de l'initialisation de la DLL d'initialisation.
        /// </summary>
        private delegate IxdeNia.Sys.Config.IWrapperConfigManager DoGetWrapper();

        #region champs Static

        /// <summary>
        /// Backing field for StaticObjectShync; it stays null until that property is first read.
        /// </summary>
        private static object _StaticObjectShync;

        /// <summary>
        /// Set by CheckEnvironnement on the first AutoRegisterClassAssembly call and never reset
        /// here, so a second call throws.
        /// </summary>
        private static bool isInit = false;

        /// <summary>
        /// Simple name of the core library; both assembly-attribute readers skip an assembly with
        /// this name.
        /// </summary>
        internal const String MSCORLIB = "mscorlib";

        /// <summary>
        /// Modules recorded so far; AddModule looks up the Guid with Contains before adding, so a
        /// Guid already present is not added twice. Initial capacity is 60.
        /// </summary>
        private static ITCCollection.ITCGeneric.ITCList<ITCInfosModule> modules =
            new ITCCollection.ITCGeneric.ITCList<ITCInfosModule>(60);

        /// <summary>
        /// Wrapper par défaut.
        /// </summary>
        private static DoGetWrapper GetWrapper = new DoGetWrapper(GetWrapperInvalideValide);

        #endregion


        #region champs statics en lecture seulement

        /// <summary>
        /// Lazily creates the lock object: CompareExchange stores a new object only if the field is
        /// still null, so concurrent first readers all get the same instance and the extra objects
        /// are discarded.
        /// </summary>
        private static object StaticObjectShync
        {
            get
            {
                // Création de l'objet de synchronisation 
                // si nécessaire
                if (_StaticObjectShync == null)
                {
                    // Création d'un nouvel objet de synchronisation
                    System.Threading.Interlocked.CompareExchange(
                       ref _StaticObjectShync,
                       new Object(), null);
                }

                // Retour de l'objet de synchronisation
                return _StaticObjectShync;

            }
        }

        #endregion

        #region Wrapper
        /// <summary>
        /// Installed by AutoRegisterClassAssembly when an active configuration manager exists; it
        /// reads ConfigurationUtils.ActifConfigManager again on every call.
        /// </summary>
        private static Config.IWrapperConfigManager GetWrapperValide()
        {
            return ConfigurationUtils.ActifConfigManager;
        }

        /// <summary>
        /// Default target of GetWrapper, so ConfigManager throws
        /// UninitializedRegisterClassException until initialisation has found a configuration
        /// manager.
        /// </summary>
        private static Config.IWrapperConfigManager GetWrapperInvalideValide()
        {
            throw new UninitializedRegisterClassException("Il faut appeler ConfigurationUtils.InitConfigManager(IWrapperConfigManager wrapperConfigManager) pour initialiser le context d'application!");
        }
        #endregion

        #region Properties
        public static bool IsInit
        {
            get { return isInit; }
        }

        /// <summary>
        /// Resolved through the GetWrapper delegate, so the result depends on which method
        /// AutoRegisterClassAssembly installed.
        /// </summary>
        public static Config.IWrapperConfigManager ConfigManager
        {
            get { return GetWrapper(); }
        }
        #endregion


        #region Events
        /// <summary>
        /// Evenement levé quand un module est chargé.
        /// </summary>
        public static event ModuleLoadHandler OnLoadModule;
        #endregion

        #region Methods
        /// <summary>
        /// Retourne tous les modules en fonction de la nature de la dll ITCDllType.
        /// </summary>
        public static ITCInfosModule[] GetModules(ITCDllType dllType)
        {
            // Each lookup wraps the shared module list in a predicate object, runs the search and
            // disposes the predicate through using.
            using (FindByDllType find = new FindByDllType(dllType, modules))
                return find.FindAll();
        }

        /// <summary>
        /// Retourne les modules identifier par leur nom d'assemblage
        /// </summary>
        public static ITCInfosModule[] GetModulesByAssemblyName(string assemblyName)
        {
            using (FindByAssemblyName find = new FindByAssemblyName(assemblyName, modules))
                return find.FindAll();
        }

        /// <summary>
        /// Retourne les modules identifier par leur nom d'assemblage complet.
        /// </summary>
        public static ITCInfosModule[] GetModules(string fullNameAssembly)
        {
            using (FindByAssemblyFullName find = new FindByAssemblyFullName(fullNameAssembly, modules))
                return find.FindAll();
        }

        /// <summary>
        /// Retourne un module identifier par son guid
        /// </summary>
        public static ITCInfosModule GetModule(Guid guid)
        {
            // Single-result lookup; FindByGuid matches on ITCInfosModule.Id.
            using (FindByGuid find = new FindByGuid(guid, modules))
                return find.Find();
        }

        #region internal method
        /// <summary>
        /// Enregistre les classes déjà enregistrées comme telle (InfosRegisterClass) dans l'assemblage.
        /// </summary>
        private static void RegisterClassDefineInAssembly(Assembly value)
        {
            //InfosRegisterClassAttribute là dedans.
            if (value.GetName().Name != MSCORLIB)
            {
                // Inherited attributes are included; each one yields an ITCInfosClass built with a
                // null type, since no class is attached at assembly level. A duplicate NameRef
                // makes ITCRegisterClass throw, which leaves this loop.
                object[] o = value.GetCustomAttributes(typeof(InfosRegisterClassAttribute), true);
                if (CollectionUtils.IsElementArray(o))
                    foreach (InfosRegisterClassAttribute zz in o)
                        if(zz.IsMainClasse)
                        {
                            ITCRegisterClass.RegisterClassMainClass(zz.NewInfosClass(null));
                        }
                        else
                        {
                            ITCRegisterClass.RegisterClass(zz.NewInfosClass(null));
                        }
            }

        }
        /// <summary>
        /// Enregistrement déclaratif et comportemental dans l'assembliage.
        /// </summary>
        private static void RegisterClassAssembly(Assembly value)
        {
            // Declarative assembly-level attributes are handled first, whatever the auto-register
            // setting.
            RegisterClassDefineInAssembly(value);

            // Per-type registration runs only when the assembly's AutoRegisterClassAttribute
            // enables it.
            if (IsAutoRegisterClass(value))
            {
                AutoRegisterClassInAssembly(value);
            }
        }

        /// <summary>
        /// Fonction évoqué à la charge d'un module.
        /// </summary>
        private static void DoLoadModule(object sender, AssemblyLoadEventArgs args)
        {
            // Classes are registered only for assemblies that AddModule accepted, so an assembly
            // already listed, or with neither module info nor auto registration, registers
            // nothing.
            if (AddModule(args.LoadedAssembly))
                RegisterClassAssembly(args.LoadedAssembly);
        }

        /// <summary>
        /// Traite les modules internes.
        /// </summary>
        private static void TraiteITCModules(IEnumerable<ITCInfosModule> modules)
        {
            // The parameter hides the static field of the same name; initialisation passes the
            // static list.
            foreach (ITCInfosModule module in modules)
                RegisterClassAssembly(module.Module);
        }

        /// <summary>
        /// Raised only from the auto-register branch of AddModule, with a null sender; modules
        /// found through ModuleInfosAttribute do not raise it.
        /// </summary>
        private static void DoOnLoadModule(ITCInfosModule module)
        {
            if (ClassUtils.Assigned(OnLoadModule))
                OnLoadModule(null, new ModuleLoadArgs(module));
        }

        /// <summary>
        /// Ajoute un module pour la charge
        /// </summary>
        /// <returns>true success</returns>
        private static bool AddModule(Assembly value)
        {
            // Module info, when present, supplies the Guid and DllType; otherwise an assembly that
            // enables auto registration gets its Guid from StandardAttributeUtils and default
            // module info.
            ModuleInfosAttribute modinfos = ModuleInfosControleur.GetInfosModule(value);
            //On ajoute le module dans la liste
            if (modinfos != null)
            {
                if (!(modules.Contains(modinfos.Guid)))
                {
                    modules.Add(new ITCInfosModule(modinfos.Guid, modinfos.DllType, value));
                    return true;
                }
            }
            //On vérifie s'il comporte l'attribut AutoRegisterClassAttribute
            else if (IsAutoRegisterClass(value))
            {
                Guid modguide = StandardAttributeUtils.GetGuid(value);

                if (!(modules.Contains(modguide)))
                {
                    ITCInfosModule module = ITCInfosModule.DefaultInfosModule(value,modguide);
                    modules.Add(module);
                    DoOnLoadModule(module);
                    return true;
                }
            }

            // Also reached when the Guid is already listed, so false means nothing new was added.
            return false;
        }
        #endregion


        /// <summary>
        /// Vérifie les DLL qui comportenet les attributes dans le classes.
        /// </summary>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public static void AutoRegisterClassAssembly()
        {
            // The whole initialisation runs under the shared lock, so concurrent callers cannot
            // interleave the isInit test and set.
            lock (StaticObjectShync)
            {
                if (ConfigurationUtils.ActifConfigManager != null)
                    GetWrapper = GetWrapperValide;
                else
                    GetWrapper = GetWrapperInvalideValide;
                // GetWrapper is already chosen, so the following ConfigManager read throws if no
                // active manager was found; the AssemblyLoad handler is attached only after the
                // current assemblies were scanned and registered.
                CheckEnvironnement();

                //Récupération du plugin section application.

                ITCPlugInSection.ChargeModules(ConfigManager.GetApplicationSection("modulesplugin") as ITCPlugInSection);

                //On charge les modules de l'application (Chanrge auto depuis le répertoire BIN)
                foreach (Assembly assemblage in AssemblyUtils.GetAssemblies())
                    AddModule(assemblage);

                // Enregistrement en fonction des ITCInfosModule
                // autrement dit les modules "auto-déclaré"
                TraiteITCModules(modules);

                // Enregistrement en fonction des attributes de classes
                // AUTO-déclaration.
                AppDomain.CurrentDomain.AssemblyLoad += DoLoadModule;
            }
        }

        /// <summary>
        /// Test and set of isInit happen inside the caller's lock; the first call passes and flips
        /// the flag.
        /// </summary>
        private static void CheckEnvironnement()
        {
            if (isInit)
                throw new AlreadyInitializedRegisterClassException("AutoRegisterClassAssembly déjà appelé!!");

            isInit = true;
        }

        /// <summary>
        /// Procédure qui enregistre les classes d'un assemblaage
        /// </summary>
        private static void AutoRegisterClassInAssembly(Assembly Assemblage)
        {
            // GetTypes also returns non-public and nested types, and each is offered to
            // AutoRegisterClass.
            foreach (Type _Type in Assemblage.GetTypes())
                AutoRegisterClass(_Type);
        }

        /// <summary>
        /// Procédure qui enregistre une classe
        /// </summary>
        private static void AutoRegisterClass(Type _Type)
        {
            // Inherited attributes count, and AttributeUsage allows several per class, so one type
            // can be registered under several NameRefs, one ITCInfosClass per attribute.
            object[] o = _Type.GetCustomAttributes(typeof(InfosRegisterClassAttribute), true);
            if (CollectionUtils.IsElementArray(o))
                foreach (InfosRegisterClassAttribute zz in o)
                    if (zz.IsMainClasse)
                    {
                        ITCRegisterClass.RegisterClassMainClass(zz.NewInfosClass(_Type));
                    }
                    else
                    {
                        ITCRegisterClass.RegisterClass(zz.NewInfosClass(_Type));
                    }
        }

        /// <summary>
        /// Reads only the first AutoRegisterClassAttribute declared directly on the assembly; the
        /// core library, or an assembly without the attribute, gives false.
        /// </summary>
        internal static bool IsAutoRegisterClass(Assembly assembly)
        {
            if (assembly.GetName().Name != MSCORLIB)
            {
                object[] o = assembly.GetCustomAttributes(typeof(AutoRegisterClassAttribute), false);
                if (CollectionUtils.IsElementArray(o))
                    return ((AutoRegisterClassAttribute)o[0]).AutoRegisterClass;
            }
            return false;
        }

        #region Classes Privés / Internes
        /// <summary>
        /// Private predicates for the module lookups; each compares one ITCInfosModule field with
        /// the Value given to its constructor.
        /// </summary>
        private sealed class FindByAssemblyFullName :
            ITCCollection.ITCGeneric.ITCAbstractPredicate<ITCInfosModule, string>
        {
            public FindByAssemblyFullName(string value, IEnumerable<ITCInfosModule> items) :
                base(value, items)
            {
            }

            protected override bool FctPredicate(ITCInfosModule val)
            {
                return StringComparerCached.StringComparerInvariantCulture.Equals(val.InfosAssembly.FullNameAssembly, Value);
            }
        }

        private sealed class FindByGuid :
            ITCCollection.ITCGeneric.ITCAbstractPredicate<ITCInfosModule, Guid>
        {
            public FindByGuid(Guid value, IEnumerable<ITCInfosModule> items) :
                    base(value, items)
            {
            }

            /// <summary>
            /// FindByGuid is the only predicate here that overrides LockValue, to false, and it
            /// also exposes Value through the settable Guid property.
            /// </summary>
            protected override bool LockValue
            {
                get { return false; }
            }

            protected override bool FctPredicate(ITCInfosModule val)
            {
                return val.Id == Value;
            }

            public Guid Guid
            {
                get { return Value; }
                set { Value = value; }
            }
        }

        private sealed class FindByDllType :
            ITCCollection.ITCGeneric.ITCAbstractPredicate<ITCInfosModule, ITCDllType>
        {
            public FindByDllType(ITCDllType value, IEnumerable<ITCInfosModule> items) :
                 base(value, items)
            {
            }

            protected override bool FctPredicate(ITCInfosModule val)
            {
                return val.DllType == Value;
            }
        }

        private sealed class FindByAssemblyName :
          ITCCollection.ITCGeneric.ITCAbstractPredicate<ITCInfosModule, String>
        {

            protected override bool FctPredicate(ITCInfosModule val)
            {
                // Matches the simple assembly name, whereas FindByAssemblyFullName matches
                // FullNameAssembly.
                return StringComparerCached.StringComparerInvariantCulture.Equals(val.InfosAssembly.AssemblyName, Value);
            }

            public FindByAssemblyName(string value, IEnumerable<ITCInfosModule> items) : base(value, items)
            {
            }
        }

        #endregion
    }
    #endregion
}
