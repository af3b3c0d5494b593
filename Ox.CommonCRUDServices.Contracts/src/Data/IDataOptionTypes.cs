using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the option types table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataOptionTypes : IData
    {
    }
}
