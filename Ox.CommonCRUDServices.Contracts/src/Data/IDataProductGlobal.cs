using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the product global table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataProductGlobal : IData
    {
    }
}
