/*
 * Holds quotation keys as consts equal to their names, offering reads, a delete and a count but no
 * Add or Update key.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class QuotationServices
    {
        public const string QuotationGet = "QuotationGet";
        public const string QuotationDelete = "QuotationDelete";
        public const string QuotationGetDetails = "QuotationGetDetails";
        public const string QuotationGetMoreDetails = "QuotationGetMoreDetails";
        public const string QuotationGetList = "QuotationGetList";
        public const string QuotationGetSummaryList = "QuotationGetSummaryList";
        public const string QuotationCount = "QuotationCount";
    }
}
