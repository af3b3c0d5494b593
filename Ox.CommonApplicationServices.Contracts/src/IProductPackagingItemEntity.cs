/*
 * Adds an int Quantity to the shared item fields, so half an item cannot be expressed here;
 * IProductPackagingItemV2Entity uses a double instead.
 */
using System.Drawing; using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts.Rules;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingItemEntity : IProductPackagingItemBaseEntity, System.IDisposable
    {
        int Quantity { get; set; }
    }
}
