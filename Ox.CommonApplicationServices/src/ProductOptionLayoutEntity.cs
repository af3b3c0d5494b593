/*
 * Holds a nullable layout type for a product option. Checks on it are delegated to the
 * ProductOptionLayoutEntityValidator named in the attribute.
 */
namespace Ox.CommonApplicationServices
{
    using System;

	/// <include path='Docs/Entities/ProductOptionLayoutEntity.xml' file='ProductOptionLayoutEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("ProductOptionLayout")]
    [global::Ox.Sys.OxServices.ServiceValidator(typeof(ProductOptionLayoutEntityValidator))]
    [global::Ox.Sys.OxServices.Entity.ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ProductOptionLayoutEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, Contracts.IProductOptionLayoutEntity
	{

		private int? layoutType;

		/// <include path='Docs/Entities/ProductOptionLayoutEntity.xml' file='ProductOptionLayoutEntity/LayoutType/*'/>
		public int? LayoutType
		{
			get { return layoutType; }
			set { layoutType = value; }
		}

        internal ProductOptionLayoutEntity()
        {
            // OxId is set to 0 here instead of being left at the base default, so a newly built
            // layout carries an explicit zero id.
            this.OxId = 0;
        }

	}
}
