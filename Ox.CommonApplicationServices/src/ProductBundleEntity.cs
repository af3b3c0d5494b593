/*
 * Holds the items of a product bundle in a private list and serializes them as BundledItem
 * elements inside BundledItems. Each read of the public array property copies the list out, and
 * each write replaces all of its content. The contract interface reads through the same property.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;

	/// <include path='Docs/Entities/ProductBundleEntity.xml' file='ProductBundleEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("ProductBundle")]
    [global::Ox.Sys.OxServices.Entity.ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ProductBundleEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, Contracts.IProductBundleEntity
	{

		#region Members
		List<ProductBundledItemEntity> bundledItems;
		#endregion


		#region Constructors

		/// <include path='Docs/Entities/ProductBundleEntity.xml' file='ProductBundleEntity/Constructors/*'/>
        internal ProductBundleEntity()
		{
			bundledItems = new List<ProductBundledItemEntity>();
		}

        #endregion


        #region Properties
        /// <include path='Docs/Entities/ProductBundleEntity.xml' file='ProductBundleEntity/BundledItems/*'/>
        [System.Xml.Serialization.XmlArray("BundledItems")]
        [System.Xml.Serialization.XmlArrayItem("BundledItem")]

        public ProductBundledItemEntity[] BundledItems
        {
            get
            {
                return bundledItems.ToArray();
            }
            set
            {
                // Clear drops the old items without disposing them. AddRange throws
                // ArgumentNullException on a null value, and by then the list is already empty.
                bundledItems.Clear();
                bundledItems.AddRange(value);
            }
        }
        #endregion
        #region Non-documented members
        Contracts.IProductBundledItemEntity[] Contracts.IProductBundleEntity.BundledItems
        {
            // Returns the same freshly copied array, typed as the contract array through array
            // covariance.
            get { return this.BundledItems; }
        }
		#endregion
	}
}
