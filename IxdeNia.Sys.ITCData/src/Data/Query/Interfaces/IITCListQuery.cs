/*
 * Internal list-query contract: Select fills a DataTable from an ITCSelectRequete, Update and
 * Delete run a named command on an instance and return an int, FluxToArray turns the flux into
 * objects.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using System.Data;

    internal interface IITCListQuery
    {
        int Delete(string commandName, ITCManagerDriver context, object instance);
        object[] FluxToArray();
        DataTable Select(ITCManagerDriver context, ITCSelectRequete select);
        int Update(string commandName, ITCManagerDriver context, object instance);

        int Count { get; }

        DataTable Flux { get; }
    }
}
