/*
 * Declares one order line: item ids and SKUs, quantity, prices, discount, tax and line amounts,
 * two option name/value pairs, packaging, bundle and link ids, a delivery date and dimensions. It
 * ties to its order through OrdersID, which it inherits from IDataOrderDetailHeader. IDataOrderExt
 * gathers these lines through Details and AddDetail.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using System;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderDetail : IDataOrderDetailHeader, IInfosData, IValnetiaData, IData
    {
        string CustomFieldName { get; set; }
        string CustomFieldValue { get; set; }
        double? Discount { get; set; }
        double? EcoTaxTI { get; set; }
        string ItemSKU { get; set; }
        double? LineAmountBrut { get; set; }
        double? LineAmountNet { get; set; }
        double? LineVATAmount { get; set; }
        string Name { get; set; }
        /// <summary>
        /// There are two fixed option slots, each a name paired with a value. On IDataProduct,
        /// Option1 and Option2 are single strings instead.
        /// </summary>
        string Option1Name { get; set; }
        string Option1Value { get; set; }
        string Option2Name { get; set; }
        string Option2Value { get; set; }
        double? Price { get; set; }
        double? PriceBrut { get; set; }
        double? PriceNet { get; set; }
        int? ProductID { get; set; }
        double? Quantity { get; set; }
        string SKUDefault { get; set; }
        double? TaxRateValue { get; set; }
        string DiscountCoupon { get; set; }
        string PdtOptDesc { get; set; }
        /// <summary>
        /// ParentID, BundleID and LinkedTo are all optional ids, so a line can leave them unset.
        /// </summary>
        int? ParentID { get; set; }
        byte? Offered { get; set; }
        int? BundleID { get; set; }
        double? PackagingQty { get; set; }
        string PackagingName { get; set; }
        int? LinkedTo { get; set; }
        string TaxFormula { get; set; }
        string AmountTaxList { get; set; }
        DateTime? ItemDeliveryDate { get; set; }
        double? DimensionHeight { get; set; }
        double? DimensionLength { get; set; }
        double? DimensionWidth { get; set; }
        double? Weight { get; set; }
    }
}
