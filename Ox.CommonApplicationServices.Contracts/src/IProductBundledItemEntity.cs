/*
 * Holds a whole-number quantity for one bundled item, under the XML root ProductBundledItem.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("ProductBundledItem")]
	public interface IProductBundledItemEntity : IValnetiaEntity
	{
		#region Accessors

		int Quantity { get; set; }

		#endregion
	}
}
