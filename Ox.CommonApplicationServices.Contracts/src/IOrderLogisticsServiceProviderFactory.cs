/*
 * Factory contract returning a new order logistics service provider entity.
 */
#region Usings


#endregion

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderLogisticsServiceProviderFactory
    {
        IOrderLogisticsServiceProviderEntity NewOrderLogisticsServiceProviderEntity();
    }
}
