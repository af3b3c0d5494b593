/*
 * Lists the keys for the lines bundled under an order line. A row has its own bundle and bundled
 * item IDs, SKUs, name and option slots. After those come all the line keys of an ordinary order
 * detail. Each value equals its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderBundleDetailsFieldsName
    {
        /// <summary>
        /// OrderDetailID ties a bundle row to its parent order line.
        /// </summary>
        public const String OrderDetailID = "OrderDetailID";
        /// <summary>
        /// Bundle keys name the containing item and Bundled keys name the contained one, each with
        /// an OxID and a SKU.
        /// </summary>
        public const String BundleItemOxID = "BundleItemOxID";
        public const String BundledItemOxID = "BundledItemOxID";
        public const String BundleItemSKU = "BundleItemSKU";
        public const String BundledItemSKU = "BundledItemSKU";
        public const String BundledItemName = "BundledItemName";
        /// <summary>
        /// Three numbered option name and value pairs describe the bundled item; their names put
        /// the number last, as in BundledItemOptionName1.
        /// </summary>
        public const String BundledItemOptionName1 = "BundledItemOptionName1";
        public const String BundledItemOptionValue1 = "BundledItemOptionValue1";
        public const String BundledItemOptionName2 = "BundledItemOptionName2";
        public const String BundledItemOptionValue2 = "BundledItemOptionValue2";
        public const String BundledItemOptionName3 = "BundledItemOptionName3";
        public const String BundledItemOptionValue3 = "BundledItemOptionValue3";
        /// <summary>
        /// Quantity through BundleID are the same 41 keys, in the same order, as in
        /// OrderDetailFieldsName, so a change to one list usually needs the same change in the
        /// other.
        /// </summary>
        public const String Quantity = "Quantity";
        public const String Price = "Price";
        public const String Discount = "Discount";
        public const String TaxRateValue = "TaxRateValue";
        public const String EcoTaxTI = "EcoTaxTI";
        public const String ProductID = "ProductID";
        public const String CustomFieldName = "CustomFieldName";
        public const String CustomFieldValue = "CustomFieldValue";
        /// <summary>
        /// Option1Name style keys put the number in the middle, which differs from the
        /// BundledItemOptionName1 style above; both styles exist as separate keys.
        /// </summary>
        public const String Option1Name = "Option1Name";
        public const String Option1Value = "Option1Value";
        public const String Option2Name = "Option2Name";
        public const String Option2Value = "Option2Value";
        /// <summary>
        /// Amounts appear twice, once with Brut and Net names and once with Gross, Net and VAT
        /// names, as distinct keys.
        /// </summary>
        public const String PriceBrut = "PriceBrut";
        public const String PriceNet = "PriceNet";
        public const String LineAmountBrut = "LineAmountBrut";
        public const String LineAmountNet = "LineAmountNet";
        public const String LineVATAmount = "LineVATAmount";
        public const String DiscountCoupon = "DiscountCoupon";
        public const String ParentID = "ParentID";
        public const String ItemOxID = "ItemOxID";
        public const String ItemSKUOriginal = "ItemSKUOriginal";
        public const String ItemName = "ItemName";
        public const String GrossPrice = "GrossPrice";
        public const String GrossAmount = "GrossAmount";
        public const String TaxRate = "TaxRate";
        public const String DiscountRate = "DiscountRate";
        public const String NetPrice = "NetPrice";
        public const String NetAmount = "NetAmount";
        public const String VATAmount = "VATAmount";
        public const String EcotaxValueTaxIncl = "EcotaxValueTaxIncl";
        /// <summary>
        /// Two numbered attribute name and value pairs plus one text attribute pair follow, then
        /// product option ID and description keys.
        /// </summary>
        public const String Attribute1Name = "Attribute1Name";
        public const String Attribute1Value = "Attribute1Value";
        public const String Attribute2Name = "Attribute2Name";
        public const String Attribute2Value = "Attribute2Value";
        public const String AttributeTextName = "AttributeTextName";
        public const String AttributeTextValue = "AttributeTextValue";
        public const String PdtOptID = "PdtOptID";
        public const String PdtOptDesc = "PdtOptDesc";
        public const String Offered = "Offered";
        public const String Free = "Free";
        public const String BundleID = "BundleID";
    }
}
