/*
 * Has the same shape and XML root as IUpdateItemStockEntity, but QtyInStock is a float, so
 * fractional quantities fit.
 */
using System.Xml.Serialization;

using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("UpdateItemStock")]
	public interface IUpdateItemStockV2Entity : IProductIdEntity, IProductIdentifEntity, IValnetiaEntity
	{
		float QtyInStock { get; set; }
	}
}
