/*
 * Holds per-user packaging prices: a UserId inherited from IProductUserIdEntity, a list of
 * whole-number-quantity items, and an optional default packaging price and name. DisableDiscount
 * is nullable, so it can also be left unset.
 */
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductUserPricePerPackagingEntity : IProductUserIdEntity, IITCMethodList<IProductPackagingItemEntity>
    {
        IProductPackagingItemEntity[] ProductPackagingItems { get; }
        bool? DisableDiscount { get; set; }
        double? DefaultPackagingPrice { get; set; }
        string DefaultPackagingName { get; set; }
        void Add(IProductPackagingItemEntity ProductPackagingItemEntity);
        void Clear();
    }
}
