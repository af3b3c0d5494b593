/*
 * Command-id info item for plug-ins. It passes the wrapped id to the base with false, clears the
 * id reference on explicit dispose, and lets same-assembly code set the base Ignore flag, which is
 * otherwise reachable only through the base class.
 */
using System;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using System.Security.Permissions;
namespace DordeVel.OxPlugIn
{
    [Serializable]
    public sealed class OxPluginIdInfoItem : OxCommandIdInfo
    {
        #region Constructor
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal OxPluginIdInfoItem(IOxCommandId uid) : base(uid,false) { }
        #endregion

        /// <summary>
        /// The base hands the id by reference, so assigning null here clears the caller's variable
        /// rather than just a local copy.
        /// </summary>
        protected sealed override void DoExpliciteDispose(ref IOxCommandId id)
        {
            id = null;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal void SetIgnore(bool value)
        {
            base.Ignore = value;
        }
    }
}
