using System;
using System.Security.Permissions;
using System.Threading;

using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel
{
    public abstract partial class _AsyncEvent
    {
        /// <summary>
        /// Raises the handlers registered under the key. Synchronously it returns what the
        /// handlers return; asynchronously the handlers run on a pool thread, which takes over
        /// args (args is set to its default here and freed after the handlers) and null is
        /// returned.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected object DoEvent<TArgs>(object sender, object key, ref TArgs args, bool asyncOperation) where TArgs : IITCObject
        {
            Delegate handler = handlers[key];
            if (handler == null)
                return null;

            if (asyncOperation)
            {
                AsyncOperationArgs operation = new AsyncOperationArgs(sender, handler, args);
                args = default(TArgs);
                ThreadPool.QueueUserWorkItem(DoAsyncEvent, operation);
                return null;
            }
            return handler.DynamicInvoke(sender, args);
        }
    }

    public abstract partial class _AsyncEventCrossDomain
    {
        /// <summary>
        /// Same as <see cref="_AsyncEvent"/>, for arguments that cross application domains.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void DoEvent<TArgs>(object sender, object key, ref TArgs args, bool asyncOperation) where TArgs : IITCMarshalByRefObject
        {
            Delegate handler = handlers[key];
            if (handler == null)
                return;

            if (asyncOperation)
            {
                AsyncOperationCrossDomainArgs operation = new AsyncOperationCrossDomainArgs(sender, handler, args);
                args = default(TArgs);
                ThreadPool.QueueUserWorkItem(DoAsyncEvent, operation);
                return;
            }
            handler.DynamicInvoke(sender, args);
        }
    }
}
