/*
 * Connector entry pairing a manager name with a class full name.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces
{
    public interface IITCInfosConnecteurManagerQuery
    {
        string ClassFullName { get; }
        string NameManager { get; }
    }
}
