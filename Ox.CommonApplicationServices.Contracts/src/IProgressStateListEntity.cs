/*
 * Wraps a read-only array of progress states, which is what ProgressStateGetList returns.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProgressStateListEntity : IEntity
    {
        IProgressStateEntity[] ProgressStateList { get; }
    }
}
