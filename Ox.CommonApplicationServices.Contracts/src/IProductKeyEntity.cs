/*
 * The product key the bundle services use to look up a product: ItemSKU plus ProductLanguage,
 * under the XML root ProductKey.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("ProductKey")]
	public interface IProductKeyEntity : IValnetiaEntity
	{
		#region Accessors

		string ItemSKU { get; set; }

		string ProductLanguage { get; set; }

		#endregion
	}
}
