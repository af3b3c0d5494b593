/*
 * Default handler factory: it creates the plug-in's declared type by reflection and casts the
 * instance to IOxPlugInProcessorHandler.
 */
using System;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    sealed internal class FactoryPlugInProcessorHandler : IOxFactoryPlugInProcessorHandler
	{
		#region IOxFactoryPlugInProcessorHandler Members

		public IOxPlugInProcessorHandler NewPlugInProcessorHandler(IOxPlugIn plugIn)
		{
            return (IOxPlugInProcessorHandler)TypeUtils.CreateInstanceWithReflectionPermission(plugIn.Info.PlugInType);
		}

		#endregion
	}
}
