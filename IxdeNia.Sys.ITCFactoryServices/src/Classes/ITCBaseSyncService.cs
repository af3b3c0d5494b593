using System;
using System.Runtime.CompilerServices;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.ITCFactoryServices.Utils;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Classe de base pour tout les services du SO de synchronisation
    /// </summary>
    /// <typeparam name="T">Le type de l'interface de service</typeparam>
    /// <typeparam name="U">Le type du service d'informations</typeparam>
    [SOACompilation(true)]
    public abstract class ITCBaseSyncService<T, U> :
		ITCObject,
		IITCBaseSyncService
        where T : IITCBaseService
        where U : IITCInfosElement
    {
        #region Membres privés
        private T service;
        private U infosService;
        private Boolean isInit;
        #endregion


        #region Accesseurs

        /// <summary>
        /// Returns infos service
        /// </summary>
        public U InfosElement
        {
            get { return this.infosService; }
        }

        /// <summary>
        /// Le service designé
        /// </summary>
        public T Service
        {
            get { return this.service; }
        }


        /// <summary>
        /// returns The object synchronizing object
        /// </summary>
        public object SyncRoot
        {
            get
            {
                // The lock object is shared with the wrapped service, so the wrapper and the
                // service itself lock on the same object.
                return this.service.SyncRoot;
            }
        }
        /// <summary>
        /// Le service est il synchronisé
        /// </summary>
        public Boolean IsSynchronized
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Has the service been initialized
        /// </summary>
        public Boolean IsInit
        {
            get { return this.isInit; }
        }

        #endregion

        #region Dispose

        protected override void ExpliciteDispose()
        {
            ClassUtils.FreeObject(this.service);
            base.ExpliciteDispose();
        }

        #endregion

        #region Initialisation
        /// <summary>
        /// Méthode de fin d'initialisation
        /// </summary>
		/// <param name="context"> Infos pour le service</param>
		/// <param name="infosElement"> Infos pour le service</param>
		protected virtual void DoInit(Object context, IITCInfosElement infosElement)
        {
        }

        #endregion

        #region IITCBaseSyncService Members

        IITCInfosElement IITCBaseService.InfosElement
        {
            get { return this.service.InfosElement; }
        }

        IITCBaseService IITCBaseSyncService.Service
        {
            get { return this.service; }
        }

        #endregion
        #region ctors et dtor
        protected ITCBaseSyncService(T In_Service)
            :
            base()
        {
            if (In_Service == null)
            {
                throw new FactoryServicesException("Le service à synchroniser est null : " + typeof(T).FullName);
            }

            // The constructor refuses any service whose type does not allow synchronization, so a
            // wrapper only ever holds a synchronizable service.
            if (!InnerFactoryServicesUtils.IsSynchronize(In_Service.GetType()))
            {
                throw new NoSynchronizableServiceException("Le service n'autorise pas une synchronisation : " + typeof(T).FullName);
            }

            this.service = In_Service;
        }
        #endregion

        #region IIBaseService Members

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
                        this.DoInit(context, infosElement);

                        // The wrapper passes itself as context, which makes the inner service see
                        // it as its sync service and report IsSynchronized true.
                        this.service.Init(this, infosElement);
                        this.infosService = (U) infosElement;
                    }
                    finally
                    {
                        // As in the base service, a failed initialization still marks the wrapper
                        // as initialized.
                        this.isInit = true;
                    }
                }
                else
                {
                    throw new FactoryServicesException("Classe de synchronisation déjà initialisée!!");
                }
            }
            catch (Exception e)
            {
                throw new FactoryServicesException("Un erreur c'est produite dans la méthode surchargée INIT()", e);
            }
        }
        #endregion
    } // end class
} // end namespace
