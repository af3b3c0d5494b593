using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the discount rules header table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataDiscountRulesHeader : IData
    {
    }
}
