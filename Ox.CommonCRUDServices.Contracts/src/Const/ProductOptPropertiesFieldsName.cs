/*
 * Five string constants naming the product option display properties, each value equal to its
 * identifier.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class ProductOptPropertiesFieldsName
    {
        public const string ProductTypeID = "ProductTypeID";
        public const string PdtOptTypeCount = "PdtOptTypeCount";
        public const string LayoutType = "LayoutType";
        public const string PdtOptPerRow = "PdtOptPerRow";
        public const string ImgWidth = "ImgWidth";
    }
}
