/*
 * Lists the order tax detail field names as string constants equal to their identifiers.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderTaxDetailFieldsName
    {
        /// <summary>
        /// QuotationTaxDetailFieldsName has the same members minus TaxType, but its OrdersID holds
        /// "QuotationsID" instead of "OrdersID".
        /// </summary>
        public const string OrdersID = "OrdersID";
        public const string TaxRate = "TaxRate";
        public const string TotalNetVATExcl = "TotalNetVATExcl";
        public const string VATAmount = "VATAmount";
        public const string TaxRateID = "TaxRateID";
        public const string TaxRateName = "TaxRateName";
        public const string TaxType = "TaxType";
    }
}
