/*
 * Synchronizer for a factory of services. It hands the wrapped factory to the generic
 * synchronized-factory base and adds no behaviour of its own.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette classe représente la fabrique de service synchroinisée.
    /// </summary>	
    internal sealed class SyncFactoryServices : ITCBaseSyncFactory<IITCFactoryServices, IITCInfosFactoryServices, IITCService, IITCInfosService>, IITCSyncFactoryServices
    {
        #region Constructeur
        public SyncFactoryServices(IITCFactoryServices in_FactoryServices)
            : base(in_FactoryServices)
        {
        }
        #endregion
    }
}
