/*
 * Lists the field names of a quotation detail line as string constants equal to their identifiers.
 * Its keys from Quantity to BundleID appear with the same strings and in the same order in
 * QuotationBundleDetailsFieldsName. The keys before and after that run are specific to this class.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class QuotationDetailFieldsName
    {
        /// <summary>
        /// QuotationsID is the parent key. QuotationTaxDetailFieldsName exposes the same string
        /// under the member name OrdersID.
        /// </summary>
        public const string QuotationsID = "QuotationsID";
        /// <summary>
        /// ItemSKU, SKUDefault and the later ItemSKUOriginal are three separate SKU keys.
        /// </summary>
        public const string ItemSKU = "ItemSKU";
        public const string SKUDefault = "SKUDefault";
        public const string Name = "Name";
        public const string Quantity = "Quantity";
        public const string Price = "Price";
        public const string Discount = "Discount";
        public const string TaxRateValue = "TaxRateValue";
        public const string EcoTaxTI = "EcoTaxTI";
        public const string ProductID = "ProductID";
        public const string CustomFieldName = "CustomFieldName";
        public const string CustomFieldValue = "CustomFieldValue";
        /// <summary>
        /// Option1Name and Option2Name place the number before Name, unlike OptionName1 to
        /// OptionName3 further down. The two forms are different strings.
        /// </summary>
        public const string Option1Name = "Option1Name";
        public const string Option1Value = "Option1Value";
        public const string Option2Name = "Option2Name";
        public const string Option2Value = "Option2Value";
        public const string PriceBrut = "PriceBrut";
        public const string PriceNet = "PriceNet";
        public const string LineAmountBrut = "LineAmountBrut";
        public const string LineAmountNet = "LineAmountNet";
        public const string LineVATAmount = "LineVATAmount";
        public const string DiscountCoupon = "DiscountCoupon";
        public const string ParentID = "ParentID";
        public const string ItemOxID = "ItemOxID";
        public const string ItemSKUOriginal = "ItemSKUOriginal";
        public const string ItemName = "ItemName";
        public const string GrossPrice = "GrossPrice";
        public const string GrossAmount = "GrossAmount";
        public const string TaxRate = "TaxRate";
        public const string DiscountRate = "DiscountRate";
        public const string NetPrice = "NetPrice";
        public const string NetAmount = "NetAmount";
        public const string VATAmount = "VATAmount";
        public const string EcotaxValueTaxIncl = "EcotaxValueTaxIncl";
        public const string Attribute1Name = "Attribute1Name";
        public const string Attribute1Value = "Attribute1Value";
        public const string Attribute2Name = "Attribute2Name";
        public const string Attribute2Value = "Attribute2Value";
        public const string AttributeTextName = "AttributeTextName";
        public const string AttributeTextValue = "AttributeTextValue";
        public const string PdtOptID = "PdtOptID";
        public const string PdtOptDesc = "PdtOptDesc";
        public const string Offered = "Offered";
        public const string Free = "Free";
        public const string BundleID = "BundleID";
        /// <summary>
        /// OptionName1 to OptionName3 and their values are three numbered pairs, separate from the
        /// Option1Name and Option2Name pairs above.
        /// </summary>
        public const string OptionName1 = "OptionName1";
        public const string OptionValue1 = "OptionValue1";
        public const string OptionName2 = "OptionName2";
        public const string OptionValue2 = "OptionValue2";
        public const string OptionName3 = "OptionName3";
        public const string OptionValue3 = "OptionValue3";
        /// <summary>
        /// The packaging quantity and name, LinkedTo, ValnetiaLineID and TaxFormula close the
        /// class. None of them appear in QuotationBundleDetailsFieldsName.
        /// </summary>
        public const string PackagingQty = "PackagingQty";
        public const string PackagingName = "PackagingName";
        public const string LinkedTo = "LinkedTo";
        public const string ValnetiaLineID = "ValnetiaLineID";
        public const string TaxFormula = "TaxFormula";
    }
}
