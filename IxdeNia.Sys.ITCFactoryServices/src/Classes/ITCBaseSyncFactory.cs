using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.ITCFactoryServices.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
	/// <summary>
	/// Manageur de services par interface et synchronisé
	/// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="U"></typeparam>
    /// <typeparam name="SERV"></typeparam>
    /// <typeparam name="INFOSSERV"></typeparam>
    public abstract class ITCBaseSyncFactory<T,U,SERV,INFOSSERV> : 
		ITCBaseSyncService<T,U>, 
		IITCBaseSyncFactory<SERV,INFOSSERV>
        where T : IITCBaseFactory<SERV,INFOSSERV>
        where U : IITCInfosFactory
        where SERV : IITCBaseService
        where INFOSSERV : IITCInfosElement
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="in_Service"></param>
        protected ITCBaseSyncFactory(T in_Service) : 
            base(in_Service)
        {
        }

        #region add

        /// <summary>
		/// add a service description
		/// </summary>
		/// <param name="in_InfosService"></param>
		public virtual void Add(INFOSSERV in_InfosService)
        {
            // Adds are serialized on the wrapped factory's lock, so registrations from several
            // threads do not collide in the table.
            lock (this.SyncRoot)
            {
                this.Service.Add(in_InfosService);
            }
        }

        #endregion

        #region new

        /// <summary>
		/// Create a new Service
		/// </summary>
		/// <param name="in_InfosService"></param>
		/// <remarks>Usefull for singleton pattern</remarks>
		public virtual SERV NewService(INFOSSERV in_InfosService)
		{
			// This call takes no lock here; the wrapped factory locks its own table insertion when
			// it is synchronized.
			return this.Service.NewService(in_InfosService);
        }
		#endregion

        #region Accesseurs

		/// <summary>
		/// Retourne le service cherché
		/// </summary>
		/// <param name="name">Nom du service cherché</param>
		/// <returns>Le service demandé sinon null</returns>
		public virtual SERV this[string name]
		{
			get
			{
				// Lookups are not locked, so they can run alongside an Add.
				return this.Service[name];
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
				return this.Service[InfosService];
			}
		}
		#endregion
    } //end class
}	// end namespace
