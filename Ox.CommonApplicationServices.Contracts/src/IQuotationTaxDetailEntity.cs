using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Per-rate tax breakdown of a quotation.
    /// </summary>
    public interface IQuotationTaxDetailEntity : IOrderTaxDetailEntity
    {
    }
}
