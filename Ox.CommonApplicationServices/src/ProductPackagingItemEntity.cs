#region

using System;
using Ox.Sys;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;
using Ox.Sys.OxServices;

#endregion

namespace Ox.CommonApplicationServices
{
  /// <summary>
  /// Represents a packaging item
  /// </summary>
  [Serializable]
  [Ox.Sys.OxServices.Entity.ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
  [XmlRoot("ProductPackagingItem")]
  public class ProductPackagingItemEntity : ProductPackagingItemBaseEntity, IProductPackagingItemEntity
  {
    #region constructors
    /// <summary>
    /// 
    ///   Initializes a new instance of the ProductPackagingItemEntity class.
    /// 
    ///   Default constructors.
    /// 
    /// </summary>
    internal ProductPackagingItemEntity()
    {
    }

    /// <summary>
    /// Optional defaults to null, leaving it unset rather than false.
    /// </summary>
    public ProductPackagingItemEntity(string itemSKU, int quantity, string name, Nullable<double> price, Nullable<bool> optional = null)
    {
      ItemSKU = itemSKU;
      // Quantity is stored as given; zero and negative values are not rejected here.
      Quantity = quantity;
      Name = name;
      Price = price;
      Optional = optional;
    }
    #endregion
    /// <summary>
    /// Gets or sets the Quantity value.
    /// </summary>
    public int Quantity { get; set; }
  }
}
