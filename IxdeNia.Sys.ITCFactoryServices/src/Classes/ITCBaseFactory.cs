using System;
using System.Collections;

using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.ITCFactoryServices.Utils;
using IxdeNia.Sys.ITCFactoryServices.Utils.Classes;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
	/// <summary>
	/// Permet d'imposer aux classe de services leur mode de compilation
	/// True : le service respecte le modèle SOA (private or internal class)
	/// False: Le service n'est pas encore SOA compatible (public class)
	/// Cet attribut est héritable
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class SOACompilationAttribute: ITCBaseAttribute
	{
		private bool _SOACompilation;
	
    public bool SOACompilation
    {
			get { return _SOACompilation; }
		}

		/// <summary>
		/// Set/Get if the service uses the SOA compilation or not
		/// </summary>
		public SOACompilationAttribute(bool in_SOACompilation) :
			base()
		{
			_SOACompilation = in_SOACompilation;
		}
	} // end class

	/// <summary>
	/// Indicates that the service don't must be synchronized in database
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class NoPersistanceServiceAttribute : ITCBaseAttribute
	{
		public NoPersistanceServiceAttribute() :
			base()
		{
		}
	}

    /// <summary>
    /// Manageur de services par interface
    /// </summary>
    public abstract class ITCBaseFactory<T,SERV,INFOSSERV> : 
		ITCBaseService <T>, 
		IITCBaseFactory<SERV,INFOSSERV>
        where T : IITCInfosFactory
        where SERV : IITCBaseService
        where INFOSSERV : IITCInfosElement
    {
        #region Membres Privés
        //service managé par le factory
        private Hashtable services;
   
        #endregion

        #region abstract methods

        /// <summary>
        /// Check the interface implemented type
        /// </summary>
        /// <param name="in_TypeService"></param>
        /// <param name="in_InfosService"></param>
        /// <exception cref="InvalideTypeServiceException">Excepction launch when the service is not valid</exception>
        protected abstract void DoCheckInterfaceTypeService(Type in_TypeService, INFOSSERV in_InfosService);
        #endregion

        #region add

        /// <summary>
        /// add a service description
        /// </summary>
        /// <param name="in_InfosService"></param>
        public virtual void Add(INFOSSERV in_InfosService)
        {
            //On recherche si le service existe
            ITCBaseWrapperService<INFOSSERV,SERV> _ServiceManager = this.FindWrapperService(in_InfosService);

            // A description whose key is already registered is rejected rather than replacing the
            // existing wrapper, so a name can only be registered once.
            if (_ServiceManager == null)
            {
                //S'il n'existe pas on l'ajoute à la table
                _ServiceManager = this.NewWrapperService(in_InfosService, this.BuildTypeService( in_InfosService ));
            }
            else
            {
                //Duplication
                throw new FactoryServicesDuplicationServiceException( STRUtils.Format("Le service {0} du type Class {1} : {2} est dupliqué!", in_InfosService.Name, in_InfosService.ClassFullName, in_InfosService.InterfaceFullName));
            }

            // Registration happens only after BuildTypeService has run every validation, so a type
            // that fails a check never enters the table.
            this.Inner_Add(in_InfosService, _ServiceManager);
        }

        #endregion

        #region new

        /// <summary>
        /// Create a new service
        /// </summary>
        /// <param name="in_InfosService"></param>
        /// <remarks>Usefull for singleton pattern</remarks>
        public virtual SERV NewService(INFOSSERV in_InfosService)
        {
            //Service
            ITCBaseWrapperService<INFOSSERV, SERV> _WrapperService = this.FindWrapperService(in_InfosService);
            SERV _Ret;

            _Ret = default(SERV);
            //Si on a pas trouvé le service
            if (_WrapperService == null)
            {
                ArgsWrapperService<SERV> _ArgsWrapperService;

                //on crée un nouvelle instance de tye de service
                _ArgsWrapperService = this.NewInstanceService(in_InfosService);
                _Ret = _ArgsWrapperService.Service;

                //Création d'un nouveau wrapperservice pour le type service
                _WrapperService = this.NewWrapperService(in_InfosService, _ArgsWrapperService);

                // A persistent service keeps this first instance in its wrapper for reuse; a
                // non-persistent one drops the reference so later lookups build a fresh instance
                // each time.
                if (in_InfosService.IsPersistant )
                    _WrapperService.Service = _Ret;
                else
                    _ArgsWrapperService.Service = default(SERV);

                //Si le service est un service syncronisé
                if (this.IsSynchronized)
                {
                    // The instance creation above runs outside the lock, so the lookup is repeated
                    // under it and an already registered persistent service is returned instead.
                    lock (this.SyncRoot)
                    {
                        ITCBaseWrapperService<INFOSSERV, SERV> _Registered = this.FindWrapperService(in_InfosService);
                        if (_Registered == null)
                            this.Inner_Add(in_InfosService, _WrapperService);
                        else if (in_InfosService.IsPersistant)
                            _Ret = this.NewInstanceService(_Registered);
                    }
                }
                else
                {
                    this.Inner_Add(in_InfosService, _WrapperService);
                }
            }
            else
            {
                // Once a wrapper exists, persistence decides the result: the shared instance is
                // returned, or a new one is built.
                _Ret = this.NewInstanceService(_WrapperService);
            }
            return _Ret;
        }
        #endregion

        #region Accessor
        /// <summary>
        /// Retourne le service cherché
        /// </summary>
        /// <param name="name">Nom du service cherché</param>
        /// <returns>Le service demandé sinon null</returns>
        public virtual SERV this[string name]
        {
            get
            {
                SERV _Service;
                ITCBaseWrapperService<INFOSSERV,SERV> _WrapperService = this.FindWrapperService(name);

                _Service = default(SERV);
                //Si on a trouvé le service
                if (_WrapperService != null)
                {
                    // A lookup by name may create an instance, and for a persistent service it
                    // creates it on first access; an unknown name yields default(SERV).
                    _Service = this.NewInstanceService(_WrapperService);
                }

                return _Service;
            }
        }

        /// <summary>
        /// Retourne le service cherché
        /// </summary>
        /// <param name="InfosService">Infos du service cherché</param>
        /// <returns>Le service demandé sinon null</returns>
        public virtual SERV this[INFOSSERV InfosService]
        {
            get
            {
                SERV _Service;
                ITCBaseWrapperService<INFOSSERV,SERV> _WrapperService = this.FindWrapperService(InfosService);

                _Service = default(SERV);
                //Si on a trouvé le service
                if (_WrapperService != null)
                {
                    // Same rule as the name lookup, but the key is derived from the description
                    // instead.
                    _Service = this.NewInstanceService(_WrapperService);
                }

                return _Service;
            }
        }
		#endregion

	#region Dispose
		protected override void ExpliciteDispose()
		{
			// Every wrapper is disposed before the table is cleared, so instances held by
			// persistent wrappers are released together with the factory.
			CollectionUtils.DisposeAll(this.services.Values);
			this.services.Clear();
            base.ExpliciteDispose();
        }
        #endregion
        #region Ctors et Dtor
        
		public ITCBaseFactory() : base()
		{
			services = new Hashtable();
		}

		public ITCBaseFactory(int capacity) : base()
		{
			services= new Hashtable(capacity);
		}

		public ITCBaseFactory(int capacity, float loadFactor) : base()
		{
			services = new Hashtable(capacity, loadFactor);
		}
        #endregion

        #region validation
        protected virtual void DoCheckInterfaceUserTypeService(Type in_TypeService, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoCheckTypeFacade(Type in_TypeService, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoCheckCoherencePersistance(Type in_TypeService, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoCheckTypeService(Type in_TypeService, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoBuildTypeService(Type in_TypeService, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoBuildService(SERV in_ServiceInstance, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoCallBackInitService(SERV in_Service, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoCheckEnvironnementSOA(IITCArgsWrapperService<SERV> in_ArgsWrapperService, INFOSSERV in_InfosService)
        {
        }

        protected virtual void DoCheckCoherenceSyncService(IITCArgsWrapperService<SERV> in_ArgsWrapperService, INFOSSERV in_InfosService, Boolean in_IsSOACompilation)
        {
        }

        /// <summary>
		/// Check the interface implemented type
		/// </summary>
		/// <param name="in_InstanceService"></param>
		/// <param name="in_InfosService"></param>
		/// <exception cref="InvalideTypeServiceException">Excepction launch when the service is not valid</exception>
        private void CheckInterfaceTypeService(Type in_InstanceService, INFOSSERV in_InfosService)
        {
            DoCheckInterfaceTypeService(in_InstanceService, in_InfosService);
        }

        /// <summary>
        /// Check the interface implemented type
        /// </summary>
		/// <param name="in_TypeService"></param>
		/// <param name="in_InfosService"></param>
		/// <exception cref="InvalideTypeServiceException">Excepction launch when the service is not valid</exception>
        protected virtual void CheckInterfaceUserTypeService(Type in_TypeService, INFOSSERV in_InfosService)
        {
            // A null InterfaceFullName skips this check entirely; outside the SOA mode a service
            // may be registered without a user interface.
            if (in_InfosService.InterfaceFullName != null && !ClassUtils.CheckInterface(in_TypeService, in_InfosService.InterfaceFullName, false))
            {
                throw new ImplementationServiceException(STRUtils.Format("Le Service {0} n'implémente pas l'interface utilisateur {1}!", in_InfosService.Name, in_InfosService.InterfaceFullName));
            }

            DoCheckInterfaceUserTypeService(in_TypeService, in_InfosService);
        }

        /// <summary>
        /// Check the facade type
        /// </summary>
        /// <param name="in_TypeFacade">The type facade</param>
        /// <param name="in_InfosService">Infos Service</param>
        /// <exception cref="InvalideTypeFacadeServiceException">Excepction launch when the facade is not valid</exception>
        private void CheckTypeFacade(Type in_TypeFacade, INFOSSERV in_InfosService)
        {
            // The facade must be an interface, not a base class, so callers only depend on a
            // contract.
            if (!in_TypeFacade.IsInterface)
            {
                throw new InvalideTypeFacadeServiceException(STRUtils.Format("Le service {0} du type {1} utilise une façade non conforme. Le type {2} doit être une interface!", in_InfosService.Name, in_InfosService.ClassFullName, in_TypeFacade.FullName));
            }

            this.DoCheckTypeFacade(in_TypeFacade, in_InfosService);
        }

		/// <summary>
		/// check the coherence persitance
		/// </summary>
		/// <param name="in_InfosService">Infos Service</param>
        private void CheckCoherencePersistance(Type in_TypeService, INFOSSERV in_InfosService)
        {
            // Persistence can only narrow going down: a persistent service under a non-persistent
            // factory is refused.
            if (!this.InfosElement.IsPersistant && in_InfosService.IsPersistant)
            {
                throw new InvalidePersistanceServiceException("Impossible d'avoir un service persistant via un Factory non persistant :" + in_InfosService.Name + "-->" + this.InfosElement.Name);
            }

            // NoPersistanceServiceAttribute is inherited, so a base class carrying it forbids
            // persistence for every derived service.
            if (in_InfosService.IsPersistant && !InnerFactoryServicesUtils.AutorisePersistance(in_TypeService))
            {
                //Le service ne peut pas être persistant
                throw new NonAutorisePersistanceServiceException(STRUtils.Format("Le service {0} du type {1} n'autorise pas la persistance via son attribut NoPersistanceServiceAttribute.\nAttention : Cet attribut est héritable!!!", in_InfosService.Name, in_InfosService.ClassFullName));
            }

            DoCheckCoherencePersistance(in_TypeService, in_InfosService);
        }

		/// <summary>
		/// check the type of service
		/// </summary>
		/// <param name="in_TypeService">Type service</param>
		/// <param name="in_InfosService">Infos Service</param>
		/// <exception cref="InvalideTypeServiceException">Excepction launch when the service is not valid</exception>
        private void CheckTypeService(Type in_TypeService, INFOSSERV in_InfosElement)
        {
            // The order matters: IsClass first, then abstract, then generic, so the service can be
            // instantiated without arguments later.
            if (!in_TypeService.IsClass)
            {
                throw new InvalideTypeServiceException(STRUtils.Format("Le service {0} du type {1} doit être une classe!", in_InfosElement.Name, in_InfosElement.ClassFullName));
            }

            if (in_TypeService.IsAbstract)
            {
                throw new InvalideTypeServiceException(STRUtils.Format("Le service {0} du type {1} ne peut pas être abstract!", in_InfosElement.Name, in_InfosElement.ClassFullName));
            }

            if (in_TypeService.IsGenericType)
            {
                throw new InvalideTypeServiceException(STRUtils.Format("Le service {0} du type {1} ne peut pas être du type générique!", in_InfosElement.Name, in_InfosElement.ClassFullName));
            }

            DoCheckTypeService(in_TypeService, in_InfosElement);
        }

        /// <summary>
        /// Check if the the service descriptions describes a SOA environnement
        /// </summary>
        /// <param name="in_ArgsWrapperService">Args Wrapper service</param>
        /// <param name="in_InfosService">Infos Service</param>
        /// <exception cref="InvalideTypeServiceException">Excepction launch when the service is not valid</exception>
        private void CheckEnvironnementSOA(ArgsWrapperService<SERV> in_ArgsWrapperService, INFOSSERV in_InfosService)
        {
            // In SOA mode callers reach the service only through its interface, so the interface
            // name is mandatory here.
            if (in_InfosService.InterfaceFullName == null)
            {
                throw new TypeFacadeServiceNonRenseigneException(STRUtils.Format("Pour respecter le modèle SOA il faut renseigner InterfaceFullName. Le service {0}-->{1} n'est pas valide", in_InfosService.Name, in_InfosService.ClassFullName));
            }

            //le service ne doit pas être publique pour respecter le modle SOA
            if (in_ArgsWrapperService.TypeService.IsPublic)
            {
                throw new InvalideSOAEnvirronementException(STRUtils.Format("Le service {0}-->{1} doit être déclaré private ou internal pour respecter le modèle SOA", in_InfosService.Name, in_InfosService.ClassFullName));
            }

            DoCheckEnvironnementSOA(in_ArgsWrapperService, in_InfosService);
        }

        /// <summary>
		/// Check if the service is cohérent with the synchronization service
		/// </summary>
        /// <param name="in_ArgsWrapperService">Args Wrapper service</param>
		/// <param name="in_InfosService">Infos Service</param>
		/// <exception cref="InvalideTypeServiceException">Excepction launch when the service is not valid</exception>
        /// <remarks>CheckInterfaceTypeService must be call before this function!</remarks>
        private void CheckCoherenceSyncService(IITCArgsWrapperService<SERV> in_ArgsWrapperService, INFOSSERV in_InfosService, Boolean in_IsSOACompilation)
        {
            if (in_ArgsWrapperService.TypeSyncService != null)
            {
                // With an interface declared, or in SOA mode, the sync class must match that exact
                // interface; otherwise any of the service's interfaces are accepted.
                CoherenceSynchroFlags flags = CoherenceSynchroFlags.Class;

                if (in_IsSOACompilation || in_InfosService.InterfaceFullName != null)
                {
                    flags |= CoherenceSynchroFlags.ExacteInterface;
                }
                else
                {
                    flags |= CoherenceSynchroFlags.Interfaces;
                }

                //Le service de synchronisation doit être une classe
                if (!in_ArgsWrapperService.TypeSyncService.IsClass)
                {
                    throw new NoClassSyncServiceException(STRUtils.Format("Un service de synchronisation doit être une classe ({0}) pour le service {1}-->{2}", in_ArgsWrapperService.TypeSyncService.FullName, in_InfosService.Name, in_InfosService.ClassFullName));
                }

                //Le service de synchronisation ne doit pas être abstract
                if (in_ArgsWrapperService.TypeSyncService.IsAbstract)
                {
                    throw new InvalideTypeSyncServiceException(STRUtils.Format("Impossible de créer une classe de synchronisation abstract ({0}) pour le service {1}-->{2}", in_ArgsWrapperService.TypeSyncService.FullName, in_InfosService.Name, in_InfosService.ClassFullName));
                }

                //Le service de synchronisation ne doit pas être générique
                if (in_ArgsWrapperService.TypeSyncService.IsGenericType)
                {
                    throw new InvalideTypeSyncServiceException(STRUtils.Format("Impossible de créer une classe de synchronisation généric ({0}) pour le service {1}-->{2}", in_ArgsWrapperService.TypeSyncService.FullName, in_InfosService.Name, in_InfosService.ClassFullName));
                }

                //Le service de synchronisation doit implémenter l'interface d'un service synchronisé
                if (!InnerFactoryServicesUtils.CheckCoherenceTypeSynchro(in_ArgsWrapperService.TypeSyncService, in_ArgsWrapperService.TypeService, in_ArgsWrapperService.TypeFacadeService, flags))
                {
                    throw new InvalideTypeSyncServiceException(STRUtils.Format("La classe de synchronisation {0} n'est pas cohérente pour le service {1}-->{2}", in_ArgsWrapperService.TypeSyncService.FullName, in_InfosService.Name, in_InfosService.ClassFullName));
                }

                //Vérification du constructeur de la classe synchronisation
                if (!InnerFactoryServicesUtils.CheckCoherenceTypeSynchro_Constructeur(in_ArgsWrapperService.TypeSyncService, in_ArgsWrapperService.TypeService))
                {
                    Object[] values = { in_ArgsWrapperService.TypeSyncService.FullName, in_InfosService.Name, in_InfosService.ClassFullName, 
                        in_ArgsWrapperService.TypeSyncService.Name, in_ArgsWrapperService.TypeService.Name};

                    throw new TypeSyncServiceInvalideConstructeurException(STRUtils.Format("La classe de synchronisation {0} n'est pas cohérente pour le service {1}-->{2}. Il ne possède pas de constructeur du type : {3}({4})", values));
                }
            }

            DoCheckCoherenceSyncService(in_ArgsWrapperService, in_InfosService, in_IsSOACompilation);
        }

        /// <summary>
        /// Build the service instance
        /// </summary>
        /// <param name="in_InfosService">Infos Service</param>
        /// <returns>An instance of an service</returns>
        private SERV BuildService(IITCArgsWrapperService<SERV> in_ArgsWrapperService, INFOSSERV in_InfosService)
        {
            Object _Service = null;

            //On crée un nouvelle instance d'un Service
            try
            {
                _Service = InnerFactoryServicesUtils.NewInstanceService(in_ArgsWrapperService.TypeService);

                //si on a besoin d'une classe de synchronisation
                if (in_InfosService.IsPersistant && in_ArgsWrapperService.TypeSyncService != null)
                {
                    _Service = InnerFactoryServicesUtils.SynchroniseService(_Service, in_ArgsWrapperService.TypeSyncService);
                }

            }
            catch (Exception e)
            {
                // Any failure during creation or wrapping is rethrown as FactoryServicesException,
                // with the inner exception kept.
                throw new FactoryServicesException(STRUtils.Format("Une erreur est survenue lors de la création de l'instance : {0}-->{1}", in_InfosService.Name, in_InfosService.ClassFullName), e);
            }

            this.DoBuildService((SERV) _Service, in_InfosService);

            return (SERV) _Service;
        }

        /// <summary>
        /// Build the service type
        /// </summary>
        /// <param name="in_InfosService">Infos Service</param>
        /// <returns>An instance of an service</returns>
        private ArgsWrapperService<SERV> BuildTypeService(INFOSSERV in_InfosService)
        {
            ArgsWrapperService<SERV> _Ret = new ArgsWrapperService<SERV>();

            _Ret.TypeService = in_InfosService.ClassFullName;
            this.CheckTypeService(_Ret.TypeService, in_InfosService);

            // SOA rules apply only when both the factory and the service type ask for SOA
            // compilation.
            Boolean _IsSOACompilation = (InfosElement.SOACompilation && InnerFactoryServicesUtils.IsSOACompilation(_Ret.TypeService, true));
                
            //On récupère les infos de synchronisation
            SyncServiceAttribute _DescriptionSyncService = null;

            // On regarde si le service est synchronizable 
            _DescriptionSyncService = InnerFactoryServicesUtils.GetAttributeSynchronize(_Ret.TypeService);
            if (_DescriptionSyncService != null && _DescriptionSyncService.Synchronization)
            {
                _Ret.TypeSyncService = _DescriptionSyncService.TypeSynchro;
            }

            #region Validations
            //On vérifie les infos de persistences
            this.CheckCoherencePersistance(_Ret.TypeService, in_InfosService);

            //Assemblage
            if (_IsSOACompilation)
            {
                this.CheckEnvironnementSOA(_Ret, in_InfosService);
            }

            if (in_InfosService.InterfaceFullName != null)
            {
                _Ret.TypeFacadeService = in_InfosService.InterfaceFullName;

                //Est ce que l'interface est une interface
                this.CheckTypeFacade(_Ret.TypeFacadeService, in_InfosService);
            }

            //On vérifie la cohérence entre le service et la classe de synchronisation
            this.CheckCoherenceSyncService(_Ret, in_InfosService, _IsSOACompilation);

            //on vérifie que le service implémente la bonne interface d'instanciation
            this.CheckInterfaceTypeService(_Ret.TypeService, in_InfosService);

            //on vérifie que le service implémente la bonne interface utilisateur
            this.CheckInterfaceUserTypeService(_Ret.TypeService, in_InfosService);

            #endregion

            DoBuildTypeService(_Ret.TypeService, in_InfosService);

            return _Ret;
        }

        /// <summary>
        /// Call the service implemented callback service initialisation 
        /// </summary>
        /// <param name="in_Service">The service instance</param>
        /// <param name="in_InfosService">Infos Service</param>
        private void CallBackInitService(SERV in_Service, INFOSSERV in_InfosService)
        {
            //On appel l'initialisation du service
            try
            {
                // Init receives this factory as its context, which is how the service learns its
                // owner; a second Init on the same instance throws.
                in_Service.Init(this, in_InfosService);
            }
            catch (Exception e)
            {
                throw new FactoryServicesException(STRUtils.Format("Une erreur est survenue lors de l'appel de la méthode init du Service : {0}-->{1}", in_InfosService.Name, in_InfosService.ClassFullName), e);
            }
 
            this.DoCallBackInitService(in_Service, in_InfosService);
        }

     

        /// <summary>
        /// On crée un nouvelle instance d'un Service
        /// </summary>
        /// <param name="in_InfosService">Infos Service</param>
        /// <param name="in_ArgsWrapperService">Arguments reçus</param>
        /// <returns>An instance of an service</returns>
        private SERV NewInstanceService(INFOSSERV in_InfosService, IITCArgsWrapperService<SERV> in_ArgsWrapperService)
        {
            //On crée un nouvelle instance d'un Service
            SERV _ServiceInstance = this.BuildService(in_ArgsWrapperService, in_InfosService);

            //On appel la méthode init
            this.CallBackInitService(_ServiceInstance, in_InfosService);

            return _ServiceInstance;
        }

        /// <summary>
        /// On obtient une nouvelle instance d'un Service
        /// </summary>
        /// <param name="in_InfosService">Infos Service</param>
        /// <returns>Son type et son instance</returns>
        private ArgsWrapperService<SERV> NewInstanceService(INFOSSERV in_InfosService)
        {
            ArgsWrapperService<SERV> _ret = this.BuildTypeService(in_InfosService);

            _ret.Service = this.NewInstanceService(in_InfosService, _ret);

            return _ret;
        }

        /// <summary>
        /// On obtient une nouvelle instance d'un Service
        /// </summary>
        /// <param name="in_WrapperService">The service wrapper</param>
        /// <returns>An instance of an service</returns>
        private SERV NewInstanceService(ITCBaseWrapperService<INFOSSERV, SERV> in_WrapperService)
        {
            //Si le service est persistant
            if (in_WrapperService.InfosService.IsPersistant)
            {
                // The shared instance is created lazily on first request and then reused for every
                // later call.
                if (in_WrapperService.Service == null)
                    lock (this.SyncRoot)
                        if (in_WrapperService.Service == null)
                            in_WrapperService.Service = this.NewInstanceService(in_WrapperService.InfosService, in_WrapperService);
 
                return in_WrapperService.Service;
            }
            else
            {
                return this.NewInstanceService(in_WrapperService.InfosService, in_WrapperService);
            }
   
        }

        #endregion

        #region DiversMethode

        /// <summary>
        /// Try to find a service from the service description
        /// </summary>
		/// <param name="in_InfosElement">Infos Service</param>
        /// <returns>null if the service not exist</returns>
        private ITCBaseWrapperService<INFOSSERV, SERV> FindWrapperService(INFOSSERV in_InfosElement)
        {
            return (ITCBaseWrapperService<INFOSSERV, SERV>)this.services[FactoryServicesUtils.GetKey(in_InfosElement)];
        }

        /// <summary>
        /// Try to find a service from the service description
        /// </summary>
        /// <param name="in_NameService">Key of the service</param>
        /// <returns>null if the service not exist</returns>
        private ITCBaseWrapperService<INFOSSERV, SERV> FindWrapperService(string in_NameService)
        {
            return (ITCBaseWrapperService<INFOSSERV, SERV>)this.services[FactoryServicesUtils.GetKey(in_NameService)];
        }

        /// <summary>
        /// create a wrapper service
        /// </summary>
        /// <param name="in_InfosService">Infos Service</param>
        /// <param name="in_ArgsWrapperService">Args Wrapper service</param>
        private ITCBaseWrapperService<INFOSSERV, SERV> NewWrapperService(INFOSSERV in_InfosService, ArgsWrapperService<SERV> in_ArgsWrapperService)
        {
            // The wrapper is told whether this factory is synchronized, so it can build
            // accordingly.
            return ITCBaseWrapperService<INFOSSERV, SERV>.NewWrapperService(in_InfosService, in_ArgsWrapperService, this.IsSynchronized);
        }

        /// <summary>
        /// ajoute un service à la table
        /// </summary>
        /// <param name="in_InfosServ">InfosServ du service</param>
        /// <param name="in_WrapperService">Wrapper du service</param>
		private void Inner_Add(INFOSSERV in_InfosServ, ITCBaseWrapperService<INFOSSERV, SERV> in_WrapperService)
        {
            //On obtient la clef Correspondante
            services[FactoryServicesUtils.GetKey(in_InfosServ)] = in_WrapperService;
        }
        #endregion
   } // end class
}	// end namespace
