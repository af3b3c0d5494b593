/*
 * Stores one text value together with an AttributeTextType for a product attribute, serialized to
 * XML under AttributeText. Both properties are plain field accessors with no checks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Informations Anchor.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[System.Xml.Serialization.XmlRoot("AttributeText")]     
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public sealed class ProductAttributeTextEntity : BaseEntity, IProductAttributeTextEntity
	{
		internal ProductAttributeTextEntity() : base()
		{
		}

		#region Private fields

		private String text;
		/// <summary>
		/// Until a value is set, this holds the enum's zero value, and text stays null.
		/// </summary>
		private AttributeTextType type;

		#endregion

		#region Public fields

		/// <summary>
		/// Text of an attribute.
		/// </summary>
		public string Text
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}

		/// <summary>
		/// Numeric representation of the display format (color, size, type)
		/// </summary>
		[IgnoreServicePropertyInfos]
		public AttributeTextType Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		#endregion

	}
}
