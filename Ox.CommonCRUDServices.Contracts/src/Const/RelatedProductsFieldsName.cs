/*
 * Five string constants naming the fields that link a product to a related product by type and
 * position, plus a DeleteRelatedProducts key.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class RelatedProductsFieldsName
    {
        public const string ProductID = "ProductID";
        public const string RelatedID = "RelatedID";
        public const string RelatedType = "RelatedType";
        public const string Position = "Position";
        public const string DeleteRelatedProducts = "DeleteRelatedProducts";
    }
}
