using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the channel pilot solutions orders table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataChannelPilotSolutionsOrders : IData
    {
    }
}
