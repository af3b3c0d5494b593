using System.Security.Permissions;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Interfaces {
    /// <summary>
    /// Propriétée d'une classe permettant de vérifier la corrélation entre la classe et l'instance associée.
    /// </summary>
    internal interface IITCLockInstance : IITCSyncClasse {
        /// <summary>
        /// Indique si l'instance est lockée ou non.
        /// </summary>
        bool IsLock { get; }
        /// <summary>
        /// Lock l'instance `instance` avec le Parent `owner`
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="instance"></param>
        void Lock(IITCDisposable owner, IITCObject instance);
        /// <summary>
        /// UnLock l'instance `instance` avec le Parent `owner`
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="instance"></param>
        void UnLock(IITCDisposable owner, IITCObject instance);
    }
}
