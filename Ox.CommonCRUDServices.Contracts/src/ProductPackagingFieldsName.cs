/*
 * Holds the packaging keys. Most equal their constant's name, but one is an alias and two join
 * other keys' values with underscores.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public static class ProductPackagingFieldsName
    {
        public const string ProductID = "ProductID";
        public const string ProductPriceID = "ProductPriceID";
        public const string Name = "Name";
        public const string Quantity = "Quantity";
        public const string ItemSKU = "ItemSKU";
        public const string Price = "Price";
        public const string ToDelete = "ToDelete";
        /// <summary>
        /// PackagingPriceID holds "ProductPriceID", the same value as ProductPriceID, so both
        /// constants name one key.
        /// </summary>
        public const string PackagingPriceID = "ProductPriceID";
        /// <summary>
        /// The value joins the ProductID, ProductPriceID and ToDelete values with underscores; it
        /// is written out literally and does not follow changes to those constants.
        /// </summary>
        public const string PackagingSorted = "ProductID_ProductPriceID_ToDelete";
        /// <summary>
        /// Likewise joins the UserID and ToDelete values with an underscore.
        /// </summary>
        public const string UserPackagingSorted = "UserID_ToDelete";
        public const string UserID = "UserID";
        public const string DisableDiscount = "DisableDiscount";
        public const string DefaultPackagingPrice = "DefaultPackagingPrice";
        public const string DefaultPackagingName = "DefaultPackagingName";
        public const string Optional = "Optional";
    }
}
