/*
 * Holds underscore-style quotation keys matching QuotationGet, QuotationGetDetails and
 * QuotationGetMoreDetails, as distinct strings.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class QuotationV2Services
    {
        public const string Quotation_Get = "Quotation_Get";
        public const string Quotation_GetDetails = "Quotation_GetDetails";
        public const string Quotation_GetMoreDetails = "Quotation_GetMoreDetails";
    }
}
