/*
 * Read-only contract that exposes a single integer key for an output record.
 */
namespace Ox.CRUDServices.Contracts
{
	public interface IOutValnetiaData
	{
		int Key
		{
			get;
		}
	}
}
