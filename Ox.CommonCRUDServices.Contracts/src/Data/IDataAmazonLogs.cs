using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the amazon logs table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataAmazonLogs : IData
    {
    }
}
