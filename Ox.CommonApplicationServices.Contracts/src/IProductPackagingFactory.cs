/*
 * Creates instances of each packaging-related entity. Only the two item methods take arguments,
 * and they seed an item from SKU, quantity, name, price and optional flag.
 */
using System.Drawing; using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingFactory : IOxEntityFactory
    {
        IProductPackagingEntity NewProductPackagingEntity();
        IProductPackagingV2Entity NewProductPackagingV2Entity();
        IProductPackagingPerPriceEntity NewProductPackagingPerPriceEntity();
        IProductUserPricePerPackagingEntity NewProductUserPricePerPackagingEntity();
        IProductUserPricePerPackagingV2Entity NewProductUserPricePerPackagingV2Entity();
        IProductPackagingOptionsEntity NewProductPackagingOptionsEntity();
        IProductPackagingItemEntity NewProductPackagingItemEntity(string itemSKU, int quantity, string name, double? price, bool? optional = null);
        /// <summary>
        /// Takes quantity as a double, so a value such as 2.5 is kept, whereas
        /// NewProductPackagingItemEntity accepts only whole numbers. Omitting optional passes null,
        /// not false.
        /// </summary>
        IProductPackagingItemV2Entity NewProductPackagingItemV2Entity(string itemSKU, double quantity, string name, double? price, bool? optional = null);
        IProductUserIdEntity NewProductUserIdEntity();
    }
}
