/*
 * Sealed factory of services built on the generic base factory. Its own step is the base factory's
 * interface check for a service type, which rejects with InvalideTypeServiceException any type
 * that does not implement IITCService. The attribute names SyncFactoryServices as its
 * synchronizer.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette classe représente une fabrique par défaut des services d'un assembly donnée
    /// </summary>	
    [SyncServiceAttribute(true, typeof(SyncFactoryServices))]
    internal sealed class DefautFactoryServices : ITCBaseFactory<IITCInfosFactoryServices, IITCService, IITCInfosService>, IITCRefSyncFactoryServices
    {
        private const string STR_IITCService = "IITCService";
        protected override void DoCheckInterfaceTypeService(System.Type in_TypeService, IITCInfosService in_InfosService)
        {
            // The interface is matched by the short name held in STR_IITCService, not by a Type
            // object.
            if (!ClassUtils.CheckInterface(in_TypeService, STR_IITCService, false))
                throw new InvalideTypeServiceException(STRUtils.Format("Le Service {0} du type {1} n'implémente pas l'interface IITCService", in_InfosService.Name, in_InfosService.ClassFullName));
        }
    }
}
