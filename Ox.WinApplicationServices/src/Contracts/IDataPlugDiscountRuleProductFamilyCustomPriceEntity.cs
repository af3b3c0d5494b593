using Ox.CommonApplicationServices.Contracts;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugDiscountRuleProductFamilyCustomPriceEntity.
    /// </summary>
    public interface IDataPlugDiscountRuleProductFamilyCustomPriceEntity : IDiscountRuleProductFamilyCustomPriceEntity, System.IDisposable
    {
    }
}
