/*
 * Adds a double Quantity to the shared item fields, so amounts like 1.5 are allowed. V2 packaging
 * entities hold this item type.
 */
using System.Drawing; using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts.Rules;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingItemV2Entity : IProductPackagingItemBaseEntity, System.IDisposable
    {
        double Quantity { get; set; }
    }
}
