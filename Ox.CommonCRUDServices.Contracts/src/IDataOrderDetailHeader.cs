/*
 * Holds only the optional OrdersID that ties an order line to its order. IDataOrderDetail inherits
 * it.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderDetailHeader : IInfosData, IValnetiaData, IData
    {
        int? OrdersID { get; set; }
    }
}
