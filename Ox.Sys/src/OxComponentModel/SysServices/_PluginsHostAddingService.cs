/*
 * Implements the plugin-adding contract by forwarding each name and plugin service straight to the
 * shared PluginServicesHost.Instance; it keeps no state of its own, and its attributes declare it
 * a cross-domain app-domain service.
 */
using System;
using Ox.Sys.OxComponentModel.OxPlugIn;
using IxdeNia.Sys;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    [OxAppDomainService(CrossDomain = true)]
    [OxServiceComponent(TypeOfContractService = typeof(IPluginsHostAddingService))]
    [OxManageInstanceService]
    public class _PluginsHostAddingService : ITCMarshalByRefObject, IPluginsHostAddingService
    {
        #region Interface IPluginsHostAddingService

        public void Add(
            string name, 
            IPluginService serviceCrud)
        {
            PluginServicesHost.Instance.Add(name, serviceCrud);
        }

        #endregion
    }
}
