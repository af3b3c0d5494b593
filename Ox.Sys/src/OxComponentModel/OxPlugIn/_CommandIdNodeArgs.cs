/*
 * Event arguments that pair a command-id tree with the nodes involved in an event; both are fixed
 * at construction and exposed read-only. The nodes array is stored as passed, so later changes the
 * caller makes to it show through Nodes.
 */
using System;
using System.Security.Permissions;

using Ox.Sys.OxComponentModel.OxPlugIn;
using IxdeNia.Sys;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    internal sealed class _CommandIdNodeArgs
        : ITCMarshalByRefObject, IOxCommandIdNodeArgs
    {
        #region Contructors
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal _CommandIdNodeArgs(IOxTreeCommandId container, IOxCommandIdNode[] nodes)
        {
            _Container = container;
            _Nodes = nodes;
        }
        #endregion

        #region Fields
        private IOxTreeCommandId _Container;
        private IOxCommandIdNode[] _Nodes;
        #endregion

        #region IOxNodeCommandIdNodeEvents Members
        public IOxTreeCommandId Container
        {
            get { return _Container; }
        }

        public IOxCommandIdNode[] Nodes
        {
            get { return _Nodes; }
        }
        #endregion
    }
}
