/*
 * Service that returns the database version snapshot. It finds the system version service for the
 * current app domain identity and falls back to a placeholder snapshot when none is registered.
 */
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.Data.VerX
{
    [OxAppDomainService(CrossDomain = true)]
    [OxServiceComponent(TypeOfContractService = typeof(IOxInfoVersXService))]
    [OxInternalSystemService]
    [OxManageInstanceService]
   public sealed class _OxInfoVersXService :  IxdeNia.Sys.ITCMarshalByRefObject, IOxInfoVersXService 
    {
        public IOxInfoVersXDataBase GetInfoVersXDB()
        {
            IOxVersXService service = OxComponentModel.SysServices.OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity);
            // If no version service is found, NotDefined returns a snapshot built from the entry
            // assembly, so callers never receive null.
            return service != null ? service.InfoDataBase() : _OxInfoVersXDataBase.NotDefined();
        }
    }
}
