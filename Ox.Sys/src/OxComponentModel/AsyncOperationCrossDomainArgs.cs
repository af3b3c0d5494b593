/*
 * Same binding as AsyncOperationArgs but for IITCMarshalByRefObject arguments, which therefore
 * also satisfy the base class's IITCObject constraint; the inherited DoEvent later calls the
 * handler with (sender, args).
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
    public sealed class AsyncOperationCrossDomainArgs : _AsyncOperationArgs<IITCMarshalByRefObject>
	{
		#region Constructeur / Destructeur

        /// <summary>
        /// Adds no logic: the base keeps the three values until DoEvent runs, and disposing the
        /// instance releases args.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public AsyncOperationCrossDomainArgs(object sender, Delegate handler, IITCMarshalByRefObject args)
            : base(sender, handler, args)
		{

		}
        #endregion
	}
}
