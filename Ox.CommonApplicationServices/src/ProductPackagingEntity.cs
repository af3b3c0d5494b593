#region

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys;
using Ox.Sys.ModelException;

#endregion

namespace Ox.CommonApplicationServices
{
  /// <summary>
  /// Represents the packaging information of a product
  /// </summary>
  [Serializable]
  [XmlRoot("ProductPackaging")]
  [ServiceValidator(typeof(ProductPackagingValidator))]
  public class ProductPackagingEntity : ProductPackagingPerPriceEntity, IProductPackagingEntity
  {
    /// <summary>
    /// 
    ///   Initializes a new instance of the ProductPackagingEntity class.
    /// 
    ///   Default constructors.
    /// 
    /// </summary>
    internal ProductPackagingEntity()
    {
      // The list must exist before any setter or Add runs, since every member below uses it
      // without a null check.
      _ProductPackagingItems = new ITCInterfaceList<ProductPackagingItemEntity, IProductPackagingItemEntity>();
    }

    /// <summary>
    ///   Add a set of items
    /// </summary>
    /// <param name="items">Items to add</param>
    /// <param name="disposeSource">Protective: does nothing</param>
    /// <param name="clone">Protective: throw an OxNotImplementedException if true</param>
    protected virtual void AddRange(IEnumerable<IProductPackagingItemEntity> items, bool disposeSource, bool clone)
    {
      // Only moving items across is supported, so a copy request fails before anything is added
      // and the list stays empty.
      if(clone)
        throw new OxNotImplementedException("Clone not implemented");

      // The disposeSource flag is ignored; the caller decides what happens to the source list.
      _ProductPackagingItems.AddRangeIT(items);
    }

    /// <summary>
    /// Initializes a new instance of the ProductPackagingEntity class
    /// </summary>
    /// <param name="entity">The entity to cast</param>
    /// <param name="extract">Extract or clone the items</param>
    public ProductPackagingEntity(IProductPackagingEntity entity, bool extract)
    {
      _ProductPackagingItems = new ITCInterfaceList<ProductPackagingItemEntity, IProductPackagingItemEntity>();

      // Only the id and price index are copied here; DefaultPackagingName is not carried over.
      OxId = entity.OxId;
      PriceIndex = entity.PriceIndex;

      if(extract)
      {
        // Items are copied out before the source is cleared with false, so the same instances now
        // belong to this entity and are not disposed with the source.
        AddRange(((IITCMethodList<IProductPackagingItemEntity>)entity).ToArray(), false, false);
        ((IITCMethodList<IProductPackagingItemEntity>)entity).Clear(false);
      }
      else AddRange(((IITCMethodList<IProductPackagingItemEntity>)entity).ToArray(), false, true);
    }

    /// <summary>
    /// Items are disposed before the base, and the base still runs if that throws.
    /// </summary>
    protected override void ExpliciteDispose()
    {
      try
      {
        _ProductPackagingItems.Dispose();
        _ProductPackagingItems = null;
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    #region PackagingItems
    /// <summary>
    /// Gets our ProductPackagingItems. Used for XmlSerializer.
    /// </summary>
    [XmlElement("ProductPackagingItem")]
    public virtual ProductPackagingItemEntity[] ProductPackagingItems
    {
      // Returns a fresh array, so changing the array does not change the list.
      get { return _ProductPackagingItems.ToArray(); }
      // The setter disposes the current items first, so assigning the array read from this same
      // entity would hand back disposed objects.
      set { _ProductPackagingItems.Clear(true); _ProductPackagingItems.AddRange(value); }
    }
    #endregion

    #region IProductPackagingEntity

    /// <summary>
    /// Gets our ProductPackagingItems.
    /// </summary>
    [XmlIgnore]
    IProductPackagingItemEntity[] IProductPackagingEntity.ProductPackagingItems
    {
      get { return _ProductPackagingItems.ToArrayIT(); }
    }

    /// <summary>
    /// Adds a ProductPackagingItem.
    /// </summary>
    /// <param name="ProductPackagingItemEntity">The ProductPackagingItemEntity to add.</param>
    public void Add(IProductPackagingItemEntity ProductPackagingItemEntity)
    {
      _ProductPackagingItems.Add(ProductPackagingItemEntity);
    }

    /// <see cref="IITCMethodList&lt;TObject&gt;.Clear()"/>
    public void Clear()
    {
      _ProductPackagingItems.Clear();
    }

    /// <summary>
    /// True when no packaging items are held.
    /// </summary>
    public Boolean IsEmpty
    {
      get { return _ProductPackagingItems.IsEmpty; }
    }

    /// <see cref="IITCMethodList&lt;TObject&gt;.Extract()"/>
    public ProductPackagingItemEntity[] Extract()
    {
      return _ProductPackagingItems.Extract();
    }

    /// <see cref="IITCMethodList&lt;TObject&gt;.ExtractIT()"/>
    public IProductPackagingItemEntity[] ExtractIT()
    {
      return _ProductPackagingItems.ExtractIT();
    }

    /// <see cref="IITCMethodList&lt;TObject&gt;.Extract(TObject)"/>
    public bool Extract(IProductPackagingItemEntity item)
    {
      return _ProductPackagingItems.ExtractIT(item);
    }

    /// <see cref="IITCMethodList&lt;TObject&gt;.Clear(bool)"/>
    public void Clear(bool disposeAll)
    {
      _ProductPackagingItems.Clear(disposeAll);
    }

    /// <see cref="IITCMethodList&lt;TObject&gt;.ToArray()"/>
    public IProductPackagingItemEntity[] ToArray()
    {
      return _ProductPackagingItems.ToArrayIT();
    }
    #endregion

    #region ICollection

    /// <summary>
    /// SyncRoot is this instance and IsSynchronized is false, so callers must lock themselves.
    /// </summary>
    public object SyncRoot { get { return this; } }

    public bool IsSynchronized { get { return false; } }

    public int Count { get { return _ProductPackagingItems.Count; } }
    #endregion

    public string DefaultPackagingName { get; set; }

    #region Fields

    ITCInterfaceList<ProductPackagingItemEntity, IProductPackagingItemEntity>
      _ProductPackagingItems;
    #endregion
  }
}
