/*
 * Discount rule delete contract: NewDiscountRules creates a rule object for an identity, and
 * Delete takes one and returns an int result.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IDiscountRulesCRUDService
    {
        IDataResult<int> Delete(IDataDiscountRules DiscountRules);

        IDataDiscountRules NewDiscountRules(IWSIdentity identity);
    }
}
