/*
 * Holds one quotation line for XML serialization: a nullable quantity, a nullable packaging
 * quantity and a private list of bundled items created in the constructor. The public array
 * property copies the list out when read and replaces its contents when written, and disposal
 * disposes those bundled items before the base class cleans up.
 */
#region

using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

#endregion

namespace Ox.CommonApplicationServices
{
  /// <summary>
  /// Represents a quotation item
  /// </summary>
  [Serializable]
  [XmlRoot("QuotationItem")]
  [Ox.Sys.OxServices.Entity.ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
  public class QuotationDetailV2Entity : QuotationDetailBaseEntity, IQuotationDetailV2Entity
  {
    #region Overrides
    protected override void ExpliciteDispose()
    {
      try
      {
        if (quotationDetailBundleItems != null)
          quotationDetailBundleItems.DisposeAll<QuotationDetailBundledItemV2Entity>();
      }
      finally
      {
        // Sits in finally so the base cleanup still runs if disposing a bundled item throws.
        base.ExpliciteDispose();
      }
    }
    #endregion

    /// <summary>
    /// Gets or sets the Quantity value.
    /// </summary>
    public double? Quantity { get { return quantity; } set { quantity = value; } }

    #region Private fields
    private double? quantity;
    private double? packagingQty;
    private List<QuotationDetailBundledItemV2Entity> quotationDetailBundleItems;
    #endregion

    #region constructors
    /// <summary>
    ///   Initializes a new instance of the QuotationDetailV2Entity class.
    ///   Default constructors.
    /// </summary>
    internal QuotationDetailV2Entity() :
      base()
    {
      // Created here so the bundled-items getter and setter can use the list without a null check.
      quotationDetailBundleItems = new List<QuotationDetailBundledItemV2Entity>();
    }
    #endregion

    #region Detail bundle items

    /// <summary>
    /// Gets or sets The bundle items of detail
    /// </summary>
    [XmlArray("BundledItems")]
    [XmlArrayItem("BundledItem")]
    public QuotationDetailBundledItemV2Entity[] QuotationDetailBundledItems
    {
      // Returns a new array each call, so editing it leaves the stored items unchanged; assign
      // through the setter to replace them.
      get { return quotationDetailBundleItems.ToArray(); }
      set
      {
        // The current items are disposed, not only removed, so arrays returned by earlier reads
        // hold disposed objects afterwards.
        quotationDetailBundleItems.ClearAndDispose();
        // List.AddRange throws on a null array, and by then the old items are already cleared and
        // disposed.
        quotationDetailBundleItems.AddRange(value);
      }
    }

    /// <summary>
    /// Array covariance lets the concrete copy pass as the interface array type without a second
    /// copy.
    /// </summary>
    IQuotationDetailBundledItemV2Entity[] IQuotationDetailV2Entity.QuotationDetailBundledItems { get { return QuotationDetailBundledItems; } }
    #endregion

    /// <summary>
    /// Gets or sets the packaging quantity
    /// </summary>
    [ServicePropertyInfos(Order = 30)]
    public double? PackagingQty
    {
      get { return packagingQty; }
      set { packagingQty = value; }
    }
  }
}
