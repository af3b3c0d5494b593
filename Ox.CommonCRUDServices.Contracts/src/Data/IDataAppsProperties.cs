using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the apps properties table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataAppsProperties : IData
    {
    }
}
