/*
 * Abstract base for services that records the factory owning them when they are initialized.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette classe représentes les service InjectionTable
    /// </summary>
    public abstract class ITCService : ITCBaseService<IITCInfosService>, IITCRefSyncService
    {
        private IITCFactoryServices owner;

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        protected ITCService()
        {
        }
        #endregion

        public IITCFactoryServices Owner
        {
            get { return owner; }
        }

        protected override void DoInit(object context, IITCInfosElement infosElement)
        {
            base.DoInit(context, infosElement);
            // A synchronized service takes its owner from its synchronizer's Owner. Otherwise the
            // init context is used, and owner stays null if that context is not an
            // IITCFactoryServices.
            if (IsSynchronized)
                owner = ((IITCSyncService)InstanceSyncService).Owner;
            else
                owner = context as IITCFactoryServices;
        }
    }
}
