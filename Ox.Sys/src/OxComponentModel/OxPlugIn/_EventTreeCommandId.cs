/*
 * Event source for a command-id tree. It raises NodeAdded with a _CommandIdNodeArgs built from its
 * owning tree and the added nodes. Handlers are stored under a per-instance key through the base
 * class's AddEvent and RemoveEvent, and IsAsyncOperation returns true to that base.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;

using Ox.Sys.OxComponentModel;

using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    internal sealed class _EventTreeCommandId
        : _AsyncEventCrossDomain, IOxEventTreeCommandId, IITCEventHandler
    {
        /// <summary>
        /// The parameterless constructor leaves the owner null, so arguments raised from such an
        /// instance carry a null Container and a null Owner.
        /// </summary>
        public _EventTreeCommandId()
            : base()
        { }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public _EventTreeCommandId(IOxTreeCommandId container)
        {
            this.container = container;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal void DoNodeAdded(IOxCommandIdNode[] nodes)
        {
            _CommandIdNodeArgs args = new _CommandIdNodeArgs(container, nodes);
            DoEvent<_CommandIdNodeArgs>(container, _NodeAddedKey, ref args); // Pas de proxy car le type est serialize
        }

        IOxTreeCommandId container;
        public IOxTreeCommandId Owner { get { return container; } }

        object _NodeAddedKey = new object();
        public event CommandIdNodeHandler NodeAdded
        {
            add { AddEvent(_NodeAddedKey, value); }
            remove { RemoveEvent(_NodeAddedKey, value); }
        }

        public override bool IsAsyncOperation { get { return true; } }
    }

    
}
