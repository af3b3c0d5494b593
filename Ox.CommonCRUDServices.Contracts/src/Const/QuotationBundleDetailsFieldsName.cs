/*
 * Lists the field names of a quotation bundle detail line as string constants equal to their
 * identifiers. Twelve keys at the top (QuotationDetailID and the BundleItem and BundledItem keys)
 * are specific to this class. The rest, from Quantity to BundleID, repeat
 * QuotationDetailFieldsName in the same order with the same strings. A change to one of the shared
 * names therefore needs the same change in both classes to keep them aligned.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class QuotationBundleDetailsFieldsName
    {
        /// <summary>
        /// QuotationDetailID is singular here, while QuotationDetailFieldsName uses the plural
        /// QuotationsID, so the two classes name their parent key differently.
        /// </summary>
        public const string QuotationDetailID = "QuotationDetailID";
        /// <summary>
        /// Bundle and Bundled keys differ by only two letters, so BundleItemSKU and BundledItemSKU
        /// are distinct strings that must not be confused.
        /// </summary>
        public const string BundleItemOxID = "BundleItemOxID";
        public const string BundledItemOxID = "BundledItemOxID";
        public const string BundleItemSKU = "BundleItemSKU";
        public const string BundledItemSKU = "BundledItemSKU";
        public const string BundledItemName = "BundledItemName";
        /// <summary>
        /// BundledItemOptionName1 to 3 and their values form three numbered pairs, unlike
        /// Option1Name and Option2Name below, which have only two pairs and place the number first.
        /// </summary>
        public const string BundledItemOptionName1 = "BundledItemOptionName1";
        public const string BundledItemOptionValue1 = "BundledItemOptionValue1";
        public const string BundledItemOptionName2 = "BundledItemOptionName2";
        public const string BundledItemOptionValue2 = "BundledItemOptionValue2";
        public const string BundledItemOptionName3 = "BundledItemOptionName3";
        public const string BundledItemOptionValue3 = "BundledItemOptionValue3";
        /// <summary>
        /// The 41 shared keys with QuotationDetailFieldsName start here.
        /// </summary>
        public const string Quantity = "Quantity";
        public const string Price = "Price";
        public const string Discount = "Discount";
        public const string TaxRateValue = "TaxRateValue";
        public const string EcoTaxTI = "EcoTaxTI";
        public const string ProductID = "ProductID";
        public const string CustomFieldName = "CustomFieldName";
        public const string CustomFieldValue = "CustomFieldValue";
        public const string Option1Name = "Option1Name";
        public const string Option1Value = "Option1Value";
        public const string Option2Name = "Option2Name";
        public const string Option2Value = "Option2Value";
        /// <summary>
        /// PriceBrut and PriceNet stand beside GrossPrice and NetPrice below. LineAmountBrut and
        /// LineAmountNet likewise stand beside GrossAmount and NetAmount. Each spelling is a
        /// separate string.
        /// </summary>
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
        /// <summary>
        /// TaxRate here is separate from TaxRateValue above, and DiscountRate is separate from
        /// Discount.
        /// </summary>
        public const string TaxRate = "TaxRate";
        public const string DiscountRate = "DiscountRate";
        public const string NetPrice = "NetPrice";
        public const string NetAmount = "NetAmount";
        public const string VATAmount = "VATAmount";
        public const string EcotaxValueTaxIncl = "EcotaxValueTaxIncl";
        /// <summary>
        /// Attribute keys are two numbered name and value pairs plus one text name and value pair.
        /// </summary>
        public const string Attribute1Name = "Attribute1Name";
        public const string Attribute1Value = "Attribute1Value";
        public const string Attribute2Name = "Attribute2Name";
        public const string Attribute2Value = "Attribute2Value";
        public const string AttributeTextName = "AttributeTextName";
        public const string AttributeTextValue = "AttributeTextValue";
        public const string PdtOptID = "PdtOptID";
        public const string PdtOptDesc = "PdtOptDesc";
        /// <summary>
        /// Offered and Free are two distinct keys.
        /// </summary>
        public const string Offered = "Offered";
        public const string Free = "Free";
        public const string BundleID = "BundleID";
    }
}
