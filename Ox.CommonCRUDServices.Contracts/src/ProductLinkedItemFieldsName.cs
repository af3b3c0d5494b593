/*
 * Holds the keys for a link between a product and another product; ProductID and Position share
 * their values with the constants of the same name in ProductFieldsName.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// fields name related to product linked items
    /// </summary>
    public static class ProductLinkedItemFieldsName
    {
        public const string ProductID = "ProductID";
        public const string LinkedProductID = "LinkedProductID";
        public const string Position = "Position";
        public const string Quantity = "Quantity";
        /// <summary>
        /// ToDelete has the same value here as in ProductPackagingFieldsName.
        /// </summary>
        public const string ToDelete = "ToDelete";
        public const string Compulsory = "Compulsory";
        public const string Deletable = "Deletable";
        public const string Fixed = "Fixed";
        public const string Offered = "Offered";
    }
}
