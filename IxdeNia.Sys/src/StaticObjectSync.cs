using System.Threading;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys {
    /// <summary>
    /// Classe de synchronisation pour fonction statique.
    /// </summary>
    public sealed class StaticObjectSync : ITCObject, IITCSyncClasse {
        private object internalStaticObjectSync;

        /// <summary>
        /// Private, so instances can be created only through NewSyncObject.
        /// </summary>
        private StaticObjectSync() {}

        /// <summary>
        /// Retourne un objet utilisé pour le verrouillage de la classe.
        /// </summary>
        public object SyncRoot {

            get {
                // Same lazy creation as ITCTag: CompareExchange keeps only the first object
                // published.
                if (internalStaticObjectSync == null)
                    Interlocked.CompareExchange(ref internalStaticObjectSync, new object(), null);
                return internalStaticObjectSync;
            }
        }

        /// <summary>
        /// Retourne un booléen défini si la classe est appelée dans un context de thread-safe, c'est à dire que les instances statiques sont accessibles
        /// pour un intérêt multithread. 
        /// </summary>
        public bool IsSynchronized {
            get { 
                // Always reports true, whatever the caller's locking.
                return true; 
            }
        }

        /// <summary>
        /// Créé une nouvelle définition du <see cref="IITCSyncClasse"/>.
        /// </summary>
        /// <returns></returns>
        public static  IITCSyncClasse NewSyncObject() {
            return new StaticObjectSync();
        }
        
    }
}
