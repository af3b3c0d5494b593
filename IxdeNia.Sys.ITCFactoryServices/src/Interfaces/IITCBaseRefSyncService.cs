/*
 * Contract for a service that exposes the synchronizer wrapping it.
 */
namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    public interface IITCBaseRefSyncService
    {
        IITCBaseSyncService InstanceSyncService { get;}
    }
}
