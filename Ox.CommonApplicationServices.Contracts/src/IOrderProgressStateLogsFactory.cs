/*
 * Factory contract returning a new progress state log list entity.
 */
#region Usings


#endregion

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderProgressStateLogsFactory
    {
        IOrderProgressStateLogsEntity NewOrderProgressStateLogListEntity();
    }
}
