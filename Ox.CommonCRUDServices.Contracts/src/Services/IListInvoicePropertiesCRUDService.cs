/*
 * Returns invoice properties that match a predicate for an identity, as an array.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListInvoicePropertiesCRUDService
    {
        IDataInvoiceProperties[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
