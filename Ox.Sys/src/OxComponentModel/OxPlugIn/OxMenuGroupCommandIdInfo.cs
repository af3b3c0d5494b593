/*
 * Menu-group command info that adds nothing to OxCommandIdInfo; it passes id and ignore flag
 * straight through, so only its runtime type sets it apart.
 */
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	#region [MenuGroupCommandIdInfo]

	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	internal sealed class OxMenuGroupCommandIdInfo : OxCommandIdInfo
	{
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxMenuGroupCommandIdInfo(IOxCommandId uid, bool ignore) : base(uid, ignore) { }
	}

	#endregion

}
