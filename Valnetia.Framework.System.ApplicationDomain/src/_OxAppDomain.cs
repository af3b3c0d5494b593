using System;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.Remoting;

using Ox.Sys.MessagingSystems ;

using Ox.Sys.OxComponentModel;

using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Represente un domaine d'application
    /// </summary>
    [Serializable]
    [DebuggerDisplay( "Id={Id}; IsBusy={IsBusy}; IsEntryAppDomain={IsEntryAppDomain};" )]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal abstract class _OxAppDomain: AbstractIdentifInstance<_IOxIdentityAppDomain, _IOxBaseAppDomain>, _IOxBaseAppDomain
    {
        /// <summary>
        /// Category names shared by the designer attributes below, so the property grid groups
        /// state, owner and info properties apart.
        /// </summary>
        public const string DesignCat_AppDomainState = "AppDomain State";
        public const string DesignCat_AppDomainOwner = "AppDomain Owner";
        public const string DesignCat_AppDomainInfos = "AppDomain Infos";

        /// <summary>
        /// Created in BeginInit through NewListener and stopped and released in ExpliciteDispose;
        /// it stays null until BeginInit runs.
        /// </summary>
        private _OxMessageListener listener;

        private bool _IsInit;

        /// <summary>
        /// Called from BeginInit after the listener exists, so an override may use Listener.
        /// </summary>
        protected abstract void DoBeginInit();

        /// <summary>
        /// Called from EndInit before IsInit turns true, so IsInit still reads false inside an
        /// override.
        /// </summary>
        protected abstract void DoEndInit();

        /// <summary>
        /// Evenement EventAppDomProc 
        /// </summary>
        public event DefOxAppDomProc OxAppDomProc;

        protected abstract _OxMessageListener NewListener();

        protected internal _OxMessageListener Listener
        {
            get { return listener; }
        }

        /// <summary>
        /// Information serveur, contexte actif / innactif
        /// </summary>
        [Category(DesignCat_AppDomainState)]
        public abstract bool ServerStarted { get; }

        /// <summary>
        /// Raises OxAppDomProc only when there is a subscriber and the message is non-null. The
        /// message must be an _IOxAppDomainMessage, or the cast throws InvalidCastException.
        /// </summary>
        protected void DoEvent( IMessageListenerArgs args )
        {
            if( OxAppDomProc != null ) 
            {
                if( args.Messsage != null  )
                {
                    _IOxAppDomainMessage messageResult = (_IOxAppDomainMessage)args.Messsage;
                    // Checks the message against the registered messages before subscribers see
                    // it; the true argument is passed through unchanged.
                    OxRegisterMessages.IsRegistered( messageResult.Message, true );
                    OxAppDomProc( messageResult );
                }
            }
        }

        /// <summary>
        /// Detaches the guard handler before disposing the identity. Otherwise the identity's
        /// ExpliciteDisposed event would reach _Identity_UnauthorizedReleaseException and throw.
        /// </summary>
        protected override void DoExpliciteDispose( ref _IOxIdentityAppDomain id )
        {
            _Identity.ExpliciteDisposed -= _Identity_UnauthorizedReleaseException;
            id.Dispose();
            id = null;
        }

        /// <summary>
        /// Stops the listener only if it is running, then releases it. The finally block makes sure
        /// the base dispose runs even when stopping fails.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                if( listener != null )
                {
                    if( listener.IsStarted == true )
                        listener.Stop();
                }
                ClassUtils.FreeAndNull( ref listener );
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Object identity
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Category(DesignCat_AppDomainInfos)]
        public IOxIdentityAppDomain Identity
        {
            get { return base.Id; }
        }

        /// <summary>
        /// Object base serveur
        /// </summary>
        internal _OxAppDomain( Ox.Sys.OxComponentModel._IOxIdentityAppDomain identity )
            : base()
        {
            // Both constructors subscribe the guard to the identity, so disposing the identity
            // from anywhere but DoExpliciteDispose throws UnauthorizedReleaseException.
            SetId( identity );
            _Identity.ExpliciteDisposed += new EventHandler( _Identity_UnauthorizedReleaseException );
        }

        /// <summary>
        /// Object base serveur
        /// </summary>
        internal _OxAppDomain( AppDomain appDomain, AssemblyName entryAssembly, bool isPlugIn, Ox.Sys.OxComponentModel._IOxIdentityAppDomain ownerIdentity )
            : base()
        {
            // Builds a new identity from the domain, entry assembly, plug-in flag and owner
            // identity, then installs the same guard as the other constructor.
            SetId( OxAppDomainManager.NewIdentityAppDomain( appDomain,entryAssembly, isPlugIn, ownerIdentity ) );
            _Identity.ExpliciteDisposed += new EventHandler( _Identity_UnauthorizedReleaseException );
        }

        /// <summary>
        /// Guard handler: any dispose of the identity while this instance still holds it ends up
        /// here and throws.
        /// </summary>
        private void _Identity_UnauthorizedReleaseException( object sender, EventArgs e )
        {
            throw new UnauthorizedReleaseException( "Sender : " + sender.GetType().FullName + ", this : " + this.GetType().FullName );
        }

        /// <summary>
        /// HashCode object
        /// </summary>
        protected sealed override int DoGetHashCode()
        {
            // Hash, text, equality and ordering all come from the identity, so two instances with
            // equal identities behave as the same domain.
            return base.Id.GetHashCode();
        }

        /// <summary>
        /// Object string managed description
        /// </summary>
        protected sealed override string DoToString()
        {
            return base.Id.ToString();
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        protected sealed override bool DoEquals( _IOxIdentityAppDomain other )
        {
            return base.Id.Equals( other );
        }

        /// <summary>
        /// Allows to compare whether the current instance and a defined other 
        /// instance of the same type define the same instance or they are earliest 
        /// than the other or they are latest than the other.
        /// </summary>
        /// <param name="other">instance of same type to be compared.</param>
        /// <returns>
        /// 1 : if the current instance is "upper".
        /// 0 : if other instance define the same instance.
        /// -1: if the current instance is "lower".
        /// </returns>
        protected sealed override int DoCompareTo( _IOxIdentityAppDomain other )
        {
            return base.Id.CompareTo( other );
        }


        /// <summary>
        /// Order matters: the listener must exist before DoBeginInit runs.
        /// </summary>
        public void BeginInit()
        {
            listener = NewListener();
            DoBeginInit();
        }

        /// <summary>
        /// IsInit only turns true after DoEndInit returns without throwing.
        /// </summary>
        public void EndInit()
        {
            DoEndInit();
            _IsInit = true;
        }

        [Browsable(false)]
        public object SyncRoot
        {
            get { return _SyncRoot; }
        }

        [Browsable(false)]
        public bool IsSynchronized
        {
            // Always reports true; callers are expected to lock on SyncRoot.
            get { return true; }
        }

        [ Browsable(false) ]
        public _IOxIdentityAppDomain _Identity
        {
            get { return base.Id; }
        }

        public bool IsInit
        {
            get
            {
                return _IsInit;
            }
        }

        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [Category( DesignCat_AppDomainInfos )]
        public abstract IOxPlugInLoader PlugInLoader { get; }

        /// <summary>
        /// Returning null gives a remoting lease that never expires, so a proxy held by another
        /// domain never loses this object to a lease timeout.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        // we want the object to never timeout
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // return null so that the object lives forever
            return null;
        }

        /// <summary>
        /// Private lock object exposed through SyncRoot.
        /// </summary>
        private object _SyncRoot = new object();
    }
}
