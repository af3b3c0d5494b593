/*
 * Three string constants naming the fields that link a product to a bundled product and its
 * quantity.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class ProductBundlesFieldsName
    {
        public const string ProductID = "ProductID";
        public const string BundledProductID = "BundledProductID";
        public const string BundledQuantity = "BundledQuantity";
    }
}
