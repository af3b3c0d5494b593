/*
 * Message plug-in info that passes its command id, actions, services and ignore flag to
 * OxPlugInInfo unchanged.
 */
using System;
using System.Security.Permissions;

using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    internal sealed class OxMessagePlugInInfo : OxPlugInInfo
    {
        /// <summary>
        /// Asserts reflection member access while the constructor runs, so callers further up the
        /// stack are not checked for that permission.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public OxMessagePlugInInfo(IOxCommandId uid, IOxPlugInActionInfo[] actions, IOxPlugInServices service, bool ignore)
            : base(uid, actions, service, ignore)
        { }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override IOxPlugIn NewPlugIn()
        {
            return base.NewPlugIn();
        }
    }
}
