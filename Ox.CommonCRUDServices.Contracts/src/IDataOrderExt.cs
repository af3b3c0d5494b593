/*
 * Extends IDataOrder with order lines and tax lines. NewDataOrderDetail and NewDataOrderTaxDetail
 * return items of the types that AddDetail and AddTaxDetail accept. Details and TaxDetails expose
 * the collected items through getter-only array properties.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderExt : IDataOrder
    {
        IDataOrderDetail NewDataOrderDetail();

        IDataOrderTaxDetail NewDataOrderTaxDetail();

        IDataOrderDetail[] Details { get; }

        void AddDetail(IDataOrderDetail item);

        IDataOrderTaxDetail[] TaxDetails { get; }

        void AddTaxDetail(IDataOrderTaxDetail taxDetail);
    }
}
