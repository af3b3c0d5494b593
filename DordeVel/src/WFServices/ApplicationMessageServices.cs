/*
 * Registers an IUIMessageServices implementation whose ProcessMessage passes straight to
 * WFEnvironnementHelper.ApplicationProcessMessage; its attributes name the contract type and mark
 * the service as not cross-domain.
 */
using System;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using DordeVel.Helpers;
using Ox.Sys;

namespace DordeVel.WFServices
{
    [OxAppDomainService(CrossDomain = false)]
    [Serializable()]
    [OxServiceComponent(TypeOfContractService = typeof(IUIMessageServices))]
    [OxManageInstanceService]
    internal sealed class ApplicationMessageServices : OxObject, IUIMessageServices
    {
        #region IUIMessageServices Membres

        public void ProcessMessage()
        {
            WFEnvironnementHelper.ApplicationProcessMessage();
        }

        #endregion
    }
}
