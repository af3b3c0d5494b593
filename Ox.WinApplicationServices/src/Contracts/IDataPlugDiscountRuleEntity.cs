using Ox.CommonApplicationServices.Contracts;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugDiscountRuleEntity.
    /// </summary>
    public interface IDataPlugDiscountRuleEntity : IDiscountRuleEntity
    {
    }
}
