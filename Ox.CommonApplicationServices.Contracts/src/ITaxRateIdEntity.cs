/*
 * Tax rate identifier that adds a Name to ITaxRateOxIdEntity.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxRateIdEntity : ITaxRateOxIdEntity, IValnetiaEntity
	{
		string Name { get; set; }
	}
}
