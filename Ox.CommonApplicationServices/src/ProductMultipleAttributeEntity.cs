using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys;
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
	[System.Xml.Serialization.XmlRoot("ProductMultipleAttribute")]
	public sealed class ProductMultipleAttributeEntity : BaseEntity, IProductMultipleAttributeEntity
	{
		/// <summary>
		/// Informative Naming of a combination multiple iego
		/// Exemple : If the shirt have two attributes
		///			   Attribute1 : { color : red, green, blue}
		///			   Attribute 2 : { size :  3 , M, L}
		///			   Name of color is "Color" and name of Size is "Size"
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// If shoulds be displayed like a dropdown || radio || checkbox(also a dropdown but with multi-selection)...
		/// </summary>
		[IgnoreServicePropertyInfos]
		public DisplayType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		/// <summary>
		/// Expliciting Dispose method
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				ClassUtils.FreeAndNull(ref attributes);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#region string

		/// <summary>
		/// Number of existing attributes
		/// </summary>
		public Int32 Count
		{
			get
			{
				// Count reads the inner list directly. After ExpliciteDispose it is null, so this
				// throws.
				return this.attributes.Count;
			}
		}

		/// <remarks>
		/// The cause for is particular property for xml 
		/// </remarks>
		public Attribute[] Attributes
		{
			get
			{
				return this.attributes.Values;
			}
			// Replaces the list contents through GetSetEntitiesArray. This is how XmlSerializer
			// fills attributes.
			set
			{
				this.attributes.Values = value;
			}
		}

		#endregion

		private string name;
		private DisplayType type;

		/// <summary>
		/// List of the attributes
		/// </summary>
		private ProductMultipleAttributeEntityList attributes = new ProductMultipleAttributeEntityList();
        /// <summary>
        /// Public parameterless constructor for XmlSerializer. The attributes list is already
        /// created by its field initializer.
        /// </summary>
        public ProductMultipleAttributeEntity()
        {
            // This constructor is for XmlSerializer ONLY

        }
		public void Add(IAttribute value)
		{
			// The cast throws for IAttribute implementations other than Attribute. Add does not
			// check MaxIsReached itself.
			attributes.Add((Attribute)value);
		}
		public bool MaxIsReached()
		{
			// Strictly greater than 100, so this is true only from 101 entries. It is still false
			// with exactly 100.
			if(attributes.Count > 100)
			{
				return true;
			}
			return false;
		}
		IAttribute[] IProductMultipleAttributeEntity.Attributes
		{
			get
			{
				return attributes.Values;
			}
		}
	}
}
