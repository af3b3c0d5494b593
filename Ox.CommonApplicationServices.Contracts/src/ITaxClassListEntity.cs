/*
 * Holds a read-only array of tax classes; the list can't be reassigned through this interface.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxClassListEntity : IEntity
	{
		ITaxClassEntity[] TaxClassList { get; }
	}
}
