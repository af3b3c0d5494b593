/*
 * Lists the quotation tax detail field names as string constants. The member OrdersID holds
 * "QuotationsID", so OrderTaxDetailFieldsName.OrdersID and this OrdersID give different strings
 * under the same member name.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class QuotationTaxDetailFieldsName
    {
        public const string OrdersID = "QuotationsID";
        public const string TaxRate = "TaxRate";
        public const string TotalNetVATExcl = "TotalNetVATExcl";
        public const string VATAmount = "VATAmount";
        public const string TaxRateID = "TaxRateID";
        public const string TaxRateName = "TaxRateName";
    }
}
