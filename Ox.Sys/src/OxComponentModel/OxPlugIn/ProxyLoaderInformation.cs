/*
 * Reflection helper that describes an assembly: it wraps it in an _OxAddOnInformation and builds a
 * command id for it through the command id factory of OxPlugInHelper.PlugInServices.
 */
using System;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System.Reflection;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCReflection;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Implémentation de l'objet de reflection
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    sealed class ProxyLoaderInformation : IOxProxyLoaderInformation
    {

        #region .Ctor ###############################################
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public ProxyLoaderInformation()
        {
        }
        #endregion





        #region Methods #############################################
        
        public _IOxAddOnInformation GetInformation(Assembly assembly)
        {
            return new _OxAddOnInformation(assembly);
        }


        public IOxCommandId GetIdAssembly(Assembly assembly)
        {
            // A new random Guid is passed as the fallback on each call, so the id is stable across
            // calls only when the assembly supplies its own Guid.
            Guid id = assembly.GetGuid(Guid.NewGuid());
            return OxPlugInHelper.PlugInServices.FactoryCommandId.NewCommandId(OxPlugInHelper.PlugInServices, id, Guid.Empty, assembly);

        }
        #endregion



    }
}
