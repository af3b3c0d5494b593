/*
 * Abstract base for synchronizers wrapping a service of type T. Each one takes its owning factory
 * from the context passed to Init, and the wrapped service reads this Owner when it is
 * synchronized.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette classe représente les services InjectionTable synchronisés
    /// </summary>
    public abstract class ITCSyncService<T> : ITCBaseSyncService<T, IITCInfosService>, IITCSyncService where T : IITCService
    {
        private IITCFactoryServices owner;

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        protected ITCSyncService(T in_Service)
            : base(in_Service)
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
            // The as cast leaves owner null instead of throwing when the context is not a factory
            // of services.
            owner = context as IITCFactoryServices;
        }
    }
}
