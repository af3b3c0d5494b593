/*
 * Holds invoicing settings: an enable value stored as a short rather than a bool, an invoice
 * prefix and the last counter value, which is required.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataInvoiceProperties : IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        short EnableInvoicing { get; set; }
        string InvoicePrefix { get; set; }
        int LastCounterValue { get; set; }
    }
}
