using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the accounts table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataAccounts : IData
    {
    }
}
