/*
 * Identifies a product by an SKU string and a language string, both stored and returned unchanged.
 * The setters do no checking, so null passes through. The ServicePropertyInfos Order values are 1
 * for ItemSKU and 45 for ProductLanguage.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using Ox.Sys.OxServices;

	/// <include path='Docs/Entities/ProductKeyEntity.xml' file='ProductKeyEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("ProductKey")]
	public class ProductKeyEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, Contracts.IProductKeyEntity
	{

		private string itemSKU;
		private string productLanguage;

		/// <include path='Docs/Entities/ProductKeyEntity.xml' file='ProductKeyEntity/ItemSKU/*'/>
		[ServicePropertyInfos(Order=1)]
		public string ItemSKU
		{
			get { return itemSKU; }
			set { itemSKU = value; }
		}

		/// <include path='Docs/Entities/ProductKeyEntity.xml' file='ProductKeyEntity/ProductLanguage/*'/>
		[ServicePropertyInfos(Order=45)]
		public string ProductLanguage
		{
			get { return productLanguage; }
			set { productLanguage = value; }
		}

        internal ProductKeyEntity()
        {
        }
	}
}
