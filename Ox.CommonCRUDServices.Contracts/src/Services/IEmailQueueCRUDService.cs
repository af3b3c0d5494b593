/*
 * Email queue add contract: NewEmailQueue creates an entry for an identity, and Add takes it and
 * returns a typed result.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IEmailQueueCRUDService
    {
        IDataResult<IDataEmailQueue> Add(IDataEmailQueue EmailQueue);

        IDataEmailQueue NewEmailQueue(IWSIdentity identity);
    }
}
