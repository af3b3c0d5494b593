#region

using System;
using System.Xml.Serialization;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys;
#endregion

namespace Ox.CommonApplicationServices
{
  /// <summary>
  /// Represents the packaging information of a product per price
  /// </summary>
  [Serializable]
  [XmlRoot("ProductPackagingPerPrice")]
  [ServiceValidator(typeof(ProductPackagingPerPriceValidator))]
  public class ProductPackagingPerPriceEntity : ValnetiaEntity, IProductPackagingPerPriceEntity
  {
    /// <summary>
    /// 
    ///   Initializes a new instance of the ProductPackagingPerPriceEntity class.
    /// 
    ///   Default constructors.
    /// 
    /// </summary>
    internal ProductPackagingPerPriceEntity()
    {
    }

    /// <summary>
    /// Gets or sets the PriceIndex value.
    /// </summary>
    public short PriceIndex { get; set; }
  }
}
