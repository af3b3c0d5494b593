/*
 * Defines a price-indexed packaging that holds items with whole-number quantities, and it inherits
 * PriceIndex from IProductPackagingPerPriceEntity. IProductPackagingV2Entity has the same shape
 * with fractional quantities.
 */
using System.Drawing; using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts.Rules;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingEntity : IProductPackagingPerPriceEntity, IITCMethodList<IProductPackagingItemEntity>
    {
        IProductPackagingItemEntity[] ProductPackagingItems { get; }
        void Add(IProductPackagingItemEntity ProductPackagingItemEntity);
        string DefaultPackagingName { get; set; }
        void Clear();
    }
}
