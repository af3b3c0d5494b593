/*
 * Holds the second set of product keys, which put an underscore after Product, so Product_Add and
 * ProductServices.ProductV2Add are different strings; as consts, their values are fixed into the
 * calling assemblies at build time.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class ProductV2Services
    {
        public const string Product_Add = "Product_Add";
        public const string Product_Duplicate = "Product_Duplicate";
        public const string Product_Update = "Product_Update";
        public const string Product_Import = "Product_Import";
        public const string Product_Get = "Product_Get";
        public const string Product_GetList = "Product_GetList";
        public const string Product_AddLinkedItem = "Product_AddLinkedItem";
        public const string Product_AddWithSharedStock = "Product_AddWithSharedStock";
        public const string Product_BatchImport = "Product_BatchImport";
    }
}
