using Ox.Sys.OxServices.Contracts;


namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Interface to create an discountRuleEntity
    /// </summary>
    public partial interface IDiscountRuleFactory :  IOxEntityFactory
    {
        /// <summary>
        /// create a new DiscountRuleIdEntity
        /// </summary>
        IDiscountRuleIdEntity NewDiscountRuleIdEntity();

        /// <summary>
        /// create a new DiscountRuleEntity
        /// </summary>
        IDiscountRuleEntity NewDiscountRuleEntity();
        
        /// <summary>
        /// create a new DiscountRuleLinkToProductPriceEntity
        /// </summary>
        IDiscountRuleLinkToProductPriceEntity NewDiscountRuleLinkToProductPriceEntity();

        /// <summary>
        /// create a new DiscountRuleCustomPrice
        /// </summary>
        IDiscountRuleCustomPriceEntity NewDiscountRuleCustomPriceEntity();

        /// <summary>
        /// create a new DiscountRuleProductFamilyUser
        /// </summary>
        IDiscountRuleProductFamilyUserEntity NewDiscountRuleProductFamilyUserEntity();

        /// <summary>
        /// create a new DiscountRuleComputeMode
        /// </summary>
        IDiscountRuleComputeModeEntity NewDiscountRuleComputeModeEntity();

        /// <summary>
        /// create a new DiscountRuleBytesEntity
        /// </summary>
        IDiscountRuleBytesEntity NewDiscountRuleBytesEntity();
    }
}
