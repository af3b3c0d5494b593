/*
 * Read contract returning matching orders for an identity and a predicate, as an array.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListChannelPilotSolutionsOrdersCRUDService
    {
        IDataChannelPilotSolutionsOrders[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
