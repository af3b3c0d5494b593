/*
 * Holds the modules available to an identity, exposed both as concrete OxModuleInfo items for XML
 * serialization and through interface views. Instances created with service info remember the
 * service's name, and Refresh uses it under the SyncRoot lock to replace the held modules with
 * those returned by that service's ModulesGet for the same identity. Other constructors leave the
 * name null, which makes Refresh do nothing. Most list operations delegate to an internal
 * interface list that disposal releases.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxServices.Entity {

    [Serializable]
    [XmlRoot("AccountModules")]
    public sealed
        class OxAccountModules
            : AbstractWSDataContext, IOxAccountModules, IEntity, IITCMethodList<OxModuleInfo> {

        private static readonly Type key = typeof(IOxAccountModules);

        private void Init(string serviceName) {
            modules = new ITCInterfaceList<OxModuleInfo, IOxModuleInfo>();
            this.serviceName = serviceName;
        }

        private void Init(IITCInfosElement serviceInfo) {
            if (serviceInfo != null) {
                Init(serviceInfo.Name);
            }
            else {
                Init((string)null);
            }
        }

        #region Object

        [NonSerialized]
        private object syncRoot = new object();

        /// <summary>
        /// The given modules are added through their interface type; no service name is kept, so
        /// Refresh will not reload them.
        /// </summary>
        public OxAccountModules(
            IWSIdentity identity,
            params IOxModuleInfo[] modules) : base(identity, key) {

            Init((string)null);

            this.modules.AddRangeIT(modules);
        }

        /// <summary>
        /// With no identity supplied, the base gets the not-authorized identity.
        /// </summary>
        public OxAccountModules() : base(Ox.Sys.OxSecurity.WSIdentityHelper.NotAuthorizedWSIdentity, key) {
            Init((string)null);
        }

        public OxAccountModules(
            IWSIdentity identity)

            : base(identity, key) {
            Init((string)null);
        }

        public OxAccountModules(
            IWSIdentity identity,
            IITCInfosElement serviceInfo)
            : base(identity, key) {
            Init(serviceInfo);
        }

        public IOxModuleInfo Find(string id) {
            return modules.Find(id);
        }

        public bool Contains(string id) {
            return modules.Contains(id);
        }

        public override void Refresh() {
            lock (SyncRoot) {
                if ((serviceName != null) && (modules != null)) {
                    modules.Clear();
                    // The fetched set is emptied with disposeAll false before the using block
                    // disposes it, so the modules just copied in are not disposed along with it.
                    using (IOxAccountModules accountModules
                        = ((IOxModuleInfoServices)ITCProviderFactoryServices.Service(serviceName))
                            .ModulesGet(this.Identity)) {

                        modules.AddRangeIT(accountModules.ToArray());
                        accountModules.Clear(false);
                    }
                }
            }
        }

        [NonSerialized]
        private string serviceName;

        /// <summary>
        /// Created lazily with CompareExchange because the field is not serialized, so a
        /// deserialized instance can start with it null; racing threads all end up with the first
        /// object stored.
        /// </summary>
        [XmlIgnore]
        public override object SyncRoot { get { if (syncRoot == null) System.Threading.Interlocked.CompareExchange(ref syncRoot, new object(), null); return syncRoot; } }

        [XmlIgnore]
        public override bool IsSynchronized { get { return false; } }

        #endregion

        private
            ITCInterfaceList<OxModuleInfo, IOxModuleInfo> modules;

        [XmlArray("Modules")]
        [XmlArrayItem("Module", Type = typeof(OxModuleInfo))]
        public OxModuleInfo[] Modules {
            get { return modules.ToArray(); }
            set { modules.AddRange(value); }
        }

        public void AddModule(params OxModuleInfo[] modules) {
            this.modules.AddRange(modules);
        }

        IOxModuleInfo[] IOxAccountModules.Modules {
            get { return modules.ToArrayIT(); }
        }

        [XmlIgnore]
        public bool IsEmpty {
            get { return modules.IsEmpty; }
        }

        public bool Extract(OxModuleInfo item) {
            return modules.Extract(item);
        }

        /// <summary>
        /// Refresh calls this with false on the fetched set to keep the copied items alive.
        /// </summary>
        public void Clear(bool disposeAll) {
            modules.Clear(disposeAll);
        }

        public OxModuleInfo[] ToArray() {
            return modules.ToArray();
        }

        public bool Extract(IOxModuleInfo item) {
            return modules.ExtractIT(item);
        }

        IOxModuleInfo[] IITCMethodList<IOxModuleInfo>.ToArray() {
            return modules.ToArrayIT();
        }

        /// <summary>
        /// Setting the list to null is what Refresh's null check detects after disposal.
        /// </summary>
        protected override void ExpliciteDispose() {
            try {
                modules.Dispose();
                modules = null;
            }
            finally {
                base.ExpliciteDispose();
            }
        }
    }
}
