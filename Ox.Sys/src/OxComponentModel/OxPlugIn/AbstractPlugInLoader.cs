/*
 * Loads plug-in descriptions from the entry assembly when the loader runs, sorts them by text, and
 * subscribes to each one's instance-creation event. It then initializes an instance for every
 * description that LoadPlugIn approves. Created instances are tracked in a list synchronized on
 * SyncRoot: OnNewInstancePlugIn adds them, and their OnFinalisation event removes them. Stopping
 * finalizes every tracked instance and then forces a collection. Description lookups by Guid or
 * info use the description list, while "is loaded" checks use the instance list. A command tree
 * and a combined menu-group list are built lazily on the first read of TreeCommandId and are
 * discarded when the additional menu groups are replaced or the loader is disposed.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.ComponentModel;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.ITCCollection;
    using IxdeNia.Sys.ITCCollection.ITCGeneric;
    using Ox.Sys.OxServices.Helpers;

    using Ox.Sys.ModelException;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxSecurity.OxPrincipal;
    using IxdeNia.Sys.Config;
    using Ox.Sys.OxServices.Contracts;
    using IxdeNia.Sys.ComposantModel;
    using Ox.Sys.OxComponentModel.SysServices;
    using IxdeNia.Sys.ITCRemoting;

    public abstract class AbstractPlugInLoader : AbstractLoader, IOxPlugInLoader
    {
        /// <summary>
        /// Descriptions returned by LoadPlugInInfo, sorted by text; the list is only created in
        /// DoRun, so Contains, the indexer and disposal depend on the loader having run.
        /// </summary>
        private ITCList<IOxPlugInInfo> plugins;
        /// <summary>
        /// Live plug-in instances, wrapped by the constructor in a list synchronized on SyncRoot;
        /// entries arrive through OnNewInstancePlugIn and leave through PlugInOnFinalisation or
        /// DoFreeAll.
        /// </summary>
        private IITCList<IOxPlugIn> _Instances;
        private IOxTreeCommandId _TreeCommandId;
        /// <summary>
        /// Root menu groups read once from the entry assembly; ClearTreeCommandId keeps them, so
        /// rebuilding the tree does not read them again.
        /// </summary>
        private IOxCommandIdInfo[] _DeclaredMenuGroup;
        /// <summary>
        /// Menu groups supplied by the owner through AdditionalMenuGroup; this array alone is
        /// handed to the tree factory.
        /// </summary>
        private IOxCommandIdInfo[] _AdditionnalMenuGroup;
        /// <summary>
        /// Declared groups followed by additional groups; it is created only when the tree is
        /// built, so MenuGroup needs TreeCommandId to have been read first.
        /// </summary>
        private ITCList<IOxCommandIdInfo> _MenuGroup;

        [TypeConverter(typeof(ITCDisplayValueExpandableConverter))]
        [ITCDisplayValueExpandableObjectConverter("Setup")]
        public abstract IOxPlugInLoaderSetup SetupInformation { get; }

        [TypeConverter(typeof(ITCDisplayValueExpandableConverter))]
        [ITCDisplayValueExpandableObjectConverter("Information")]
        public abstract IOxPlugInLoaderInfo Information { get; }

        [Browsable(false)]
        public abstract IWrapperConfigManager ConfigManager { get; }

        /// <summary>
        /// Drops the cached tree and the combined list so the next TreeCommandId read rebuilds
        /// them, and frees the remoting object references of the additional groups before
        /// forgetting that array.
        /// </summary>
        private void ClearTreeCommandId()
        {
            ClassUtils.FreeAndNull(ref _TreeCommandId);
            if (_MenuGroup != null)
            {
                _MenuGroup.Clear();
                ClassUtils.FreeAndNull(ref _MenuGroup);
            }
            if (CollectionUtils.IsElementArray(_AdditionnalMenuGroup))
            {
                ITCRemotingServicesHelper.FreeAllObjRefForProxy(_AdditionnalMenuGroup);
            }
            _AdditionnalMenuGroup = null;
        }

        /// <summary>
        /// Base disposal sits in finally so it still runs if clearing the descriptions or the tree
        /// throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                plugins.Clear();
                plugins.Dispose();
                plugins = null;

                this.ClearTreeCommandId();
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Builds the tree only when none is cached. The combined list puts declared groups first,
        /// for example declared [A, B] and additional [C] give MenuGroup [A, B, C]; an empty or
        /// null array contributes nothing.
        /// </summary>
        protected virtual IOxTreeCommandId BuildTreeCommandId()
        {
            if (_TreeCommandId == null)
            {
                if (_DeclaredMenuGroup == null)
                    _DeclaredMenuGroup = BuilderPlugInServices.GetRootMenuGroup(AssemblyUtils.GetEntryAssembly());
                _TreeCommandId = Service.FactoryTreeCommandId.NewTreeCommandId(Information, this, _AdditionnalMenuGroup);

                _MenuGroup = new ITCList<IOxCommandIdInfo>();
                if (CollectionUtils.IsElementArray(_DeclaredMenuGroup))
                {
                    _MenuGroup.AddRange(_DeclaredMenuGroup);
                }
                if (CollectionUtils.IsElementArray(_AdditionnalMenuGroup))
                {
                    _MenuGroup.AddRange(_AdditionnalMenuGroup);
                }
            }
            return _TreeCommandId;
        }

        [Browsable(false)]
        public virtual IOxPlugInServices Service
        {
            get
            {
                return OxPlugInHelper.PlugInServices;
            }
        }

        [Browsable(false)]
        public virtual IOxBuilderPlugInServices BuilderPlugInServices
        {
            get
            {
                return OxPlugInHelper.BuilderServices;
            }
        }

        /// <summary>
        /// May return null; DoRun then starts with an empty description list.
        /// </summary>
        protected virtual IOxPlugInInfo[] LoadPlugInInfo()
        {
            return BuilderPlugInServices.GetPlugInfo(AssemblyUtils.Provider.GetEntryAssembly());
        }

        /// <summary>
        /// Default policy: only descriptions marked AutoLoad get an instance when the loader
        /// starts.
        /// </summary>
        protected virtual bool LoadPlugIn(IOxPlugInInfo info)
        {
            return info.AutoLoad;
        }

        private PluginServiceFinder pluginServiceFinder= new PluginServiceFinder();

        /// <summary>
        /// Sealed start sequence: read descriptions, sort them, hook creation events, create
        /// auto-loaded instances, then register plug-in services with the host.
        /// </summary>
        protected sealed override void DoRun(IOxIdentityAppDomain identity)
        {
            IOxPlugInInfo[] infos = LoadPlugInInfo();
            if (infos == null)
            {
                plugins = new ITCList<IOxPlugInInfo>();
            }
            else
            {
                plugins = new ITCList<IOxPlugInInfo>(infos);

            }
            // Descriptions with text sort ascending and those with null text go last, e.g. "B",
            // null, "A" becomes "A", "B", null.
            plugins.Sort(delegate(IOxPlugInInfo o1, IOxPlugInInfo o2)
            {
                if (o1.Text != null)
                {
                    if (o2.Text != null)
                        return o1.Text.CompareTo(o2.Text);
                    else
                        return -1;
                }
                else
                    return 1;
            });

            foreach (IOxPlugInInfo plugInInfo in plugins)
            {
                // The handler is attached before any instance is created through this info, so a
                // creation that raises OnNewInstancePlugIn from here on is recorded in _Instances.
                plugInInfo.OnNewInstancePlugIn += OnNewInstancePlugIn;

                if (LoadPlugIn(plugInInfo))
                {
                    plugInInfo.NewInstancePlugIn().Initialization(identity);
                }
            }

            // Gets a service provider from the root of the current app domain identity; when the
            // provider offers IPluginsHostAddingService, the entry assembly's plug-in services are
            // registered with it, otherwise this step is skipped.
            IOxServiceProvider provider = (OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider).GetServiceProvider();
            if (provider != null)
            {
                IPluginsHostAddingService service = provider.GetService(typeof(IPluginsHostAddingService)) as IPluginsHostAddingService;
                if (service != null)
                {
                    pluginServiceFinder.AddPluginService(AssemblyUtils.Provider.GetEntryAssembly(), service);
                }
            }
        }

        protected virtual void GCCollect()
        {
            RuntimeUtils.Collect();
        }

        /// <summary>
        /// Instances are finalized before the collection so the objects they release can be
        /// reclaimed by it.
        /// </summary>
        protected sealed override void DoStop(IOxIdentityAppDomain identity)
        {
            FreeAll(identity);
            GCCollect();
        }


        private void SetEventPlugIn(bool enable, IOxPlugIn plugIn)
        {
            if (enable)
            {
                plugIn.OnFinalisation += PlugInOnFinalisation;
            }
            else
            {
                plugIn.OnFinalisation -= PlugInOnFinalisation;
            }
        }

        /// <summary>
        /// Subscribes to finalisation before recording the instance, so an instance that later
        /// finalizes itself takes itself out of _Instances.
        /// </summary>
        void OnNewInstancePlugIn(object sender, IOxNewInstancePlugInArg args)
        {
            SetEventPlugIn(true, args.Instance);
            _Instances.Add(args.Instance);
        }

        void PlugInOnFinalisation(object sender, EventArgs e)
        {
            _Instances.Remove((IOxPlugIn) sender);
        }

        /// <summary>
        /// For plug-ins built on OxAbstractPlugIn, Finalization raises OnFinalisation, and
        /// PlugInOnFinalisation then removes the instance from _Instances.
        /// </summary>
        protected virtual void DoFreeInstance(IOxIdentityAppDomain identity, IOxPlugIn plugIn)
        {
            plugIn.Finalization(identity);
        }

        /// <summary>
        /// Each instance is unsubscribed before Finalization, so its OnFinalisation does not remove
        /// it from the list while the list is being enumerated; the list is emptied in one call
        /// afterwards.
        /// </summary>
        protected virtual void DoFreeAll(IOxIdentityAppDomain identity)
        {
            lock (SyncRoot)
            {
                foreach (IOxPlugIn plugIn in _Instances)
                {
                    SetEventPlugIn(false, plugIn);
                    plugIn.Finalization(identity);
                }
                _Instances.Clear(false);
            }
        }

        protected AbstractPlugInLoader()
        {
            _Instances = new ITCList<IOxPlugIn>();
            // Replaces the plain list with a wrapper synchronized on the loader's SyncRoot, the
            // same lock the public free methods take.
            _Instances = ITCSyncListHelper.SyncITCList(SyncRoot, _Instances);
        }

        protected AbstractPlugInLoader(IOxIdentityAppDomain uid)
            : this()
        {
            SetId(uid);
        }

        protected enum InstanceCheckMode
        {
            ErrorIfExist,
            ErrorIfNotExist,
            None
        }

        /// <summary>
        /// The instance may be a plug-in or a Guid, because CheckIdInstance passes a Guid; plug-ins
        /// built on OxAbstractPlugIn treat a Guid as equal to their command id. An undefined mode
        /// value throws OxTechnicalException.
        /// </summary>
        protected virtual void CheckMode(object instance, InstanceCheckMode checkMode)
        {
            switch (checkMode)
            {
                case InstanceCheckMode.ErrorIfExist:
                    if (PlugInInstances.Contains(instance))
                        throw new DuplicatePlugInInstanceException(instance.ToString());
                    break;
                case InstanceCheckMode.ErrorIfNotExist:
                    if (!PlugInInstances.Contains(instance))
                        throw new NotFoundPlugInException(instance.ToString());
                    break;
                case InstanceCheckMode.None:
                    break;
                default:
                    throw new OxTechnicalException(checkMode.ToString());
            }
        }

        /// <summary>
        /// Checks run in a fixed order: caller identity, running state, non-null instance, then
        /// presence in the instance list.
        /// </summary>
        protected virtual void CheckLoader(IOxIdentityAppDomain identity, object instance, InstanceCheckMode checkMode)
        {
            CheckIdentityContext(identity);
            if (!IsRun)
                throw new CreateInstanceException("Not running");
            if (instance == null)
                throw new OxArgumentNullException("instance");
            CheckMode(instance, checkMode);
        }

        protected virtual void DoLoadAssembly(IOxIdentityAppDomain identity, string assembly)
        {
            AssemblyUtils.Load(assembly);
        }

        protected virtual void DoLoadAssembly(IOxIdentityAppDomain identity, AssemblyName assemblyName)
        {
            AssemblyUtils.Load(assemblyName);
        }

        /// <summary>
        /// Unlike NewInstancePlugIn, this returns the instance without calling Initialization.
        /// </summary>
        protected IOxPlugIn DoCreateInstancePlugInOf(IOxIdentityAppDomain identity, IOxPlugInInfo info)
        {
            return info.NewInstancePlugIn();
        }

        /// <summary>
        /// Guid.Empty is rejected before the presence check, so an empty id never matches an
        /// instance.
        /// </summary>
        protected void CheckIdInstance(IOxIdentityAppDomain identity, Guid id, InstanceCheckMode checkMode)
        {
            CheckIdentityContext(identity);
            if (!IsRun)
                throw new CreateInstanceException("Not running");
            if (id == Guid.Empty)
                throw new OxArgumentException("id not defined");
            CheckMode(id, checkMode);
        }

        [Browsable(false)]
        protected IITCList<IOxPlugIn> PlugInInstances
        {
            get
            {
                return _Instances;
            }
        }


        private IOxPlugIn NewInstancePlugIn(IOxIdentityAppDomain identity, IOxPlugInInfo info)
        {
            IOxPlugIn result = info.NewInstancePlugIn();
            result.Initialization(identity);
            return result;
        }

        /// <summary>
        /// Rejects the call if an instance with this info's command id is already live, or if the
        /// info is not one of the loader's descriptions; otherwise it creates and initializes a new
        /// instance.
        /// </summary>
        public IOxPlugIn CreateInstancePlugInOf(IOxIdentityAppDomain identity, IOxPlugInInfo info)
        {
            CheckValueAndIdentityContext(identity, info, "info");
            CheckIdInstance(IdentityContext, info.CommandId.Id, InstanceCheckMode.ErrorIfExist);
            if (!Contains(info))
                throw new OxPlugInNotDefinedException(info.Text + " :" + info.CommandId.Id.ToString());
            return NewInstancePlugIn(identity, info);
        }

        /// <summary>
        /// Same flow as the info overload, keyed by Guid; the description is looked up through the
        /// indexer only after Contains has confirmed it exists.
        /// </summary>
        public IOxPlugIn CreateInstancePlugInOf(IOxIdentityAppDomain identity, Guid uid)
        {
            CheckIdentityContext(identity);
            CheckIdInstance(IdentityContext, uid, InstanceCheckMode.ErrorIfExist);
            if (!Contains(uid))
                throw new OxPlugInNotDefinedException(uid.ToString());
            return NewInstancePlugIn(identity, this[uid]);
        }

        /// <summary>
        /// Checks and finalization happen under one lock, so the instance cannot be freed by
        /// another caller between the presence check and DoFreeInstance.
        /// </summary>
        public void FreeInstance(IOxIdentityAppDomain identity, Guid uid)
        {
            lock (SyncRoot)
            {
                CheckIdInstance(identity, uid, InstanceCheckMode.ErrorIfNotExist);
                if (!Contains(uid))
                    throw new OxPlugInNotDefinedException(uid.ToString());
                DoFreeInstance(identity, GetInstance(uid));
            }
        }

        public void FreeInstance(IOxIdentityAppDomain identity, IOxPlugIn plugIn)
        {
            lock (SyncRoot)
            {
                CheckLoader(identity, plugIn, InstanceCheckMode.ErrorIfNotExist);
                DoFreeInstance(identity, plugIn);
            }
        }

        /// <summary>
        /// Holds SyncRoot across the identity check and DoFreeAll; DoStop reaches this path too.
        /// </summary>
        public void FreeAll(IOxIdentityAppDomain identity)
        {
            lock (SyncRoot)
            {
                CheckIdentityContext(identity);
                DoFreeAll(identity);
            }
        }

        public void LoadAssembly(IOxIdentityAppDomain identity, string assembly)
        {
            CheckValueAndIdentityContext(identity, assembly, "assembly");
            DoLoadAssembly(identity, assembly);
        }

        public void LoadAssembly(IOxIdentityAppDomain identity, AssemblyName assemblyName)
        {
            CheckValueAndIdentityContext(identity, assemblyName, "assemblyName");
            DoLoadAssembly(identity, assemblyName);
        }

        [Browsable(false)]
        public IOxPlugInInfo this[Guid uid]
        {
            get
            {
                return plugins.Find(uid);
            }
        }

        public bool Contains(IOxPlugInInfo info)
        {
            return plugins.Contains(info);
        }

        public bool Contains(Guid uid)
        {
            return plugins.Contains(uid);
        }

        [TypeConverter(typeof(ITCDisplayValueExpandableConverter))]
        [ITCDisplayValueExpandableObjectConverter("PlugIns informations")]
        public IOxPlugInInfo[] Plugins
        {
            get
            {
                if (plugins == null)
                    return null;
                else
                    return plugins.ToArray();
            }
        }

        /// <summary>
        /// Looks in live instances, not descriptions; a described plug-in with no instance returns
        /// false.
        /// </summary>
        public bool PlugInIsLoad(Guid uid)
        {
            return _Instances.Contains(uid);
        }

        public bool PlugInIsLoad(IOxPlugInInfo info)
        {
            return _Instances.Contains(info);
        }

        /// <summary>
        /// Throws OxPlugInNotLoadedException instead of returning null when no live instance
        /// matches.
        /// </summary>
        public IOxPlugIn GetInstance(Guid uid)
        {
            if (!PlugInIsLoad(uid))
                throw new OxPlugInNotLoadedException(uid.ToString());
            return _Instances.Find(uid);
        }

        public IOxPlugIn GetInstance(IOxPlugInInfo info)
        {
            if (info == null)
                throw new OxArgumentNullException("info");
            if (!PlugInIsLoad(info))
                throw new OxPlugInNotLoadedException(info.Text + " : " + info.Id.MenuGroup.ToString());
            return _Instances.Find(info);
        }

        [Browsable(true)]
        public sealed override bool IsSynchronized
        {
            get { return true; }
        }

        [TypeConverter(typeof(ITCDisplayValueExpandableConverter))]
        [ITCDisplayValueExpandableObjectConverter("Tree")]
        public IOxTreeCommandId TreeCommandId
        {
            get
            {
                return BuildTreeCommandId();
            }
        }

        [TypeConverter(typeof(ITCPolymorphArrayConverter))]
        [ITCDisplayValueExpandableObjectConverter("MenuGroup PlugIn")]
        public IOxCommandIdInfo[] DeclaredMenuGroup
        {
            get
            {
                return _DeclaredMenuGroup;
            }
        }

        [TypeConverter(typeof(ITCPolymorphArrayConverter))]
        [ITCDisplayValueExpandableObjectConverter("Owner MenuGroup")]
        public IOxCommandIdInfo[] AdditionalMenuGroup
        {
            get
            {
                return _AdditionnalMenuGroup;
            }
            set
            {
                this.ClearTreeCommandId();
                _AdditionnalMenuGroup = value;
            }
        }

        [TypeConverter(typeof(ITCPolymorphArrayConverter))]
        [ITCDisplayValueExpandableObjectConverter("All MenuGroup")]
        public IOxCommandIdInfo[] MenuGroup
        {
            get
            {
                return _MenuGroup.ToArray();
            }
        }

        public virtual bool Authenticated
        {
            get
            {
                return OxSecurityPrincipal.Principal.IdentityDefined;
            }
        }
    }
}
