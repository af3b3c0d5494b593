/*
 * Supplies the plug-in framework's factory for command-id info objects; its one method ignores the
 * service argument and returns a new _OxEmptyCommandIdInfo on each call.
 */
using System;
using System.Security.Permissions;

using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class FactoryCommandIdInfo
        : IOxFactoryCommandIdInfo
    {
        #region IOxFactoryCommandIdInfo Members
        public IOxCommandIdInfo NewEmptyCommandIdInfo(IOxPlugInServices service)
        {
            return new _OxEmptyCommandIdInfo();
        }
        #endregion
    }
}
