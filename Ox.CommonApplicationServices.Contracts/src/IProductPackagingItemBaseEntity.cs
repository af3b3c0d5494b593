/*
 * Holds the fields shared by both packaging item versions. Price and Optional are nullable, so
 * they can hold null as distinct from 0 or false.
 */
using System.Drawing; using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts.Rules;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingItemBaseEntity : IEntity
    {
        string ItemSKU { get; set; }
        string Name { get; set; }
        double? Price { get; set; }
        bool? Optional { get; set; }
    }
}
