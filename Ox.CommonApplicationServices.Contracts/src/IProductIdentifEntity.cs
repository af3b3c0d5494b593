/*
 * Start of the product identity chain: it adds only ItemSKU to IValnetiaEntity, and
 * IProductIdEntity builds on it.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("ProductIdentif")]
    public interface IProductIdentifEntity : IValnetiaEntity
    {
		#region accessor

		string ItemSKU { get; set; }		

		#endregion
	}
}
