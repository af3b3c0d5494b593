/*
 * Lets a subclass push its own SynchronizationContext into AsyncOperationManager, which the
 * ComponentModel AsyncOperationManager exposes for the current thread. AllowInstallation decides
 * the behaviour: when false, the manager never changes the context and simply reports the current
 * one; when true, Install sets the stored context, Uninstall clears it, and CreateOperation
 * installs on demand if AutoInstall is on before delegating to
 * AsyncOperationManager.CreateOperation. Uninstall is also triggered by AppDomain unload and by
 * explicit dispose, and the _Uninstall flag makes it run once.
 */
using System;
using System.Threading;
using System.ComponentModel;
using Ox.Sys.ModelException;
using System.Security.Permissions;
using System.Security;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Manager that never installs: the base constructor accepts its null context, IsInstalled is
    /// always true and SynchronizationContext reports whatever AsyncOperationManager currently
    /// holds.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    sealed class DefaultAsyncOperationManager : OxAsyncOperationManager
    {

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public DefaultAsyncOperationManager()
            : base(null)
        {
            // Has no effect because AllowInstallation is false, so AutoInstall stays false.
            AutoInstall = false;
        }

        protected override bool AllowInstallation
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get {
                return false;
            }
        }
    }
     
    public abstract class OxAsyncOperationManager : OxObject, IOxAsyncOperationManager
    {

        private bool _AutoInstall;
        private SynchronizationContext synchronizationContext;

        private bool _Uninstall;

        #region .Ctor #############################################################
        /// <summary>
        /// Initializes a new instance of the <see cref="OxAsyncOperationManager"/> class.
        /// </summary>
        /// <param name="synchronizationContext">The synchronization context.</param>
        protected OxAsyncOperationManager(SynchronizationContext synchronizationContext)
        {

            // AllowInstallation is called virtually from this base constructor, before any derived
            // constructor body runs, so overrides must not depend on derived instance fields.
            if (AllowInstallation && synchronizationContext == null)
            {
                throw new OxArgumentNullException("synchronizationContext");
            }
            this.synchronizationContext = synchronizationContext;


            //Inisialisation du système
            AppDomain.CurrentDomain.DomainUnload += new EventHandler(CurrentDomain_DomainUnload);


        }
        #endregion


        /// <summary>
        /// Subscribed to DomainUnload in the constructor, so unloading the domain clears an
        /// installed context through Uninstall.
        /// </summary>
        void CurrentDomain_DomainUnload(object sender, EventArgs e)
        {
            Uninstall();
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose()
        {
            try
            {
                // Unsubscribing first keeps a later domain unload from calling Uninstall on this
                // disposed instance.
                AppDomain.CurrentDomain.DomainUnload -= new EventHandler(CurrentDomain_DomainUnload);
                Uninstall();
                ClassUtils.FreeAndNull(ref synchronizationContext);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #region Member ###########################################################################
        /// <summary>
        /// Gets a value indicating whether this instance is installed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is installed; otherwise, <c>false</c>.
        /// </value>
        public bool IsInstalled
        {
            get
            {
                // Only the types are compared, so another context instance of the same type counts
                // as installed; with AllowInstallation false the result is always true.
                return (!AllowInstallation)
                    || (!ReferenceEquals(null, AsyncOperationManager.SynchronizationContext)
                        && AsyncOperationManager.SynchronizationContext.GetType() == this.SynchronizationContext.GetType());
                
            }
        }




        /// <summary>
        /// Gets the synchronization context.
        /// </summary>
        /// <value>The synchronization context.</value>
        public SynchronizationContext SynchronizationContext
        {
            get
            {
                // When installation is not allowed, this reads the live current context rather
                // than the null passed to the constructor.
                return AllowInstallation ? synchronizationContext : AsyncOperationManager.SynchronizationContext;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [auto install].
        /// </summary>
        /// <value><c>true</c> if [auto install]; otherwise, <c>false</c>.</value>
        public bool AutoInstall
        {
            get { return _AutoInstall; }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            protected set
            {
                
                // The value is dropped when installation is not allowed or after Uninstall, which
                // also forces it to false; Install clears _Uninstall but does not restore
                // AutoInstall.
                if(AllowInstallation && !_Uninstall) _AutoInstall = value;
            }
        }


        protected abstract bool AllowInstallation { get; }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void Install()
        {
            
            // Skipped when a context of the same type is already current, so repeated
            // CreateOperation calls do not reset it.
            if (!IsInstalled)
            {
                _Uninstall = false;
                // The context change runs under an asserted unrestricted permission set, reverted
                // in the finally block.
                new PermissionSet(PermissionState.Unrestricted).Assert();
                try
                {

                    AsyncOperationManager.SynchronizationContext = null;
                    AsyncOperationManager.SynchronizationContext = synchronizationContext;

                }
                finally
                {
                   
                    CodeAccessPermission.RevertAssert();
                }
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags= ReflectionPermissionFlag.MemberAccess)]
        public void Uninstall()
        {
            // The lock is the OxAsyncOperationManager type object, shared by every instance, so
            // uninstalls of all managers are serialised.
            Type t = typeof(OxAsyncOperationManager);
            Monitor.Enter(t);
            try
            {
                // Second and later calls return at once, which lets both DomainUnload and
                // ExpliciteDispose call this safely.
                if (_Uninstall) return;
                _Uninstall = true;
                if (IsInstalled)
                {
                    try
                    {
                        new PermissionSet(PermissionState.Unrestricted).Assert();
                        // The current context is cleared only when it matches this manager's
                        // context type, so a different context installed by other code is left in
                        // place.
                        AsyncOperationManager.SynchronizationContext = null;
                    }
                    finally
                    {
                        CodeAccessPermission.RevertAssert();
                    }
                    
                }
                _AutoInstall = false;
            }
            finally
            {
                Monitor.Exit(t);
            }
        }

        #endregion



        #region IOxAsyncOperationManager Membres

        /// <summary>
        /// The returned AsyncOperation captures whatever context AsyncOperationManager holds after
        /// the install step.
        /// </summary>
        public AsyncOperation CreateOperation(object userSuppliedState)
        {
            if (AutoInstall)
            {
                Install();
            }
            else if (IsInstalled && _Uninstall)
            {
                Uninstall();
            }
            return AsyncOperationManager.CreateOperation(userSuppliedState);
        }

        #endregion
    }
}
