/*
 * Binds a sender, a handler delegate and an IITCObject argument into one pending event call; all
 * behaviour comes from _AsyncOperationArgs, whose DoEvent later invokes the handler with (sender,
 * args).
 */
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
	/// Classe d'operations asynchrones pour des IITCObject.
	/// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    public sealed class AsyncOperationArgs : _AsyncOperationArgs<IITCObject>
	{
		#region Constructeur / Destructeur


        /// <summary>
        /// The handler must take two parameters compatible with sender and args, because
        /// DynamicInvoke only checks them at call time.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public AsyncOperationArgs(object sender, Delegate handler, IITCObject args)
            : base(sender, handler, args)
		{

		}
		#endregion
	}
}
