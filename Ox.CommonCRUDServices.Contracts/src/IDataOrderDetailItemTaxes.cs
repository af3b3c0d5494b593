/*
 * Records one tax rate applied to an order line. It refers to the order, the detail line, the item
 * and the tax rate through optional ids, and carries a required RelatedOperation byte.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderDetailItemTaxes : IInfosData, IValnetiaData, IData
    {
        int? ItemOxID { get; set; }
        int? OrderDetailID { get; set; }
        int? OrdersID { get; set; }
        byte RelatedOperation { get; set; }
        double? TaxRate { get; set; }
        string TaxRateName { get; set; }
        int? TaxRateOxID { get; set; }
    }
}
