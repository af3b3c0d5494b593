/*
 * Top-level factory whose elements are factories of services. On Init it registers each factory
 * described in its configuration, and NewSOAService resolves a service name to a new service
 * instance. Resolution takes two lookups: the name to a service description in InfosServices, then
 * that description's NameFactoryServices to a registered factory, which builds the service. Two
 * checks are layered on the base factory: a factory type must implement IITCFactoryServices, and a
 * persistent factory must come with a synchronizer type. The attribute names SyncSOAEnvironement
 * as its synchronizer.
 */
using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Utils;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette classe représente le moteur SOA. Les faibriques de services sont enregistrées dans cette faibrique 
    /// DE façon Transperente pour l'utilisateur, il existe une synchronisation du SOAEnvironnement en fonction des flags
    /// si une faibrique est DE type "WebServcie", il est nécessaire de synchronisée cette fabrique afin que tout ses services soient synchronisés
    /// </summary>	
    [SyncServiceAttribute(true, typeof(SyncSOAEnvironement))]
    [SOACompilationAttribute(true)]
    internal sealed class SOAEnvironnement : ITCBaseFactory<IITCInfosSOAEnvironnement, IITCFactoryServices, IITCInfosFactoryServices>, IITCRefSyncSOAEnvironnement, IITCInternalSOAEnvironnement
    {
        /// <summary>
        /// Constructeur
        /// </summary>		
        public SOAEnvironnement()
            : base(5, 0.5f)
        {
        }

        protected override void DoCheckCoherenceSyncService(IITCArgsWrapperService<IITCFactoryServices> in_ArgsWrapperService, IITCInfosFactoryServices in_InfosService, bool in_IsSOACompilation)
        {
            base.DoCheckCoherenceSyncService(in_ArgsWrapperService, in_InfosService, in_IsSOACompilation);

            // Runs after the base coherence checks. For example, IsPersistant true with
            // TypeSyncService null throws SOAEnvirronementException, while a non-persistent
            // factory passes with or without a synchronizer.
            if (in_InfosService.IsPersistant && in_ArgsWrapperService.TypeSyncService == null)
                throw new SOAEnvirronementException(STRUtils.Format("La fabrique de service {0}-->{1} doit etre synchronisée si celui-ci est persistant", in_InfosService.Name, in_InfosService.ClassFullName));
        }

        protected override void DoInit(object context, IITCInfosElement infosElement)
        {
            base.DoInit(context, infosElement);
            // With no description there is nothing to register. Otherwise each factory listed in
            // InfosFactories of the stored description is added in collection order.
            if (infosElement != null)
                foreach (IITCInfosFactoryServices ifsc in InfosElement.InfosFactories)
                    Add(ifsc);
        }

        protected override void DoCheckInterfaceTypeService(Type in_TypeService, IITCInfosFactoryServices in_InfosService)
        {
            // The interface is matched by the short name of IITCFactoryServices, not by the Type
            // itself.
            if (!ClassUtils.CheckInterface(in_TypeService, typeof (IITCFactoryServices).Name, false))
                throw new FactoryServicesException(STRUtils.Format("Le FactoryServices {0} du type {1} n'implémente pas l'interface IITCFactoryServices", in_InfosService.Name, in_InfosService.ClassFullName));
        }

        private IITCInfosService FindInfosService(string in_NameService)
        {
            // The name is first turned into a collection key by FactoryServicesUtils.GetKey. A
            // missing entry throws ServiceNoFoundException instead of returning null.
            IITCInfosService infosFactoryService = InfosElement.InfosServices.GetElementByKey(FactoryServicesUtils.GetKey(in_NameService));
            if (infosFactoryService == null)
                throw new ServiceNoFoundException("Service non trouvé : " + in_NameService);
            return infosFactoryService;
        }

        private IITCFactoryServices FindFactoryServices(IITCInfosService in_InfosService)
        {
            // The factory is found through the name indexer using the service's
            // NameFactoryServices. A missing factory throws FactoryServicesNoFoundException.
            IITCFactoryServices factoryServices = this[in_InfosService.NameFactoryServices];
            if (factoryServices == null)
                throw new FactoryServicesNoFoundException(STRUtils.Format("FactoryServices {0} non trouvé pour le service {1}", in_InfosService.NameFactoryServices, in_InfosService.Name));
            return factoryServices;
        }

        /// <summary>
        /// Instanciateur
        /// </summary>
        /// <exception cref="ServiceNoFoundException"/>
        public object NewSOAService(string in_NameService)
        {
            // Either lookup failure throws before any factory is asked to build the service.
            IITCInfosService iis = FindInfosService(in_NameService);
            IITCFactoryServices ifs = FindFactoryServices(iis);
            return ifs.NewService(iis);
        }
    }
}
