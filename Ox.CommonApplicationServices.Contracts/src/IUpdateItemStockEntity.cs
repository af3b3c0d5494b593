/*
 * Stock update for one product, identified through the product id interfaces, with a whole-number
 * QtyInStock under the UpdateItemStock XML root.
 */
using System.Xml.Serialization;

using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("UpdateItemStock")]
	public interface IUpdateItemStockEntity : IProductIdEntity, IProductIdentifEntity, IValnetiaEntity
	{
		int QtyInStock { get; set; }
	}
}
