/*
 * Holds a product's descriptive and shipping extras. These are the name, the short and long
 * descriptions, small and big image names, and meta title, description and keywords. They also
 * include days to ship, a ship price, a tax rate, an eco tax, a discount grid code, two handling
 * surcharges, an XML entity string and a task state.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataProductExt : IInfosData, IValnetiaData, IData
    {
        string Name { get; set; }
        string Description { get; set; }
        string LongDescription { get; set; }
        string SmallImgFileName { get; set; }
        string BigImgFileName { get; set; }
        string MetaDescription { get; set; }
        string MetaKeywords { get; set; }
        string MetaTitle { get; set; }
        int? DaysToShip { get; set; }
        double? ShipPrice { get; set; }
        /// <summary>
        /// TaxRate is an IDataTaxRate object rather than a number, unlike the double rates on the
        /// order records.
        /// </summary>
        IDataTaxRate TaxRate { get; set; }
        double? EcoTaxTI { get; set; }
        string DiscountGridCode { get; set; }
        double? HandlingSurcharge1ST { get; set; }
        double? HandlingSurchargeOthers { get; set; }
        string XmlProductEntity { get; set; }
        int? TaskState { get; set; }
    }
}
