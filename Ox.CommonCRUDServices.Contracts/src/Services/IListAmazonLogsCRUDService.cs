/*
 * Read contract returning Amazon log entries that match a predicate, as an array.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListAmazonLogsCRUDService
    {
        IDataAmazonLogs[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
