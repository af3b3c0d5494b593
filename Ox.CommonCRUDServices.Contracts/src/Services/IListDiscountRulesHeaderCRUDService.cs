/*
 * Returns discount rule headers that match a predicate for an identity, as an array.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListDiscountRulesHeaderCRUDService
    {
        IDataDiscountRulesHeader[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
