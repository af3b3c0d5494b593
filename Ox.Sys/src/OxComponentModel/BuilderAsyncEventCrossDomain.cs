using System;
using System.Security.Permissions;

using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxComponentModel
{
	/// <summary>
	/// Classe générique implementant l'événement IITCObject CrossDomain.
    /// </summary>
    [Serializable]
    public sealed class BuilderAsyncEventCrossDomain<TArgs> : _AsyncEventCrossDomain  where TArgs : IITCMarshalByRefObject
	{

		#region Private Fields
		/// <summary>
		/// Fixed at construction; drives the IsAsyncOperation override for raises without an
		/// explicit flag.
		/// </summary>
		private readonly bool _IsAsyncOperation;

        /// <summary>
        /// Sender pour les delegate.
        /// </summary>
        private readonly object sender;
		#endregion
        
		#region Public & Protected


		/// <summary>
		/// Permet de déclencher l'événement de manière conditionnel par rapport
		/// à la class qui l'a appelle. 
		/// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public bool IsDefined(object key)
		{
			// Lets the owner skip building cross-domain arguments when nothing listens on the key.
			return Contains(key);
        }

        /// <summary>
        /// Enregistre un événement pour un évenement particulier.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void Add(object key, Delegate handler)
        {
            // The handler signature is not checked here; a mismatch with TArgs fails only at raise
            // time.
            AddEvent(key, handler);
        }

        /// <summary>
        /// Décharge un événement d'un événement particulier.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void Remove(object key, Delegate handler)
        {
            RemoveEvent(key, handler);
        }


		/// <summary>
		/// Déclenche l'événement.
		/// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void Event(object key, ref TArgs args, bool asyncOperation)
        {
			// The explicit flag overrides the instance setting for this raise; nothing is
			// returned, so a result cannot come back from the handler.
			DoEvent(sender, key, ref args, asyncOperation);
		}
		#endregion

		#region Constructeur / Destructeur
        /// <summary>
        /// The sender is captured once and passed to every handler this builder raises.
        /// </summary>
        public BuilderAsyncEventCrossDomain(object sender, bool isAsyncOperation)
        {
            this.sender = sender;
			_IsAsyncOperation = isAsyncOperation;
		}
		#endregion

		#region Méthode Abstract
		/// <summary>
		/// Permet de déclencher l'événement de manière asynchrone ou synchrone.
		/// </summary>
        public override bool IsAsyncOperation
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			get
			{
				// Set only in the constructor and constant afterwards.
				return _IsAsyncOperation;
			}
		}
		#endregion
    }
}
