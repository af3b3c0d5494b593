/*
 * Holds a read-only array of shipping types; the list itself cannot be reassigned through this
 * interface.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IShippingTypeListEntity : IEntity
	{
		IShippingTypeEntity[] ShippingTypeList { get; }
	}
}
