/*
 * Tax class entity that carries only a name and can be disposed by its owner.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxClassEntity : IValnetiaEntity, System.IDisposable
	{
		string Name { get; set; }
	}
}
