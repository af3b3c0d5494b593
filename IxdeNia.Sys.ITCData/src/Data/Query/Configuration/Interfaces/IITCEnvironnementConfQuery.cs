/*
 * Query environment configuration: connector entries, manager entries, and the default manager
 * entry.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces
{
    public interface IITCEnvironnementConfQuery
    {
        IITCInfosConnecteurManagerQueryCollection ConnecteurManagerQuery { get; }

        IITCInfosManagerConfigQuery DefautManager { get; }

        IITCInfosManagerConfigQueryCollection ManagerConfQuery { get; }
    }
}
