/*
 * Order contract whose lines are read as an array and appended through AddOrderItem.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IOrderV2BO : IOrderBOBase, IEntity, System.IDisposable
	{
		IOrderV2ItemBO[] OrderItemBOArray { get; }

		void AddOrderItem(IOrderV2ItemBO item);
	}
}
