namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    /// <summary>
    /// Cette interface represente les Services InjectionTableControl d'Occam
    /// </summary>
    public interface IITCService : IITCBaseService
    {
        /// <summary>
        /// The factory that owns this service; it can be null.
        /// </summary>
        IITCFactoryServices Owner { get;}
    }

    /// <summary>
    /// Service qui connaît son synchroniseur.
    /// </summary>
    public interface IITCRefSyncService : IITCService, IITCBaseRefSyncService
    {
    }

    /// <summary>
    /// Synchroniseur d'un service; son Owner est la fabrique du service.
    /// </summary>
    public interface IITCSyncService : IITCService, IITCBaseSyncService
    {
    }
}
