/*
 * V2 order line contract; unlike IOrderItemBO, its Quantity is a double.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IOrderV2ItemBO : IOrderItemBOBase, IEntity, System.IDisposable
	{
		double Quantity { get; set; }
	}
}
