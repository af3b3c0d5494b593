using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the email queue table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataEmailQueue : IData
    {
    }
}
