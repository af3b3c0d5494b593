/*
 * Factory contract that creates new shipping type entities and shipping type list entities.
 */
namespace Ox.CommonApplicationServices.Contracts
{
	public interface IShippingTypeFactory
	{
		IShippingTypeEntity NewShippingTypeEntity();
		IShippingTypeListEntity NewShippingTypeListEntity();
	}
}
