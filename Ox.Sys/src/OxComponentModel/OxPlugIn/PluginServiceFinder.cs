/*
 * Registers a plug-in assembly's service with a host when the assembly carries exactly one
 * OxServicePlugInTypeAttribute, passing that attribute's name and service instance to the host's
 * Add.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System.Reflection;
    using System.Security.Permissions;
    using IxdeNia.Sys.Utils;

    using Ox.Sys.OxComponentModel.SysServices;

    using IxdeNia.Sys;

    internal class PluginServiceFinder
    {
        internal void AddPluginService(Assembly plugInAssembly,  IPluginsHostAddingService addingServiceHost)
        {
            OxServicePlugInTypeAttribute[] attribs = StandardAttributeUtils.GetCustomAttributes<OxServicePlugInTypeAttribute, Assembly>(plugInAssembly, true);
            // Zero or several attributes are ignored without any signal, so an assembly that
            // declares two services registers neither.
            if (attribs.Length == 1) addingServiceHost.Add(attribs[0].Name, attribs[0].ServiceInstance);
        }
    }
}
