/*
 * Read contract returning message queue entries that match a predicate, as an array.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListChannelPilotSolutionsMessageQueueCRUDService
    {
        IDataChannelPilotSolutionsMessageQueue[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
