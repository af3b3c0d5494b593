using System;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Classe de base pour tous les services du model SO
    /// </summary>
    /// <typeparam name="T">Type du service d'informations</typeparam>
    [SOACompilationAttribute(true)]
    public abstract class ITCBaseService<T> : 
		ITCObject, 
		IITCBaseService, 
		IITCBaseRefSyncService 
        where T : IITCInfosElement
    {
        #region Membres privés
        [NonSerialized]
		private object syncRoot;
		private T infosElement;
        private IITCBaseSyncService instanceSyncService;
        [NonSerialized]
		private Boolean isInit;
        #endregion

        #region Accessors

        /// <summary>
        /// On retourne la classe de synchronisation
        /// </summary>
        protected virtual IITCBaseSyncService InstanceSyncService
        {
            get { return this.instanceSyncService; }
        }

        /// <summary>
        /// Has the service been initialized
        /// </summary>
        public Boolean IsInit
        {
            get { return this.isInit; }
        }

        /// <summary>
        /// Returns infos service
        /// </summary>
        public virtual T  InfosElement
        {
            get { return this.infosElement; }
        }

        /// <summary>
        /// returns The object synchronizing object
        /// </summary>
        public virtual object SyncRoot
        {
            get
            {
                if (syncRoot == null)
                {
                    // CompareExchange makes sure only one lock object wins when several threads
                    // race on first access; the losing allocation is discarded.
                    System.Threading.Interlocked.CompareExchange(ref syncRoot, new object(), null);
                }
                return syncRoot;

            }
        }

        /// <summary>
        /// Indicate if this service use a synchronizing mechanisme
        /// </summary>
        public virtual bool IsSynchronized
        {
            get { return (this.instanceSyncService != null); }
        }

        #endregion

        #region Abstract methods

        /// <summary>
        /// Called when service is initialized
        /// </summary>
		/// <param name="context"> Infos pour le service</param>
		/// <param name="infosElement"> Infos pour le service</param>
        protected virtual void DoInit(Object context, IITCInfosElement infosElement)
        {
        }

        #endregion

        #region IITCBaseRefSyncService Members

        IITCInfosElement IITCBaseService.InfosElement
        {
            get { return this.infosElement; }
        }

        IITCBaseSyncService IITCBaseRefSyncService.InstanceSyncService
        {
            get { return this.instanceSyncService; }
        }

        #endregion
        #region Initialisation

        /// <summary>
		/// Called when service is initialized
		/// </summary>
		/// <param name="context"> Infos pour le service</param>
		/// <param name="infosElement"> Infos pour le service</param>
		/// <exception cref="FactoryServicesException">Une erreur est survenue dans la méthode</exception>
        public void Init(Object context, IITCInfosElement infosElement)
        {
            try
            {
                if (!this.isInit)
                {
                    //On définie les infos service
                    try
                    {
                        this.infosElement = (T) infosElement;

                        // The context counts as a sync service only if it implements
                        // IITCBaseSyncService; a plain factory context leaves IsSynchronized
                        // false.
                        this.instanceSyncService= context as IITCBaseSyncService;

                        this.DoInit(context, infosElement);
                    }
                    finally
                    {
                        // isInit is set even when DoInit throws, so a failed service can never be
                        // initialized a second time.
                        this.isInit = true;
                    }
                }
                else
                {
                    throw new InitServiceException("Le service est  déjà initialisée!!");
                }
            }
            catch (Exception e)
            {
                // Every failure, including the already-initialized case, reaches the caller
                // wrapped as FactoryServicesException.
                throw new FactoryServicesException("Un erreur c'est produite dans la méthode surchargée INIT()", e);
            }
        }
        #endregion

    } // fin class

} // fin namespace
