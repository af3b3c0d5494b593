using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the channel pilot solutions message queue table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataChannelPilotSolutionsMessageQueue : IData
    {
    }
}
