/*
 * Two abstract bases that share one life cycle: Initialization and Finalization first run the
 * subclass hook and then raise OnInitialization or OnFinalisation. A plug-in is identified by its
 * IOxPlugInInfo and hashes, prints, compares and tests equality through it. It also accepts a bare
 * Guid, which it matches against the info's command id. A processor is identified by the plug-in
 * it belongs to. Event handlers are excluded from serialization.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxServices.Contracts;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;

    [Serializable()]
    public abstract class OxAbstractPlugIn : AbstractAppDomainComponent<IOxPlugInInfo, IOxPlugIn>, IOxPlugIn, IOxEventPlugIn
    {
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers from being serialized along with
        /// the plug-in.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler OnInitialization;
        [field: NonSerialized]
        public event EventHandler OnFinalisation;

        /// <summary>
        /// Besides its IOxPlugInInfo key, a plug-in also compares against a Guid, which lets the
        /// loader search live instances by command id.
        /// </summary>
        protected override bool ExtendSupportedType(object obj)
        {
            return obj.GetType() == typeof(Guid);
        }

        /// <summary>
        /// A Guid matches when it equals Info.CommandId.Id, e.g. a plug-in whose command id is G
        /// equals G.
        /// </summary>
        protected override bool ExtendEquals(object obj)
        {
            return Info.CommandId.Id.Equals(obj);
        }

        protected override int ExtendCompareTo(object obj)
        {
            return Info.CommandId.Id.CompareTo(obj);
        }

        /// <summary>
        /// With no subscribers nothing is raised; the sender is always this component.
        /// </summary>
        private void DoEvent(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected abstract void DoFinalizationProcessor(IOxIdentityAppDomain identity);

        protected abstract void DoInitializationProcessor(IOxIdentityAppDomain identity);

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        protected OxAbstractPlugIn()
        {
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        public OxAbstractPlugIn(IOxPlugInInfo uid)
            : base(uid)
        {
        }

        /// <summary>
        /// The identifier reference is cleared before base disposal, which runs in finally even if
        /// clearing throws.
        /// </summary>
        protected override void DoExpliciteDispose(ref IOxPlugInInfo id)
        {
            try
            {
                id = null;
            }
            finally
            {
                base.DoExpliciteDispose(ref id);
            }
        }

        /// <summary>
        /// The hook runs before the event, so listeners only hear about a plug-in that has finished
        /// initializing; if the hook throws, no event is raised.
        /// </summary>
        protected sealed override void DoInitialization(IOxIdentityAppDomain identity)
        {
            DoInitializationProcessor(identity);
            DoEvent(OnInitialization);
        }

        /// <summary>
        /// OnFinalisation follows the hook; the loader's listener then removes this instance from
        /// its live list.
        /// </summary>
        protected sealed override void DoFinalization(IOxIdentityAppDomain identity)
        {
            DoFinalizationProcessor(identity);
            DoEvent(OnFinalisation);
        }

        protected sealed override int DoGetHashCode()
        {
            return Id.GetHashCode();
        }

        protected sealed override string DoToString()
        {
            return Id.ToString();
        }

        protected sealed override bool DoEquals(IOxPlugInInfo other)
        {
            return Id.Equals(other);
        }

        protected sealed override int DoCompareTo(IOxPlugInInfo other)
        {
            return Id.CompareTo(other);
        }

        /// <summary>
        /// Exposes the identifying description under the interface name; it is the same object as
        /// Id.
        /// </summary>
        public IOxPlugInInfo Info
        {
            get { return Id; }
        }

        public abstract IOxPlugInActionInfo[] Actions { get; }

        public abstract IOxPlugInProcessor Processor { get; }
    }


    /// <summary>
    /// Processor counterpart of the plug-in base, keyed by its owning plug-in and using the same
    /// hook-then-event order.
    /// </summary>
    [Serializable()]
    public abstract class OxAbstractPlugInProcessing : AbstractAppDomainComponent<IOxPlugIn, IOxPlugInProcessor>, IOxPlugInProcessor, IOxEventPlugIn
    {
        [field: NonSerialized]
        public event EventHandler OnInitialization;
        [field: NonSerialized]
        public event EventHandler OnFinalisation;

        private void DoEvent(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected abstract void DoFinalizationProcessing(IOxIdentityAppDomain identity);

        protected abstract void DoInitializationProcessing(IOxIdentityAppDomain identity);

        protected sealed override void DoInitialization(IOxIdentityAppDomain identity)
        {
            DoInitializationProcessing(identity);
            DoEvent(OnInitialization);
        }

        protected sealed override void DoFinalization(IOxIdentityAppDomain identity)
        {
            DoFinalizationProcessing(identity);
            DoEvent(OnFinalisation);
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        protected OxAbstractPlugInProcessing()
        {
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        protected OxAbstractPlugInProcessing(IOxPlugIn uid)
            : base(uid)
        {
        }

        protected sealed override int DoGetHashCode()
        {
            return Id.GetHashCode();
        }

        protected sealed override string DoToString()
        {
            return Id.ToString();
        }

        protected sealed override bool DoEquals(IOxPlugIn other)
        {
            return Id.Equals(other);
        }

        protected sealed override int DoCompareTo(IOxPlugIn other)
        {
            return Id.CompareTo(other);
        }

        public abstract System.ComponentModel.IComponent Target { get; }

        public abstract IResult Processing(IOxPlugInActionInfo action);
    }
}
