using System;
using System.Security.Permissions;
using System.Threading;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys {
    /// <summary>
    /// Classe de base du verrouillage d'une instance asservie à son propriétaire.
    /// </summary>
    [Serializable]
    public abstract class ITCAbstractLockInstance : ITCObject, IITCLockInstance, IITCSyncClasse {
        /// <summary>
        /// Lock state and the sync object are not serialized, so a deserialized instance starts
        /// unlocked.
        /// </summary>
        [NonSerialized]
        private object syncRoot;
        [NonSerialized]
        private IITCObject instance;
        private readonly IITCDisposable owner;

        /// <summary>
        /// Détache la classe de son propriétaire.
        /// </summary>
        /// <exception cref="LockInstanceException">Si l'instance est encore verrouillée.</exception>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose() {
            try {
                // The handler is detached before the lock check, so a throw here still leaves no
                // dangling subscription.
                owner.Disposed -= owner_Disposed;
                if (IsLock) {
                    // Disposing while locked still runs the base dispose and then throws.
                    throw new LockInstanceException("Instance is locked, owner disposed : " + owner.GetType().FullName);
                }
            } finally {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Implantation de la classe de verrouillage par dépendance.
        /// </summary>
        /// <param name="owner">Propriétaire de la classe</param>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected ITCAbstractLockInstance(IITCDisposable owner) {
            this.owner = owner;
            // owner must not be null, and subscribing ties this object to the owner's lifetime.
            this.owner.Disposed += owner_Disposed;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void owner_Disposed(object sender, EventArgs e) {
            if (IsLock) {
                // Throwing inside the owner's Disposed event stops the owner's disposal while an
                // instance is still locked.
                throw new LockInstanceException("Instance is locked, owner disposed : " + owner.GetType().FullName);
            }
        }

        /// <summary>
        /// Indique si l'instance est verrouillée ou non.
        /// </summary>
        public bool IsLock {
            get {
                return instance != null;
            }
        }

        /// <summary>
        /// Verrouille l'instance `instance` avec le Parent `owner`
        /// </summary>
        /// <param name="owner">Propriétaire</param>
        /// <param name="instance">Instance à verrouiller</param>
        /// <exception cref="LockInstanceException">Si l'instance est déjà verrouillée.</exception>
        /// <exception cref="ITCArgNullException">instance</exception>
        /// <exception cref="SecurityLockInstanceException">Si `owner` n'est pas le propriétaire.</exception>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public virtual void Lock(IITCDisposable owner, IITCObject instance) {
            if (IsLock) {
                // Checked before the null test, so a second lock passing a null instance throws
                // NullReferenceException.
                throw new LockInstanceException("Is Already locked : " + instance.GetType().FullName);
            }
            if (instance == null) {
                throw new ITCArgNullException("instance");
            }
            // Reference equality: only the owner given at construction may lock or unlock.
            if (this.owner != owner) {
                throw new SecurityLockInstanceException("This instance does not belong to this parent " + instance.GetType().FullName);
            }
            this.instance = instance;
        }

        /// <summary>
        /// Déverrouille l'instance `instance` avec le Parent `owner`
        /// </summary>
        /// <param name="owner">Propriétaire</param>
        /// <param name="instance">Instance à déverrouiller</param>
        /// <exception cref="LockInstanceException">Si l'instance n'est pas verrouillée.</exception>
        /// <exception cref="ITCArgNullException">instance</exception>
        /// <exception cref="SecurityLockInstanceException">Si `owner` n'est pas le propriétaire.</exception>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public virtual void UnLock(IITCDisposable owner, IITCObject instance) {
            if (!IsLock) {
                // Same ordering as Lock: unlocking with a null instance while unlocked throws
                // NullReferenceException.
                throw new LockInstanceException("Is not locked : " + instance.GetType().FullName);
            }
            if (instance == null) {
                throw new ITCArgNullException("instance");
            }
            if (this.owner != owner) {
                throw new SecurityLockInstanceException("This instance does not belong to this parent " + instance.GetType().FullName);
            }
            // The instance argument is not compared with the locked one; the owner alone can
            // release any lock.
            this.instance = null;
        }

        /// <summary>
        /// Retourne un objet utilisé pour le verrouillage de la classe.
        /// </summary>
        public object SyncRoot {
            get {
                if (syncRoot == null)
                    Interlocked.CompareExchange(ref syncRoot, new object(), null);
                return syncRoot;
            }
        }

        /// <summary>
        /// Retourne un booléen défini si la classe est appelée dans un context de thread-safe.
        /// </summary>
        public virtual bool IsSynchronized {
            get {
                return false;
            }
        }
    }
}
