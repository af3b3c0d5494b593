/*
 * Holds the order-side factories of EntityFactories for progress-state logs and logistics service
 * providers; each method returns a newly constructed entity.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        private sealed class InnerOrderProgressStateLogFactory : AbstractEntityFactory<IOrderProgressStateLogEntity>, IOrderProgressStateLogFactory
        {
            public IOrderProgressStateLogEntity NewOrderProgressStateLogEntity()
            {
                return new OrderProgressStateLogEntity();
            }

            /// <summary>
            /// Builds the same concrete ProgressStatePeriodEntity type as
            /// InnerProgressStateFactory.NewProgressStatePeriodEntity, so both factories yield
            /// identical period objects.
            /// </summary>
            public IProgressStatePeriodEntity NewProgressStatePeriodEntity()
            {
                return new ProgressStatePeriodEntity();
            }
        }

        private sealed class InnerOrderLogisticsServiceProviderFactory : AbstractEntityFactory<IOrderLogisticsServiceProviderEntity>, IOrderLogisticsServiceProviderFactory
        {
            public IOrderLogisticsServiceProviderEntity NewOrderLogisticsServiceProviderEntity()
            {
                return new OrderLogisticsServiceProviderEntity();
            }
        }
    }
}
