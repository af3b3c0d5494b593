/*
 * Records a comment against an order. Both OrderID and PMProcessorCode are required ints.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderChangeLog : IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        int OrderID { get; set; }
        int PMProcessorCode { get; set; }
        string Comment { get; set; }
    }
}
