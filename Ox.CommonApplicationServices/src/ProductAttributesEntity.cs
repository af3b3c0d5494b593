/*
 * Groups one text attribute and two multiple-attribute lists for a product, and gets its product
 * identity from ProductIdEntity. The constructor creates all three children, ExpliciteDispose
 * frees them, and the explicit interface properties cast to the concrete types. Since this object
 * disposes whatever the fields hold at dispose time, it owns any child assigned through a setter.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Informations Anchor.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ProductAttributes")]     
	[ServiceValidator(typeof(Ox.CommonApplicationServices.ProductAttributesValidator))]
	[ProviderMemberNameEntity(typeof(Ox.CommonApplicationServices.ResourceMemberNameEntity))]
	public class ProductAttributesEntity : ProductIdEntity, IProductAttributesEntity
	{
		/// <summary>
		/// list of text attributes
		/// </summary>
		public ProductAttributeTextEntity TextAttribute
		{
			get
			{
				return m_textAttribute;
			}
			// The previous text attribute is not disposed here. Only the object held at dispose
			// time gets freed.
			set
			{
				m_textAttribute = value;
			}
		}

		/// <summary>
		/// lists of multiple attributes
		/// </summary>
		public ProductMultipleAttributeEntity MultipleAttribute1
		{
			get
			{
				return m_multipleAttribute1;
			}
			set
			{
				m_multipleAttribute1 = value;
			}
		}

		/// <summary>
		/// lists of multiple attributes
		/// </summary>
		public ProductMultipleAttributeEntity MultipleAttribute2
		{
			get
			{
				return m_multipleAttribute2;
			}
			set
			{
				m_multipleAttribute2 = value;
			}
		}

		/// <summary>
		/// All three children are created here so they start non-null, but the setters accept null
		/// later on.
		/// </summary>
		internal ProductAttributesEntity()
		{
			this.m_textAttribute = new ProductAttributeTextEntity();
			this.m_multipleAttribute1 = new ProductMultipleAttributeEntity();
			this.m_multipleAttribute2 = new ProductMultipleAttributeEntity();
		}

		/// <summary>
		/// Expliciting Dispose method
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// The two multiple lists are freed before the text attribute. Each field is passed by
			// ref so the helper can reset it.
			try
			{
				ClassUtils.FreeAndNull(ref m_multipleAttribute1);
				ClassUtils.FreeAndNull(ref m_multipleAttribute2);
				ClassUtils.FreeAndNull(ref m_textAttribute);
			}
			finally
			{
				// Base cleanup is in finally, so it still runs if freeing a child throws.
				base.ExpliciteDispose();
			}
		}

		#region IProductAttributesEntity Members

		/// <summary>
		/// The setter cast throws InvalidCastException for any IProductMultipleAttributeEntity that
		/// is not ProductMultipleAttributeEntity. Null is stored as null.
		/// </summary>
		IProductMultipleAttributeEntity IProductAttributesEntity.MultipleAttribute1
		{
			get
			{
				return this.m_multipleAttribute1;
			}
			set
			{
				this.m_multipleAttribute1 = (ProductMultipleAttributeEntity)value;
			}
		}

		IProductMultipleAttributeEntity IProductAttributesEntity.MultipleAttribute2
		{
			get
			{
				return this.m_multipleAttribute2;
			}
			set
			{
				this.m_multipleAttribute2 = (ProductMultipleAttributeEntity)value;
			}
		}

		IProductAttributeTextEntity IProductAttributesEntity.TextAttribute
		{
			get
			{
				return this.m_textAttribute;
			}
			set
			{
				// The same cast rule applies here for IProductAttributeTextEntity.
				this.m_textAttribute = (ProductAttributeTextEntity)value;
			}
		}
		#endregion

		private ProductAttributeTextEntity m_textAttribute;
		private ProductMultipleAttributeEntity m_multipleAttribute1;
		private ProductMultipleAttributeEntity m_multipleAttribute2;
	}
}
