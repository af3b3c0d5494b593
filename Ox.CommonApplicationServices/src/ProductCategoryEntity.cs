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
	[XmlRoot("ProductCategory")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ProductCategoryEntity : CategoryEntity, IProductCategoryEntity
	{
        /// <summary>
        /// Gets or sets the Header.
        /// </summary>
        /// <value>The header.</value>
        public String Header { get; set; }
 
        /// <summary>
        /// Gets or sets the MetaKeywords.
        /// </summary>
        /// <value>The MetaKeywords.</value>
        public String MetaKeywords { get; set; }

        /// <summary>
        /// Gets or sets the MetaDescription.
        /// </summary>
        /// <value>The MetaDescription.</value>
        public String MetaDescription { get; set; }

        /// <summary>
        /// Gets or sets the MetaTitle.
        /// </summary>
        /// <value>The MetaTitle.</value>
        public String MetaTitle { get; set; }

        /// <summary>
        /// Gets or sets the ImgFileName.
        /// </summary>
        /// <value>The ImgFileName.</value>
        public String ImgFileName { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>The Description.</value>
        public String Description { get; set; }

        /// <summary>
        /// Gets or sets the Mobile Header.
        /// </summary>
        /// <value>The Header in Mobile Category Page.</value>
        public String MobileHeader { get; set; }

        /// <summary>
        /// Gets or sets the CanonicalURLCustomizedContent.
        /// </summary>
        /// <value>The CanonicalURLCustomizedContent.</value>
        public String CanonicalURLCustomizedContent { get; set; }
     
        /// <summary>
        /// Gets or sets the LogicalName.
        /// </summary>
        /// <value>The LogicalName.</value>
        public String LogicalName { get; set; }
	
		/// <summary>
        /// Gets or sets the Visibility.
        /// </summary>
        /// <value>a bitwise combination of the values of the enumeration CategoryVisibility .</value>
		public short Visibility { get; set; }

		/// <summary>
		/// Internal constructor. It relies on the CategoryEntity base constructor to set OxId to 0.
		/// </summary>
		internal ProductCategoryEntity()
		{
		}
	}
}
