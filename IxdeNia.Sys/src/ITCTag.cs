using System.Threading;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// Permet d'intégrer un tag dans une classe sur le scénario d'une multiple utilisation.
    /// </summary>
    public class ITCTag : ITCObject, IITCTag, IITCSyncClasse {
        /// <summary>
        /// Created lazily and only once; CompareExchange keeps the first instance if two threads
        /// race.
        /// </summary>
        private object internalStaticObjectSync;

        /// <summary>
        /// Retourne la classe associé de façon syncrhonisée Thread Safe.
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static ITCTag Synchronized(ITCTag tag) {
            // The returned wrapper takes ownership of the tag and disposes it when it is disposed
            // itself.
            return new SyncITCTag(tag);
        }

        private object tag;
        private object instanceLock;
        private ReleaseBehaviorTag _ReleaseBehavior = ReleaseBehaviorTag.All;

        /// <summary>
        /// Libère le tag associée.
        /// </summary>
        protected override void ExpliciteDispose() {
            try {
                // The tag is freed only when the release behavior includes DisposeTag; otherwise
                // it is left to whoever owns it.
                if ((_ReleaseBehavior & ReleaseBehaviorTag.DisposeTag) == ReleaseBehaviorTag.DisposeTag) { 
                    ClassUtils.FreeAndNull(ref tag);
                }
                // Clearing the lock lets a later SetTag claim the tag with any lock object.
                this.instanceLock = null;
            } finally {
                // The base dispose runs even if freeing the tag throws.
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Défini l'implémentation <see cref="ITCTag"/> avec le comportement par défaut.
        /// <see cref="ReleaseBehaviorTag.All"/>
        /// </summary>
        public ITCTag()
            : base() {
            this._ReleaseBehavior = ReleaseBehaviorTag.All;
        }

        /// <summary>
        /// Défini l'implémentation <see cref="ITCTag"/> avec `<paramref name="releaseBehavior"/>`
        /// </summary>
        /// <param name="releaseBehavior"></param>
        public ITCTag(ReleaseBehaviorTag releaseBehavior)
            : base() {
            this._ReleaseBehavior = releaseBehavior;
        }

        /// <summary>
        /// Défini l'implémentation <see cref="ITCTag"/> avec `<paramref name="releaseBehavior"/>`
        /// </summary>
        /// <param name="releaseBehavior">Définit le comportement</param>
        /// <param name="instanceLock">Définit l'instance du verrou</param>
        /// <param name="tag">Définit le tag associé</param>
        /// <exception cref="ITCArgNullException"></exception>
        public ITCTag(ReleaseBehaviorTag releaseBehavior, object instanceLock, object tag)
            : this(releaseBehavior) {
            // An explicit lock must not be null; the lock-free constructors leave it unset until
            // the first SetTag.
            if (instanceLock == null) {
                throw new ITCArgNullException("instanceLock");
            }
            this.instanceLock = instanceLock;
            this.tag = tag;
        }

        /// <summary>
        /// Défini l'implémentation <see cref="ITCTag"/> avec comportement par défaut.
        /// </summary>
        /// <param name="instanceLock">Définit l'instance du verrou</param>
        /// <param name="tag">Définit le tag associé</param>
        public ITCTag(object instanceLock, object tag)
            : this(ReleaseBehaviorTag.All, instanceLock, tag) {
        }

        /// <summary>
        /// Défini l'implémentation <see cref="ITCTag"/> avec comportement par défaut.
        /// </summary>
        /// <param name="instanceLock">Définit l'instance du verrou</param>
        /// <param name="tag">Définit le tag associé à null</param>
        public ITCTag(object instanceLock)
            : this(ReleaseBehaviorTag.All, instanceLock, null) {
        }

        /// <summary>
        /// Retourne le mode de comportement.
        /// </summary>
        public virtual ReleaseBehaviorTag ReleaseBehavior {
            get { return _ReleaseBehavior; }
        }

        /// <summary>
        /// Propriétée interne de gestion des tags, non destiné à l'exploitation.
        /// </summary>
        protected internal virtual object _Tag {
            set {
                // The old tag is freed only when it is replaced by a different object, and only
                // when DisposeTagReplace is set; setting the same object again never frees it.
                if (this.tag != value && (_ReleaseBehavior & ReleaseBehaviorTag.DisposeTagReplace) == ReleaseBehaviorTag.DisposeTagReplace) {
                    ClassUtils.FreeAndNull(ref tag);
                }
                this.tag = value;
            }
        }


        /// <summary>
        /// Modifie le tag si cette action est possible à l'aide de `<paramref name="instanceLock"/>`.
        /// Si c'est le cas Equals à <see cref="Tag"/>.
        /// </summary>
        /// <param name="instanceLock">Verrou</param>
        /// <param name="tag">Tag</param>
        /// <exception cref="ITCArgNullException">instanceLock</exception>
        /// <exception cref="TagLockException">instanceLock</exception>
        public virtual void SetTag(object instanceLock, object tag) {
            // The first caller to supply a lock owns the tag, and every later caller must pass
            // that same object.
            if (this.instanceLock == null) {
                if (instanceLock == null) {
                    throw new ITCArgNullException("instanceLock");
                }
                this.instanceLock = instanceLock;
            }
            // Reference comparison, so an equal but distinct lock object is rejected.
            if (this.instanceLock == instanceLock) {
                _Tag = tag;
                return;
            }
            // Throws NullReferenceException instead of TagLockException when a null lock is passed
            // to a tag that is already owned.
            throw new TagLockException("Tag is Locked for : " + instanceLock.GetType().FullName);
        }

        /// <summary>
        /// Retourne le tag si le verrou à été initialisé par <see cref="SetTag"/>
        /// </summary>
        public virtual object Tag {
            get {
                return tag;
            }
        }


        /// <summary>
        /// Retourne un objet utilisé pour le verrouillage de la classe.
        /// </summary>
        public virtual object SyncRoot {
            get {
                if (internalStaticObjectSync == null)
                    Interlocked.CompareExchange(ref internalStaticObjectSync, new object(), null);
                return internalStaticObjectSync;
            }
        }

        /// <summary>
        /// Retourne un booléen défini si la classe est appelée dans un context de thread-safe, c'est à dire que les instances statiques sont accessibles
        /// pour un intérêt multithread. 
        /// </summary>
        public virtual bool IsSynchronized {
            get {
                // The plain class takes no locks; Synchronized gives a thread-safe view.
                return false;
            }
        }


        /// <summary>
        /// Every mutation goes through the wrapped tag's SyncRoot, so all wrappers around one tag
        /// share the same lock.
        /// </summary>
        private sealed class SyncITCTag : ITCTag {
            private ITCTag _tag;

            protected override void ExpliciteDispose() {
                try {

                    ClassUtils.FreeAndNull(ref _tag);

                } finally {
                    base.ExpliciteDispose();
                }
            }
            /// <summary>
            /// The chained default constructor gives the wrapper its own unused tag state; the
            /// stored _tag holds the real data.
            /// </summary>
            public SyncITCTag(ITCTag tag) {
                this._tag = tag;
            }

            protected internal override object _Tag {
                set {
                    // The sync object is taken once, so the same object is entered and exited.
                    object sync = _tag.SyncRoot;
                    System.Threading.Monitor.Enter(sync);
                    try {

                        _tag._Tag = value;

                    } finally {
                        System.Threading.Monitor.Exit(sync);
                    }
                }
            }
            public override bool IsSynchronized {
                get {
                    return true;
                }
            }

            public override ReleaseBehaviorTag ReleaseBehavior {

                get {
                    return _tag.ReleaseBehavior;

                }
            }
            public override void SetTag(object instanceLock, object tag) {
                object sync = _tag.SyncRoot;
                System.Threading.Monitor.Enter(sync);
                try {
                    _tag.SetTag(instanceLock, tag);
                } finally {
                    System.Threading.Monitor.Exit(sync);
                }
            }
            public override object SyncRoot {

                get {
                    return _tag.SyncRoot;
                }
            }
            public override object Tag {

                get {
                    // Read without taking the lock.
                    return _tag.Tag;
                }
            }
        }
    }
}
