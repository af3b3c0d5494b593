/*
 * Carries a product's price index as a byte, so any value from 0 to 255 is accepted here with no
 * range check. The XmlInclude attribute lets the XmlSerializer recognise ProductIdEntity instances
 * when it serializes this type.
 */
namespace Ox.CommonApplicationServices
{

	/// <include path='Docs/Entities/ProductPriceIndexEntity.xml' file='ProductPriceIndexEntity/ClassDesc/*'/>
	[global::System.Serializable]
    [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::System.Xml.Serialization.XmlRootAttribute("ProductPriceIndex")]
    [global::Ox.Sys.OxServices.Entity.ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    [global::System.Xml.Serialization.XmlInclude(typeof(ProductIdEntity))]
	public class ProductPriceIndexEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, Contracts.IProductPriceIndexEntity
	{

		/// <include path='Docs/Entities/ProductPriceIndexEntity.xml' file='ProductPriceIndexEntity/_PriceIndex/*'/>
		private byte priceIndex;

		/// <include path='Docs/Entities/ProductPriceIndexEntity.xml' file='ProductPriceIndexEntity/PriceIndex/*'/>
		public byte PriceIndex
		{
			get { return priceIndex; }
			set { priceIndex = value; }
		}

        internal ProductPriceIndexEntity()
        {
        }
	}
}
