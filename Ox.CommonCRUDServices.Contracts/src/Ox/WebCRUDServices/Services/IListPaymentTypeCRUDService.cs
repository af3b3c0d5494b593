/*
 * Contract for fetching payment types as an array; the criterion may be omitted and then defaults
 * to null.
 */
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;

namespace Ox.WebCRUDServices.Services
{
    public interface IListPaymentTypeCRUDService
    {
        IDataPaymentType[] Select(IWSIdentity identity, IITCCritere predicate = null);
    }
}
