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
	/// Classe générique implementant l'événement IITCObject
    /// </summary>
    [Serializable]
    public sealed class BuilderAsyncEvent<TArgs> : _AsyncEvent where TArgs : IITCObject
	{

		#region Private Fields
		/// <summary>
		/// Fixed at construction; it drives the IsAsyncOperation override used by the raise
		/// overload without an explicit flag.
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
			// Lets the owning class skip building arguments when nothing listens on the key.
			return Contains(key);
        }

        /// <summary>
        /// Enregistre un événement pour un évenement particulier.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void Add(object key, Delegate handler)
        {
            // The delegate type is not checked against TArgs here; a mismatch fails only when the
            // event is raised.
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
        public object Event(object key, ref TArgs args, bool asyncOperation)
        {
			// The explicit asyncOperation flag overrides the instance setting for this one raise;
			// the stored sender is always passed to the handlers.
			return DoEvent<TArgs>(sender, key, ref args, asyncOperation);
		}
		#endregion

		#region Constructeur / Destructeur
        /// <summary>
        /// The sender is captured once and handed to every handler raised by this builder.
        /// </summary>
        public BuilderAsyncEvent(object sender, bool isAsyncOperation)
        {
			_IsAsyncOperation = isAsyncOperation;
            this.sender = sender;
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
				// Set only in the constructor, so it never changes over the builder's life.
				return _IsAsyncOperation;
			}
		}


		#endregion
	}
}
