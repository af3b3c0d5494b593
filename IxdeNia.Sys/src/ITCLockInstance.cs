using System;
using System.Security.Permissions;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys {
    /// <summary>
    /// Classe d'asservissement au propriétaire.
    /// </summary>
    [Serializable]
    public sealed class ITCLockInstance : ITCAbstractLockInstance {
        /// <summary>
        /// Implantation de la classe de verrouillage par dépendance.
        /// </summary>
        /// <param name="owner"></param>
        public ITCLockInstance(IITCDisposable owner)
            : base(owner) {
        }
    }
}
