using Ox.CommonApplicationServices.Contracts;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugDiscountRuleLinkToProductPriceEntity.
    /// </summary>
    public interface IDataPlugDiscountRuleLinkToProductPriceEntity : IDiscountRuleLinkToProductPriceEntity
    {
    }
}
