/*
 * Defines the serialisable linked-product entities, which pair an item with a linked item plus
 * flags, a position and, in the V2 type, a quantity. Both types share the XML root LinkedProduct
 * and can only be created inside this assembly. Warnings 612 and 618 (obsolete usage) are
 * suppressed across both classes.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
  /// <summary>
  /// Base linked product entity
  /// </summary>
#pragma warning disable 612,618
  [XmlRoot("LinkedProduct")]
	[Serializable]
	public class LinkedProductBaseEntity : BaseEntity, Contracts.ILinkedProductBaseEntity
	{
    /// <summary>
    /// Both references start null here, but the internal constructor replaces them with empty
    /// ProductIdEntity instances.
    /// </summary>
    private ProductIdEntity item = null;
    private ProductIdEntity linkedItem = null;

    /// <summary>
    /// Item
    /// </summary>
    public ProductIdEntity Item { get { return this.item; } set { if (object.ReferenceEquals(this.item, value)) return; this.item = value; } }
    
    /// <summary>
    /// LinkedItem
    /// </summary>
    public ProductIdEntity LinkedItem { get { return this.linkedItem; } set { if (object.ReferenceEquals(this.linkedItem, value)) return; this.linkedItem = value; } }

    /// <summary>
    /// The interface setter casts to ProductIdEntity, so assigning another IProductIdEntity
    /// implementation throws InvalidCastException; null is accepted.
    /// </summary>
    IProductIdEntity ILinkedProductBaseEntity.Item { get { return this.item; } set { this.item = (ProductIdEntity)value; } }
    /// <summary>
    /// Same cast rule as Item: only ProductIdEntity instances or null can be assigned through the
    /// interface.
    /// </summary>
    IProductIdEntity ILinkedProductBaseEntity.LinkedItem { get { return this.linkedItem; } set { this.linkedItem = (ProductIdEntity)value; } }
    /// <summary>
    /// Fixed
    /// </summary>
    private bool _fixed;
    public bool Fixed { get { return this._fixed; } set { this._fixed = value; } }

    /// <summary>
    /// Compulsory
    /// </summary>
    private bool compulsory;
    public bool Compulsory { get { return this.compulsory; } set { this.compulsory = value; } }

    /// <summary>
    /// Deletable
    /// </summary>
    private bool deletable;
    public bool Deletable { get { return this.deletable; } set { this.deletable = value; } }

    /// <summary>
    /// Offered
    /// </summary>
    private bool offered;
    public bool Offered { get { return this.offered; } set { this.offered = value; } }

    /// <summary>
    /// Position
    /// </summary>
    private int position;
    public int Position { get { return this.position; } set { this.position = value; } }

		/// <summary>
		/// This constructor is internal, so code outside this assembly cannot construct the entity
		/// directly.
		/// </summary>
		internal LinkedProductBaseEntity()
		{
			this.item = new ProductIdEntity();
			this.linkedItem = new ProductIdEntity();
		}
	}

  /// <summary>
  /// Linked product entity with quantity
  /// </summary>
  [XmlRoot("LinkedProduct")]
	[Serializable]
  public class LinkedProductV2Entity : LinkedProductBaseEntity, Contracts.ILinkedProductV2Entity
  {
    /// <summary>
    /// Quantity
    /// </summary>
    /// <value>The quantity.</value>
    public double Quantity { get; set; }

    /// <summary>
    /// Adds nothing beyond the base constructor, so Item and LinkedItem are also pre-filled here
    /// and Quantity starts at 0.
    /// </summary>
    internal LinkedProductV2Entity()
    {
    }
  }
#pragma warning restore 612,618
}
