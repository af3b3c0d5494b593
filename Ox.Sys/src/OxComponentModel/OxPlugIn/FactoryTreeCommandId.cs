/*
 * Builds OxTreeCommandId instances through overloads that each forward to one of the tree's
 * constructors. Overloads that take a service and plug-in data pass null when no menu group is
 * given. Loader-based overloads that have no command-id info get an empty one from the loader's
 * own service factory.
 */
using System;
using System.Reflection;
using System.Security.Permissions;


namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class FactoryTreeCommandId 
        : IOxFactoryTreeCommandId
    {
        #region Services Methods
        public IOxTreeCommandId NewTreeCommandId(IOxPlugInServices service, IOxPlugInInfo[] plugins, IOxCommandIdInfo[] menuGroup)
        {
            return new OxTreeCommandId(service, plugins, menuGroup);
        }

        public IOxTreeCommandId NewTreeCommandId(IOxPlugInServices service, IOxPlugInInfo[] plugins)
        {
            return new OxTreeCommandId(service, plugins, null);
        }

        public IOxTreeCommandId NewTreeCommandId(IOxPlugInServices service, Assembly plugInAssembly)
        {
            // The service's GetPlugInfo turns the assembly into plug-in info, which is then
            // handled like the array overload with no menu group.
            return new OxTreeCommandId(service, service.GetPlugInfo(plugInAssembly),null);
        }

        public IOxTreeCommandId NewTreeCommandId(IOxPlugInLoader loader)
        {
            return new OxTreeCommandId(loader);
        }

        public IOxTreeCommandId NewTreeCommandId(IOxCommandIdInfo commandIdInfo, IOxPlugInLoader loader)
        {
            return new OxTreeCommandId(commandIdInfo, loader);
        }

        public IOxTreeCommandId NewTreeCommandId(IOxCommandIdInfo commandIdInfo, IOxPlugInLoader loader, IOxCommandIdInfo[] additionnalMenuGroup)
        {
            return new OxTreeCommandId(commandIdInfo, loader, additionnalMenuGroup);
        }

        public IOxTreeCommandId NewTreeCommandId(IOxPlugInLoader loader, IOxCommandIdInfo[] additionnalMenuGroup)
        {
            // Same as the commandIdInfo overload, except that the empty info comes from
            // loader.Service.FactoryCommandIdInfo. A null loader or a null Service therefore
            // throws here, before the tree is built.
            return new OxTreeCommandId(loader.Service.FactoryCommandIdInfo.NewEmptyCommandIdInfo(loader.Service), loader, additionnalMenuGroup);
        }
        #endregion
    }
}
