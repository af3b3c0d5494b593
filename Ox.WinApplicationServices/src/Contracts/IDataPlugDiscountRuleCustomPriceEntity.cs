using Ox.CommonApplicationServices.Contracts;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugDiscountRuleCustomPriceEntity.
    /// </summary>
    public interface IDataPlugDiscountRuleCustomPriceEntity : IDiscountRuleCustomPriceEntity
    {
    }
}
