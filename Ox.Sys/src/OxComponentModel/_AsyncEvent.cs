/*
 * Stores event handlers in an EventHandlerList keyed by arbitrary objects. Subclasses register and
 * remove delegates through AddEvent and RemoveEvent, test for a key with Contains, and raise
 * through the three-argument DoEvent, which supplies IsAsyncOperation as the sync-or-async choice
 * to the overload taking that flag. Disposal releases the list, and IsCrossAppDomain reports
 * false, the opposite of _AsyncEventCrossDomain.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;

using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices.Helpers;


namespace Ox.Sys.OxComponentModel
{
	/// <summary>
	/// Classe qui gère les événéments en IITCObject.
	/// </summary>
    [Serializable]
	public abstract partial class _AsyncEvent : OxObject , IOxEventHandler
	{
		#region Private Fields

        /// <summary>
        /// Created in the constructor; EventHandlerList matches keys by reference, so every caller
        /// of one event must pass the same key object.
        /// </summary>
        private EventHandlerList handlers;


		#endregion

		#region Virtual Methods


		/// <summary>
		/// Methode devant implementé les classes devant supporté les evenements IITCObject .
		/// </summary>
		/// <returns>vrai s'il l'opération doit se faire de manière asynchronante.</returns>
        public abstract bool IsAsyncOperation { get; }

		#endregion

		#region Public & Protected Methods
		/// <summary>
		/// Methode que doit supporter les signatures d'événements nécessitant des IITCObject.
		/// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose()
		{
			// Any failure while releasing the handler list is swallowed so that the base disposal
			// in finally still runs.
			try
			{
                ClassUtils.FreeAndNull(ref handlers);
			}
			catch
			{

			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void DoAsyncEvent(object args)
		{
			// The finally releases the operation arguments even when the handler throws.
			try
			{
                ((_IOxAsyncOperationArgs)args).DoEvent();
			}
			finally
			{
                ClassUtils.FreeAndNull(ref args);
			}
		}


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected bool Contains(object key)
        {
			// The indexer gives null for a key never added and also after its last handler was
			// removed, so both cases return false.
			return handlers[key] != null;
		}


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void AddEvent(object key, Delegate handler)
        {
			// A second handler under an existing key is combined with the first, so both run when
			// that key is raised.
			handlers.AddHandler(key, handler);
		}


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void RemoveEvent(object key, Delegate handler)
        {
			handlers.RemoveHandler(key, handler);
		}

		/// <summary>
        /// Implementation du methode d'evenement.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected object DoEvent<TArgs>(object sender, object key, ref TArgs args) where TArgs : IITCObject
        {
            // The subclass's IsAsyncOperation decides whether the call is synchronous or
            // asynchronous; the result is handed straight back to the caller.
            return DoEvent(sender, key, ref args, IsAsyncOperation);
		}

		#endregion

		#region Constructeur / Destructeur
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected _AsyncEvent()
		{
			// Built here so Add, Remove and Contains work straight after construction.
			handlers = new EventHandlerList();
		}
		#endregion
		#region IOxEventHandler Membres

        public bool IsCrossAppDomain
        {
            // Always false, letting code holding an IOxEventHandler tell this in-domain variant
            // apart from the cross-domain one.
            get{ return false;}
        }

        #endregion
	}
}
