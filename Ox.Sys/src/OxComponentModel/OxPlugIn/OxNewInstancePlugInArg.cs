/*
 * Read-only pair of a plug-in's info and the created instance, exposed through
 * IOxNewInstancePlugInArg; both are stored exactly as given, without null checks.
 */
using System;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	#region [OxNewInstancePlugInArg]

	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	internal sealed class OxNewInstancePlugInArg : OxObject, IOxNewInstancePlugInArg
	{

		private IOxPlugInInfo _PlugInInfo;
		private IOxPlugIn _instance;

		public OxNewInstancePlugInArg(IOxPlugInInfo plugInInfo, IOxPlugIn instance) { this._PlugInInfo = plugInInfo; this._instance = instance; }
		public IOxPlugInInfo PlugInInfo { get { return this._PlugInInfo; } }
		public IOxPlugIn Instance { get { return this._instance; } }
	}

	#endregion

}
