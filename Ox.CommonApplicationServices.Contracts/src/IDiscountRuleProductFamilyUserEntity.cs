using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Discount rule of a product family for one user.
    /// </summary>
    public interface IDiscountRuleProductFamilyUserEntity : IDiscountRuleProductFamilyCustomPriceEntity, System.IDisposable
    {
    }
}
