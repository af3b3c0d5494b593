/*
 * Four string constants for product facet fields: product, option type, option value and type.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class ProductFacetsFieldsName
    {
        public const string ProductID = "ProductID";
        public const string OptionTypeID = "OptionTypeID";
        public const string OptionValueID = "OptionValueID";
        public const string Type = "Type";
    }
}
