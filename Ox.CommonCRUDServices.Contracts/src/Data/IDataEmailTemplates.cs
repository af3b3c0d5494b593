using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the email templates table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataEmailTemplates : IData
    {
    }
}
