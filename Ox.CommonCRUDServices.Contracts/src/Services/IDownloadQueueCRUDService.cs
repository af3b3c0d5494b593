/*
 * Download queue contract: NewDownloadQueue creates an entry from an identity. Add and Select take
 * an entry and return a result typed on it, while Update returns an int result.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IDownloadQueueCRUDService
    { 
        IDataResult<IDataDownloadQueue> Add(IDataDownloadQueue DownloadQueue);

        IDataDownloadQueue NewDownloadQueue(IWSIdentity identity);

        IDataResult<IDataDownloadQueue> Select(IDataDownloadQueue DownloadQueue);

        IDataResult<int> Update(IDataDownloadQueue product);
    }
}
