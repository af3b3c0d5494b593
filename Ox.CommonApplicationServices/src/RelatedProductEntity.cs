using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Informations Anchor.
	/// </summary>
	[Serializable]
	[XmlRoot("RelatedProductsEntity")]
	[ServiceValidator(typeof(Ox.CommonApplicationServices.RelatedProductsEntityValidator))]
	public class RelatedProductEntity : ValnetiaEntity, IRelatedProductEntity
	{

		/// <summary>
		/// Gets or sets the item.
		/// </summary>
		/// <value>The item.</value>
		public ProductIdEntity Item
		{
			get
			{
				return m_item;
			}
			set
			{
				// Reference equality: assigning the same instance is skipped. A different instance
				// with equal ids is still stored.
				if (m_item == value)
				{
					return;
				}
				m_item = value;
			}
		}

		/// <summary>
		/// Gets or sets the related item.
		/// </summary>
		/// <value>The related item.</value>
		public ProductIdEntity RelatedItem
		{
			get
			{
				return m_relatedItem;
			}
			set
			{
				if (m_relatedItem == value)
				{
					return;
				}
				m_relatedItem = value;
			}
		}

		/// <summary>
		/// Gets or sets the item.
		/// </summary>
		/// <value>The item.</value>
		IProductIdEntity IRelatedProductEntity.Item
		{
			get
			{
				return m_item;
			}
			set
			{
				// This cast throws InvalidCastException if the interface value is another
				// IProductIdEntity implementation. A null value passes as null.
				m_item = (ProductIdEntity)value;
			}
		}

		/// <summary>
		/// Gets or sets the related item.
		/// </summary>
		/// <value>The related item.</value>
		IProductIdEntity IRelatedProductEntity.RelatedItem
		{
			get
			{
				return m_relatedItem;
			}
			set
			{
				// Same cast rule as Item: only ProductIdEntity instances or null are accepted.
				m_relatedItem = (ProductIdEntity)value;
			}
		}

		/// <summary>
		/// Gets or sets the position.
		/// </summary>
		/// <value>The position.</value>
		public System.Int32? Position
		{
			get
			{
				return m_Position;
			}
			// Null means no position is given. The ordering meaning of the values is not set here.
			set
			{
				m_Position = value;
			}
		}

		internal RelatedProductEntity()
		{
			// Both ids start as empty ProductIdEntity objects rather than null, so a new entity
			// can be read without a null check.
			m_item = new ProductIdEntity();
			m_relatedItem = new ProductIdEntity();
		}

        private ProductIdEntity m_item;
        private ProductIdEntity m_relatedItem;
        private System.Int32? m_Position;
	}
}
