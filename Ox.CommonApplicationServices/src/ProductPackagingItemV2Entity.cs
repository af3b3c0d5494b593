/*
 * Adds a quantity to the packaging item fields of its base class, so each packaging line gives the
 * article, how many, the name, the price and whether the item is optional.
 */
using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// packaging item class
    /// </summary>
    [Serializable]
    [XmlRoot("ProductPackagingItem")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class ProductPackagingItemV2Entity : ProductPackagingItemBaseEntity, IProductPackagingItemV2Entity
    {
        /// <summary>
        /// Quantity of this item
        /// </summary>
        public double Quantity { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ProductPackagingItemV2Entity() : base() { }

        /// <summary>
        /// Optional is null when left out; Price and Optional can be null, but Quantity cannot.
        /// </summary>
        public ProductPackagingItemV2Entity(string itemSKU, double quantity, string name, double? price, bool? optional = null)
        {
            ItemSKU = itemSKU;
            Quantity = quantity;
            Name = name;
            Price = price;
            Optional = optional;
        }
       
    }
}
