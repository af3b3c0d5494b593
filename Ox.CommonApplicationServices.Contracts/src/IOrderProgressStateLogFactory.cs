/*
 * Factory contract for new progress state log entities and progress state period entities.
 */
#region Usings


#endregion

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderProgressStateLogFactory
    {
        IOrderProgressStateLogEntity NewOrderProgressStateLogEntity();

        IProgressStatePeriodEntity NewProgressStatePeriodEntity();
    }
}
