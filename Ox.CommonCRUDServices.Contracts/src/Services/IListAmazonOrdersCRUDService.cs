/*
 * Read contract returning Amazon orders that match a predicate, as an array.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListAmazonOrdersCRUDService
    {
        IDataAmazonOrders[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
