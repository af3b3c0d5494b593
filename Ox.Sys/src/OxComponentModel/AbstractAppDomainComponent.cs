/*
 * Base for components that live inside an application domain and follow a one-way lifecycle.
 * Initialization binds the component to an identity and runs the subclass hook, every later step
 * must present that same identity, and Finalization runs the closing hook and then disposes the
 * base instance. CheckStep is the gate that each public step calls first; it reads the two private
 * flags and the stored identity, which only Initialization and Finalization write. Disposing an
 * initialized component that was never finalized raises a LoaderFinalizationException, but base
 * disposal still runs. Subclasses add steps by overriding CheckStep and calling the base version
 * before their own checks.
 */
using System;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Security.Permissions;
using System.Security;
using System.Runtime.Remoting.Lifetime;

using IxdeNia.Sys.ComposantModel;

using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// <b> Ox.Sys.OxComponentModel.AbstractAppDomainComponent</b><br />
    /// Abstract Application Domain ~ AppDomain Component
    /// </summary>
    [Serializable]
    public abstract class AbstractAppDomainComponent<Key, IT> : AbstractIdentifInstance<Key, IT>, IOxAppDomainComponent
        where IT : IOxAppDomainComponent, IITCIdInstance<Key, IT>
    {
        /// <summary>
        /// Null until Initialization assigns it; every identity check after that compares callers
        /// against this value.
        /// </summary>
        private IOxIdentityAppDomain identityContext;
        private object syncRoot = new object();
        private bool _IsInitialization = false;
        private bool _IsFinalization = false;
        /// <summary>
        /// Fresh for each object and separate from the Key identity, so two instances sharing a key
        /// still differ here.
        /// </summary>
        private Guid _InstanceId = Guid.NewGuid();
        /// <summary>
        /// Methode d'initialisation
        /// </summary>
        protected abstract void DoInitialization(IOxIdentityAppDomain identity);
        /// <summary>
        /// Methode de finalisation
        /// </summary>
        protected abstract void DoFinalization(IOxIdentityAppDomain identity);

        [Browsable(false)]
        public abstract bool IsSynchronized { get; }

        protected void CheckValueAndIdentityContext(IOxIdentityAppDomain identity, object value, string valueName)
        {
            // The identity is checked before the value, so a wrong identity is reported even when
            // the value is also missing.
            CheckIdentityContext(identity);

            if (value == null)
                throw new ModelException.OxArgumentNullException(valueName);
            // Only values whose runtime type is exactly string get the blank test: for valueName
            // "code" and value "  ", the message is "code not defined".
            if (value.GetType() == typeof(string))
                if (STRUtils.IsNullOrWhiteSpace(value.ToString()))
                    throw new ModelException.OxArgumentException(valueName + " not defined");
        }

        protected void CheckIdentityContext(IOxIdentityAppDomain identity)
        {
            CheckIdentityContext(identity, true);
        }

        /// <summary>
        /// A null identity always throws. When the flag is false, only that null test runs, which
        /// is what the Initialization step needs.
        /// </summary>
        internal void CheckIdentityContext(IOxIdentityAppDomain identity, bool identityContext)
        {
            if (identity == null)
                throw new ModelException.OxArgumentNullException("identity");

            if (identityContext)
            {
                if (!this.identityContext.Equals(identity))
                    throw new LoaderException(string.Format("{0}!={1}", this.identityContext, identity));
            }
        }

        internal virtual void CheckStep(OxLoaderStep step, IOxIdentityAppDomain identity)
        {
            // The identity match is skipped for Initialization because identityContext is still
            // null then, and calling Equals on it would fail. Every other step must present an
            // identity equal to the stored one.
            CheckIdentityContext(identity, (step != OxLoaderStep.Initialization) ? true : false);

            // Allowed sequence: Initialization once, then any Run and Stop, then Finalization
            // once; nothing is accepted after Finalization. Any step value not listed here throws
            // a technical exception.
            switch (step)
            {
                case OxLoaderStep.Initialization:
                    if (_IsInitialization)
                        throw new LoaderException(GetType().FullName + " : IsInitialization = true");
                    if (_IsFinalization)
                        throw new LoaderException(GetType().FullName + " : IsFinalizationOk = true");
                    break;
                case OxLoaderStep.Run:
                case OxLoaderStep.Stop:
                    if (!_IsInitialization)
                        throw new LoaderException(GetType().FullName + " : IsInitialization = false");
                    if (_IsFinalization)
                        throw new LoaderException(GetType().FullName + " : IsInitialization = true");
                    break;
                case OxLoaderStep.Finalization:
                    if (!_IsInitialization)
                        throw new LoaderException(GetType().FullName + " : IsInitialization = false");
                    if (_IsFinalization)
                        throw new LoaderException(GetType().FullName + " : IsFinalization = true");
                    break;
                default:
                    throw new ModelException.OxTechnicalException(step.ToString());
            }
        }

        #region Properties
        protected bool IsInitialization
        {
            get
            {
                return _IsInitialization;
            }
        }

        protected bool IsFinalization
        {
            get
            {
                return _IsFinalization;
            }
        }

        /// <summary>
        /// Context of identity
        /// </summary>
        /// <returns></returns>
        [Browsable(true)]
        [Category("Informations")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public IOxIdentityAppDomain IdentityContext
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get
            {
                return identityContext;
            }
        }
        #endregion

        #region Methods
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public virtual void Initialization(IOxIdentityAppDomain identity)
        {
            CheckStep(OxLoaderStep.Initialization, identity);

            // Stored before DoInitialization so that subclass code inside it can pass
            // CheckIdentityContext. The flag is set only afterwards: if DoInitialization throws,
            // the component stays uninitialized and Initialization may be called again, even with
            // another identity.
            identityContext = identity;

            DoInitialization(identity);
            _IsInitialization = true;

            // Runs once the flag is true, so an override can already call steps that require an
            // initialized component.
            DoAfterInitialization(identity);
        }

        protected virtual void DoAfterInitialization(IOxIdentityAppDomain identity)
        {
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public virtual void Finalization(IOxIdentityAppDomain identity)
        {
            CheckStep(OxLoaderStep.Finalization, identity);
            DoFinalization(identity);
            // Set before base.Dispose so that ExpliciteDispose sees a finalized component and does
            // not throw. A failing DoFinalization leaves the flag false and skips disposal.
            _IsFinalization = true;

            base.Dispose();
        }

        protected override void ExpliciteDispose()
        {
            // The finally block makes base cleanup run even when the missing-finalization
            // exception is thrown.
            try
            {
                if (_IsInitialization)
                {
                    if (!_IsFinalization)
                    {
                        throw new LoaderFinalizationException(this.GetType().FullName + ".Dispose() --> Finalization : " + this.identityContext);
                    }
                }

                LockInstance(false);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        #region Instance Locker
        protected void LockInstance(bool lockInstance)
        {
        }
        #endregion

        #region Default (for remoting)
        protected AbstractAppDomainComponent()
            : base()
        {
            LockInstance(true);
        }

        protected AbstractAppDomainComponent(Key uid)
            : base(uid)
        {
            LockInstance(true);
        }
        #endregion

        #region IOxSynchronized Members
        /// <summary>
        /// Retourne un object (synchronized)
        /// </summary>
        [Browsable(false)]
        public object SyncRoot
        {
            get { return syncRoot; }
        }
        #endregion


        #region InstanceId
        [Browsable(false)]
        public Guid InstanceId
        {
            get
            {
                return _InstanceId;
            }
        }
        #endregion
    }
}
