using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the hear about category table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataHearAboutCategory : IData
    {
    }
}
