/*
 * Mirrors IProductPackagingEntity but holds IProductPackagingItemV2Entity items, which have double
 * quantities. It is the packaging type that Product_UpdatePackaging takes.
 */
using System.Drawing; using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts.Rules;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingV2Entity : IProductPackagingPerPriceEntity, IITCMethodList<IProductPackagingItemV2Entity>
    {
        IProductPackagingItemV2Entity[] ProductPackagingItems { get; }
        void Add(IProductPackagingItemV2Entity ProductPackagingItemEntity);
        string DefaultPackagingName { get; set; }
        void Clear();
    }
}
