using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Identifies a quotation by its OxId.
    /// </summary>
    public interface IQuotationIdEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
    }
}
