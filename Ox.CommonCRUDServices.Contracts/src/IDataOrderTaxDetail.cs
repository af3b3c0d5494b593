/*
 * Holds one line of an order's tax breakdown: the rate, the net total excluding VAT and the VAT
 * amount. IDataOrderExt collects these lines through TaxDetails and AddTaxDetail.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderTaxDetail : IInfosData, IValnetiaData, IData
    {
        int? OrdersID { get; set; }
        double TaxRate { get; set; }
        double TotalNetVATExcl { get; set; }
        double VATAmount { get; set; }
        int? TaxRateID { get; set; }
        string TaxRateName { get; set; }
        byte? TaxType { get; set; }
    }
}
