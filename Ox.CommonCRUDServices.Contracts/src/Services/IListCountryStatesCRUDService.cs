/*
 * Returns country states that match a predicate as an array, with no identity.
 */
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListCountryStatesCRUDService
    {
        IDataCountryStates[] Select(IITCCritere predicate);
    }
}
