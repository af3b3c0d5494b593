/*
 * Supplies the category and discount-rule factories that EntityFactories exposes as shared
 * instances through its CategoryFactory and DiscountRuleFactory properties. Every method calls a
 * parameterless constructor and returns the result typed as its interface, so callers work with
 * the contracts and never name the concrete entity classes.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        /// <summary>
        /// Creates empty category records.
        /// </summary>
        private sealed class InnerCategoryFactory : AbstractEntityFactory<CategoryEntity>, ICategoryFactory
        {
            /// <summary>
            /// Nothing is cached or reused between calls, so two callers never share a category
            /// record even though they share this factory.
            /// </summary>
            public ICategoryEntity NewCategoryEntity()
            {
                return new CategoryEntity();
            }
        }

        /// <summary>
        /// Creates discount rule records and their related price, product-family, compute-mode and
        /// byte forms. Each call returns a new, empty instance.
        /// </summary>
        private sealed class InnerDiscountRuleFactory : AbstractEntityFactory<DiscountRuleEntity>, IDiscountRuleFactory
        {
            /// <summary>
            /// The id form is a separate object from the full rule made by NewDiscountRuleEntity,
            /// so filling one leaves the other untouched.
            /// </summary>
            public IDiscountRuleIdEntity NewDiscountRuleIdEntity()
            {
                return new DiscountRuleIdEntity();
            }
            public IDiscountRuleEntity NewDiscountRuleEntity()
            {
                return new DiscountRuleEntity();
            }

            public IDiscountRuleLinkToProductPriceEntity NewDiscountRuleLinkToProductPriceEntity()
            {
                return new DiscountRuleLinkToProductPriceEntity();
            }

            public IDiscountRuleCustomPriceEntity NewDiscountRuleCustomPriceEntity()
            {
                return new DiscountRuleCustomPriceEntity();
            }

            public IDiscountRuleProductFamilyUserEntity NewDiscountRuleProductFamilyUserEntity()
            {
                return new DiscountRuleProductFamilyUserEntity();
            }

            public IDiscountRuleComputeModeEntity NewDiscountRuleComputeModeEntity()
            {
                return new DiscountRuleComputeModeEntity();
            }

            /// <summary>
            /// Built with no arguments like the other forms, so any content must be set by the
            /// caller afterwards.
            /// </summary>
            public IDiscountRuleBytesEntity NewDiscountRuleBytesEntity()
            {
                return new DiscountRuleBytesEntity();
            }
        }
    }
}
