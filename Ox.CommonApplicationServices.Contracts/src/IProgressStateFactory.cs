/*
 * Creates the four progress state entity types. Unlike the other factories here, it does not
 * extend IOxEntityFactory.
 */
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProgressStateFactory
    {
        IProgressStateIdEntity NewProgressStateIdEntity();
        IProgressStateEntity NewProgressStateEntity();
        IProgressStateListEntity NewProgressStateListEntity();
        IProgressStatePeriodEntity NewProgressStatePeriodEntity();
    }
}
