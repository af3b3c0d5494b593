/*
 * Bundled item for the version-2 bundle. Quantity is a double, so fractional amounts are kept, and
 * BundleV2Validator bounds them.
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
		public class BundledItemV2Entity : BundledItemBaseEntity, IBundledItemV2Entity
		{
			public double Quantity { get; set; }

			internal BundledItemV2Entity()
                : base()
			{
			}

            internal BundledItemV2Entity(IProductIdEntity productId, double quantity)
			{
				Quantity = quantity;
				ProductId = new ProductIdEntity();
				// Stores the caller's product object itself in place of the new one above. Other
				// implementations of IProductIdEntity fail the cast.
				ProductId = (ProductIdEntity)productId;
			}
		}
}
