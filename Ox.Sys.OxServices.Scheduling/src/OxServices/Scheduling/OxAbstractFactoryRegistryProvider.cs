/*
 * Abstract factory that creates a registry provider for a given scheduler provider. It exposes a
 * private lock object as SyncRoot and reports IsSynchronized as false, so callers must lock
 * SyncRoot themselves.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using IxdeNia.Sys.Interfaces;

    public abstract class OxAbstractFactoryRegistryProvider : OxObject, IOxFactoryRegistryProvider, IITCSyncClasse
    {
        #region IOxFactoryRegistryProvider Membres

        public abstract IOxRegistryProvider  NewRegistryProvider(IOxSchedulerProvider schedulerProvider) ;

        #endregion

        #region IITCSyncClasse Membres
        private object syncRoot = new object();
        public object SyncRoot
        {
            get 
            {
                return syncRoot;
            }
        }

        public bool IsSynchronized
        {
            get { return false ; }
        }

        #endregion
    }
}
