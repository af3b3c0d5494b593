/*
 * Single-method contract to update invoice properties, returning an int result.
 */
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IInvoicePropertiesCRUDService
    {
        IDataResult<int> Update(IDataInvoiceProperties dataInvoiceProperties);
    }
}
