/*
 * A tax amount held as a single non-nullable double, so it always has a value.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxAmountEntity : IValnetiaEntity
	{
		double Value { get; set; }
	}
}
