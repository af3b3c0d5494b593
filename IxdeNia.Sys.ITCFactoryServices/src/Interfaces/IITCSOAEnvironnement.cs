namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    /// <summary>
    /// Cette interface represente l'environnement SOA, où sont enregistrées les fabriques de services
    /// </summary>
    public interface IITCSOAEnvironnement : IITCBaseService
    {
    }

    /// <summary>
    /// Environnement SOA qui connaît son synchroniseur.
    /// </summary>
    public interface IITCRefSyncSOAEnvironnement : IITCSOAEnvironnement, IITCBaseRefSyncService
    {
    }

    /// <summary>
    /// Synchroniseur de l'environnement SOA.
    /// </summary>
    internal interface IITCInternalSyncSOAEnvironnement : IITCInternalSOAEnvironnement, IITCBaseSyncFactory<IITCFactoryServices, IITCInfosFactoryServices>
    {
    }
}
