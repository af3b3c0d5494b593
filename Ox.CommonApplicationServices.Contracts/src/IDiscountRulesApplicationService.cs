using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    ///DiscountRules Services
    /// </summary>
    [OxWSInfos(23, Name = "DiscountRuleServices")]
    [WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "DiscountRuleServices")]
	[WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "DiscountRuleServices")]
    public interface IDiscountRulesApplicationService : IApplicationService
    {
		
		/// <summary>
        /// Public abstract method to update a DiscountRuleLinkToProductPrice
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="discountRuleLinkToProductPriceEntity">Entity containing the DiscountRuleLinkToProductPrice</param>
        [OxWSMethodInfos(35211, 1, Name="DiscountRuleLinkToProductPriceUpdate")]
        IDataResult<int> DiscountRuleLinkToProductPriceUpdate(IWSIdentity identity, IDiscountRuleLinkToProductPriceEntity discountRuleLinkToProductPriceEntity);

		/// <summary>
        /// Public abstract method to update a DiscountRuleCustomPrice
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="discountRuleCustomPriceEntity">Entity containing the DiscountRuleCustomPrice</param>
        [OxWSMethodInfos(35221, 1, Name="DiscountRuleCustomPriceUpdate")]
        IDataResult<int> DiscountRuleCustomPriceUpdate(IWSIdentity identity, IDiscountRuleCustomPriceEntity discountRuleCustomPriceEntity);

		/// <summary>
        /// Public abstract method to delete a DiscountRule
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="discountRuleIdEntity">Entity identifying the discount rule</param>
        [OxWSMethodInfos(35212, 3, Name="DiscountRuleDelete")]
        IDataResult<int> DiscountRuleDelete(IWSIdentity identity, IDiscountRuleIdEntity discountRuleIdEntity);

        /// <summary>
        /// Public abstract method to update  a DiscountRuleComputedMode
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="discountRuleComputeModeEntity"> the DiscountRuleComputedModeEntity</param>
        [OxWSMethodInfos(35241, 3, Name = "DiscountRuleUpdateComputeMode")]
        IDataResult<int> DiscountRuleUpdateComputeMode(IWSIdentity identity, IDiscountRuleComputeModeEntity discountRuleComputeModeEntity);

        /// <summary>
        /// Public abstract method to update a DiscountRuleProductFamilyUser
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="discountRuleProductFamilyUserEntity">Entity containing the DiscountRuleProductFamilyUser</param>
        [OxWSMethodInfos(35251,1, Name="DiscountRuleProductFamilyUserUpdate")]
        IDataResult<int> DiscountRuleProductFamilyUserUpdate(IWSIdentity identity, IDiscountRuleProductFamilyUserEntity discountRuleProductFamilyUserEntity);

        /// <summary>
        /// Public abstract method to import discount rules from a DiscountRuleBytesEntity
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <param name="discountRuleBytesEntity">Entity containing the DiscountRuleBytesEntity</param>
        [OxWSMethodInfos(35261,2, Name="DiscountRuleImportFromStrBytes")]
        IDataResult<int> DiscountRuleImportFromStrBytes(IWSIdentity identity, IDiscountRuleBytesEntity discountRuleBytesEntity);

    }
}
