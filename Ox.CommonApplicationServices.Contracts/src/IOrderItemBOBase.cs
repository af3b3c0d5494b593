/*
 * Line fields shared by the order line contracts: code, name, product language, prices with and
 * without VAT, discount and tax rates, eco-tax, stock flag, weight and dimensions. Quantity is
 * declared in each derived contract instead, as int in one and double in the other.
 */
using Ox.Sys.OxServices.Entity;
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderItemBOBase : IEntity, System.IDisposable
    {
        string Code { get; set; }

        string Name { get; set; }

        double? DiscountRate { get; set; }

        double? EcoTaxValueTaxIncluded { get; set; }

        string ProductLanguageISOCode { get; set; }

        double? TaxRate { get; set; }

        double? UnitPriceVATIncluded { get; set; }

        double? UnitPriceVATExcluded { get; set; }

        bool? UpdateStock { get; set; }

        int? Weight { get; set; }

        int? DimensionHeight { get; set; }

        int? DimensionLength { get; set; }

        int? DimensionWidth { get; set; }
    }
}
