/*
 * Bundled item for the first bundle version, adding a whole-number Quantity to the inherited
 * product reference.
 */
using System.Xml.Serialization;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
		[XmlRootAttribute("BundledItem")]
		[System.Serializable]
		[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
		public class BundledItemEntity : BundledItemBaseEntity, IBundledItemEntity
		{
			public int Quantity { get; set; }

			internal BundledItemEntity()
                : base()
			{
				ProductId = new ProductIdEntity();
			}

            internal BundledItemEntity(IProductIdEntity productId, int quantity)
			{
				Quantity = quantity;
				ProductId = new ProductIdEntity();
				// This assignment replaces the fresh instance above. The caller's product object
				// itself is stored, not a copy, and an argument that is not a ProductIdEntity
				// throws InvalidCastException.
				ProductId = (ProductIdEntity)productId;
			}
		}
}
