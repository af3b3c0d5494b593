/*
 * Default command-id factory: each method hands its arguments straight to OxCommandId, building
 * either an id from a uid and menu group or an empty id, with or without a menu group, tagged with
 * the given metadata source.
 */
using System;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    sealed internal class FactoryCommandId : IOxFactoryCommandId
    {
        #region IOxFactoryCommandId Members

        public IOxCommandId NewCommandId(IOxPlugInServices service, Guid uid, Guid menuGroup, System.Reflection.ICustomAttributeProvider metaData)
        {
            return new OxCommandId(uid, menuGroup, metaData);
        }

        /// <summary>
        /// Used for root menu groups whose uid is Guid.Empty, so the menu group survives even
        /// though the id is empty.
        /// </summary>
        public IOxCommandId NewEnmptyCommandId(IOxPlugInServices service, Guid menuGroup, System.Reflection.ICustomAttributeProvider metaData)
        {
            return OxCommandId.EmptyCommandId(menuGroup, metaData);
        }

        public IOxCommandId NewEnmptyCommandId(IOxPlugInServices service, System.Reflection.ICustomAttributeProvider metaData)
        {
            return OxCommandId.EmptyCommandId(metaData);
        }

        #endregion
    }
}
