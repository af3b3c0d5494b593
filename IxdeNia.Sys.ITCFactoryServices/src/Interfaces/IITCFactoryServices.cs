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

    /// <summary>
    /// Fabrique synchronisée : elle enveloppe une fabrique et partage son objet de verrou.
    /// </summary>
    public interface IITCBaseSyncFactory<T, U> : IITCBaseFactory<T, U>, IITCBaseSyncService where T : IITCBaseService where U : IITCInfosElement
    {
    }

    /// <summary>
    /// Cette interface represente la fabrique des services d'un assembly
    /// </summary>
    public interface IITCFactoryServices : IITCBaseFactory<IITCService, IITCInfosService>
    {
    }

    /// <summary>
    /// Fabrique de services qui connaît son synchroniseur.
    /// </summary>
    public interface IITCRefSyncFactoryServices : IITCFactoryServices, IITCBaseRefSyncService
    {
    }

    /// <summary>
    /// Synchroniseur d'une fabrique de services.
    /// </summary>
    public interface IITCSyncFactoryServices : IITCFactoryServices, IITCBaseSyncFactory<IITCService, IITCInfosService>
    {
    }
}
