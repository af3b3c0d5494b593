/*
 * Lists the keys for an order line. These cover the owning order, SKUs, name, quantity and prices,
 * taxes and discounts, option and attribute slots, bundle and parent links, packaging, tax formula
 * data, delivery date, weight and dimensions. Each value equals its identifier.
 * OrderBundleDetailsFieldsName repeats the block from Quantity to BundleID.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderDetailFieldsName
    {
        /// <summary>
        /// OrdersID is the key that links a line to its order, and OrderDetailItemTaxesFieldsName
        /// uses the same "OrdersID" key.
        /// </summary>
        public const String OrdersID = "OrdersID";
        public const String ItemSKU = "ItemSKU";
        public const String SKUDefault = "SKUDefault";
        public const String Name = "Name";
        public const String Quantity = "Quantity";
        public const String Price = "Price";
        public const String Discount = "Discount";
        public const String TaxRateValue = "TaxRateValue";
        public const String EcoTaxTI = "EcoTaxTI";
        public const String ProductID = "ProductID";
        public const String CustomFieldName = "CustomFieldName";
        public const String CustomFieldValue = "CustomFieldValue";
        /// <summary>
        /// Option1Name style keys, two slots, sit beside the later OptionName1 style keys, three
        /// slots, as separate keys.
        /// </summary>
        public const String Option1Name = "Option1Name";
        public const String Option1Value = "Option1Value";
        public const String Option2Name = "Option2Name";
        public const String Option2Value = "Option2Value";
        /// <summary>
        /// Prices and amounts are named twice, with Brut and Net names and with Gross, Net and VAT
        /// names, and each name is its own key.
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
        /// <summary>
        /// The three OptionName and OptionValue pairs, and every key after them, appear only here,
        /// not in OrderBundleDetailsFieldsName.
        /// </summary>
        public const String OptionName1 = "OptionName1";
        public const String OptionValue1 = "OptionValue1";
        public const String OptionName2 = "OptionName2";
        public const String OptionValue2 = "OptionValue2";
        public const String OptionName3 = "OptionName3";
        public const String OptionValue3 = "OptionValue3";
        /// <summary>
        /// PackagingQty and PackagingName describe the packaging a line was sold in; LinkedTo and
        /// ValnetiaLineID are link keys.
        /// </summary>
        public const String PackagingQty = "PackagingQty";
        public const String PackagingName = "PackagingName";
        public const String LinkedTo = "LinkedTo";
        public const String ValnetiaLineID = "ValnetiaLineID";
        /// <summary>
        /// TaxFormula and AmountTaxList are separate keys for the tax data of a line, beside the
        /// per-tax rows in OrderDetailItemTaxesFieldsName.
        /// </summary>
        public const String TaxFormula = "TaxFormula";
        public const String AmountTaxList = "AmountTaxList";
        public const String ItemDeliveryDate = "ItemDeliveryDate";
        /// <summary>
        /// Weight and three dimension keys, height, width and length, close the list.
        /// </summary>
        public const String Weight = "Weight";
        public const String DimensionHeight = "DimensionHeight";
        public const String DimensionWidth = "DimensionWidth";
        public const String DimensionLength = "DimensionLength";
    }
}
