using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the download queue table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataDownloadQueue : IData
    {
    }
}
