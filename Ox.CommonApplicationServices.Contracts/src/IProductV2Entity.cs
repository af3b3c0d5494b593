/*
 * Extends the base product with double-valued stock fields. QuantityInStock and QuantityReorder
 * use IQuantityV2Entity, and the ten nullable UnitsForSale fields can hold fractional amounts such
 * as 0.5 or be left null.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;


namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("Product")]
    public interface IProductV2Entity : IProductBaseEntity, System.IDisposable
    {
        IQuantityV2Entity QuantityInStock { get; set; }
        IQuantityV2Entity QuantityReorder { get; set; }
        double? UnitsForSale { get; set; }
        double? UnitsForSale1 { get; set; }
        double? UnitsForSale2 { get; set; }
        double? UnitsForSale3 { get; set; }
        double? UnitsForSale4 { get; set; }
        double? UnitsForSale5 { get; set; }
        double? UnitsForSale6 { get; set; }
        double? UnitsForSale7 { get; set; }
        double? UnitsForSale8 { get; set; }
        double? UnitsForSale9 { get; set; }
    }
}
