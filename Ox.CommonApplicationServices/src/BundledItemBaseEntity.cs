/*
 * Base for both bundled item versions: it holds the product reference, serialized under a
 * BundledItem element, and exposes it through the interface as IProductIdEntity.
 */
using System.Xml.Serialization;

using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
	[XmlRootAttribute("BundledItem")]
	[System.Serializable]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class BundledItemBaseEntity : BaseEntity, IBundledItemBaseEntity
	{
		public ProductIdEntity ProductId { get; set; }

		internal BundledItemBaseEntity()
            : base()
		{
			ProductId = new ProductIdEntity();
		}

		IProductIdEntity IBundledItemBaseEntity.ProductId
		{
			get { return ProductId; }
			// This is a cast, not a copy: a value that is not a ProductIdEntity throws
			// InvalidCastException.
			set
			{
				ProductId = (ProductIdEntity)value;
			}
		}
	}
}
