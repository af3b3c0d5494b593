using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the customers reviews properties table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataCustomersReviewsProperties : IData
    {
    }
}
