/*
 * Holds a single const key, ProductWebBlockUpdate, whose value equals its name.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class ProductWebBlockServices
    {
        public const string ProductWebBlockUpdate = "ProductWebBlockUpdate";
    }
}
