/*
 * Contract for fetching web statistics as an array, filtered by a criterion for a caller identity.
 */
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;

namespace Ox.WebCRUDServices.Services
{
    public interface IListWebStatCRUDService
    {
        IDataWebStat[] Select(IWSIdentity identity, IITCCritere predicate);
    }
}
