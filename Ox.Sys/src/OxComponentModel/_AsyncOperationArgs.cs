using System;
using System.Security.Permissions;

using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices.Helpers;


namespace Ox.Sys.OxComponentModel
{
	/// <summary>
	/// Classe de base des constructeur des arguments d'operaitons asynchrones.
	/// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	public abstract class _AsyncOperationArgs<Args> : OxObject, _IOxAsyncOperationArgs
		where Args : IITCObject
	{
		#region Private Fields

		/// <summary>
		/// délégué abstrait des événements asynchrones.
		/// </summary>
		private Delegate handler;

		/// <summary>
		/// Arguments abstraits desdit événements.
		/// </summary>
		private Args args;

        /// <summary>
        /// Sender associé à l'event.
        /// </summary>
        private object _Sender;


		#endregion

		#region Public & Protected Methods

		/// <summary>
		/// Méthode que doit supporter les instances appellant cet événement.
		/// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose()
		{
            // Args are released first; the finally still runs the base disposal if that release
            // throws, so the base chain is never skipped.
            try
            {
                ClassUtils.FreeAndNull(ref args);
            }
            finally
            {
                base.ExpliciteDispose();
            }
		}


		/// <summary>
		/// Ici l'on effectue une opération assynchrone.
		/// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void DoEvent()
        {
            // Invoked late-bound through DynamicInvoke, so a handler whose signature does not take
            // (sender, args) fails only here, at raise time, wrapped in a
            // TargetInvocationException if the handler itself throws.
            handler.DynamicInvoke(_Sender, args);
        }


		#endregion

		#region Constructeur / Destructeur
        /// <summary>
        /// Sender, handler and args are only stored; a null handler is not rejected here and
        /// surfaces later in DoEvent.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public _AsyncOperationArgs(object sender, Delegate handler, Args args)
		{
            _Sender = sender;
			this.handler = handler;
			this.args = args;
		}
		#endregion
    }
}
