/*
 * Queued task entity with a nullable process step, a read-only error array, and disposal.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaskQueueEntity : IValnetiaEntity, System.IDisposable
	{
		int? ProcessStep { get; set; }
		IErrorEntity[] Errors { get; }
	}
}
