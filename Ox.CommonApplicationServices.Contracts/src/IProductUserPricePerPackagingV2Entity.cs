/*
 * Has the same shape as IProductUserPricePerPackagingEntity but holds
 * IProductPackagingItemV2Entity items with double quantities. It is the type that
 * Product_UpdateUserPricePerPackaging accepts.
 */
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductUserPricePerPackagingV2Entity : IProductUserIdEntity, IITCMethodList<IProductPackagingItemV2Entity>
    {
        IProductPackagingItemV2Entity[] ProductPackagingItems { get; }
        bool? DisableDiscount { get; set; }
        double? DefaultPackagingPrice { get; set; }
        string DefaultPackagingName { get; set; }
        void Add(IProductPackagingItemV2Entity ProductPackagingItemV2Entity);
        void Clear();
    }
}
