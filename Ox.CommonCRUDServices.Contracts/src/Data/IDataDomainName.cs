using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the domain name table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataDomainName : IData
    {
    }
}
