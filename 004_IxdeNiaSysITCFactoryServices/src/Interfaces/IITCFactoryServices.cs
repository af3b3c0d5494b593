using System;

namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    /// <summary>
    /// Cette interface represente le factory du service
    /// </summary>	
    public interface IITCBaseService : IxdeNia.Sys.Interfaces.IITCObject, IxdeNia.Sys.Interfaces.IITCSyncClasse
    {
        IITCInfosElement InfosElement { get; }
        /// <summary>
        /// The context is typically the owning factory; implementers call the base Init before
        /// reading it.
        /// </summary>
        void Init(object context, IITCInfosElement infosElement);
    }

    public interface IITCBaseSyncService : IITCBaseService
    {
        /// <summary>
        /// The service that this synchronizer wraps.
        /// </summary>
        IITCBaseService Service { get; }
    }

    public interface IITCBaseFactory<T, U> : IITCBaseService where T : IITCBaseService where U : IITCInfosElement
    {
        /// <summary>
        /// Registers a descriptor; NewService then builds instances from it.
        /// </summary>
        void Add(U in_InfosService);

        /// <summary>
        /// Instanciation du service
        /// </summary>
        /// <returns>Represente le Service</returns>
        T NewService(U in_InfosService);

        /// <summary>
        /// Indexeur de service par nom
        /// </summary>
        /// <param name="name">Nom du service</param>
        T this[string name] { get; }

        /// <summary>
        /// Indexeur de service par Type
        /// </summary>		
        T this[U InfosService] { get; }
    }
}
