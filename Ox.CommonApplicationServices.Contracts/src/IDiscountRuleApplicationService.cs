using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Service number 23 with its SOAP and REST address keys; it extends the base discount-rule
    /// service with family custom prices.
    /// </summary>
    [OxWSInfos(23, Name = "DiscountRuleService")]
    [WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "DiscountRuleService")]
	[WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "DiscountRuleService")]
    public interface IDiscountRuleApplicationService : IDiscountRulesApplicationService
    {
        /// <summary>
        /// Public abstract method to update a DiscountRuleProductFamilyCustomPrice
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="discountRuleProductFamilyCustomPriceEntity">Entity containing the DiscountRuleProductFamilyCustomPrice</param>
        /// <returns>An integer representing the ID of the customPrice created ly the proc </returns>
        [OxWSMethodInfos(35231, 1, Name="DiscountRuleProductFamilyCustomPriceUpdate")]
        IDataResult<int> DiscountRuleProductFamilyCustomPriceUpdate(IWSIdentity identity, IDiscountRuleProductFamilyCustomPriceEntity discountRuleProductFamilyCustomPriceEntity);
    }
}
