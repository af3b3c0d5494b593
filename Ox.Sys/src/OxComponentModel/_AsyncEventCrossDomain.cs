/*
 * Does the same keyed handler storage as _AsyncEvent but derives from ITCMarshalByRefObject and
 * constrains arguments to IITCMarshalByRefObject. Subclasses add, remove and test handlers through
 * the protected helpers, then raise through DoEvent, which forwards IsAsyncOperation as the
 * sync-or-async flag and returns nothing. Disposal releases the handler list, and IsCrossAppDomain
 * reports true.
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
    public abstract partial class _AsyncEventCrossDomain : ITCMarshalByRefObject , IOxEventHandler
	{
		#region Private Fields

        /// <summary>
        /// EventHandlerList compares keys by reference identity, so a key must be the same object
        /// instance when adding, removing and raising.
        /// </summary>
        private EventHandlerList handlers;

		#endregion

		#region Virtual Methods

		/// <summary>
		/// Methode devant implementé les classes devant supporté les evenements OxObjectMethodHandler asynchrones .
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
			// Errors while releasing the list are ignored on purpose, so base.ExpliciteDispose in
			// finally is always reached.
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

        /// <summary>
        /// Runs one queued operation through its DoEvent and releases the argument object in
        /// finally, whether or not the handler throws.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void DoAsyncEvent(object args)
		{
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
			// False both for an unknown key and for a key whose handlers were all removed, since
			// removal of the last delegate leaves null.
			return handlers[key] != null;
		}


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void AddEvent(object key, Delegate handler)
        {
			// Repeated adds under one key chain the delegates; adding the same delegate twice
			// makes it run twice.
			handlers.AddHandler(key, handler);
		}


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void RemoveEvent(object key, Delegate handler)
        {
			// Removing a delegate that was never added, or using an unknown key, leaves the list
			// unchanged.
			handlers.RemoveHandler(key, handler);
		}

		/// <summary>
        /// Implementation du methode d'evenement.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void DoEvent<TArgs>(object sender, object key, ref TArgs args) 
            where TArgs : IITCMarshalByRefObject
        {
            // Unlike _AsyncEvent, no result is returned; the subclass's IsAsyncOperation chooses
            // how the call is made.
            DoEvent(sender, key, ref args, IsAsyncOperation);
		}

		#endregion

		#region Constructeur / Destructeur
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected _AsyncEventCrossDomain()
		{
			// Created here so the handler helpers can be used immediately after construction.
			handlers = new EventHandlerList();
		}
		#endregion

        #region IOxEventHandler Membres

        public bool IsCrossAppDomain
        {
            // Always true, which marks this class as the cross-AppDomain form of IOxEventHandler.
            get { return true; }
        }

        #endregion
    }
}
