/*
 * Factory contract returning a new order progress state history entity.
 */
#region Usings


#endregion

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderProgressStateHistoryFactory
    {
        IOrderProgressStateHistoryEntity NewOrderProgressStateHistoryEntity();
    }
}
