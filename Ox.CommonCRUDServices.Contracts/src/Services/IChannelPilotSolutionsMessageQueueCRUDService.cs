/*
 * Contract for adding a message queue entry: NewChannelPilotSolutionsMessageQueue creates the
 * entry from an identity, and Add takes it and returns an IDataResult of the entry type.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IChannelPilotSolutionsMessageQueueCRUDService
    {
        IDataResult<IDataChannelPilotSolutionsMessageQueue> Add(IDataChannelPilotSolutionsMessageQueue dataChannelPilotSolutionsMessageQueue);

        IDataChannelPilotSolutionsMessageQueue NewChannelPilotSolutionsMessageQueue(IWSIdentity identity);
    }
}
