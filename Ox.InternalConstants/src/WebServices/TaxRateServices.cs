/*
 * Holds one const key, TaxRateGetList, whose value equals its name.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class TaxRateServices
    {
        public const string TaxRateGetList = "TaxRateGetList";
    }
}
