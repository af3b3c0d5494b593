/*
 * Validates an entity that links a discount rule to a product price slot by running a static list
 * of handlers against it, each appending messages to a shared ResultService and marking it failed.
 * Five handlers pass the entity's inner DiscountRuleEntity to InnerDiscountRuleValidator, so the
 * link reuses the discount rule's own checks. Only the price index check reads the link itself,
 * and the Valnetia id check is shared with other validators. The list is built once at type
 * initialization and given to the base class through ValidateHandlers.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Validates a discount rule linked to a product price.
    /// </summary>
    public sealed class DiscountRuleLinkToProductPriceValidator : AbstractServiceValidatorBase<IDiscountRuleLinkToProductPriceEntity>
    {
        //
        // Constants
        //

        #region Constants
        private const int cst_DiscountCouponLength = 20;
        private const int cst_DiscountRuleNameLength = 50;
        private const int cst_NameLength = 50;
        #endregion


        //
        // Attributes
        //

        #region Attributes

        static readonly EntityValidateHandlers<IDiscountRuleLinkToProductPriceEntity> handlers = init();

        /// <summary>
        /// Handlers are added in display order, so messages appear as dates, coupon, name, value,
        /// steps, price slot, then the Valnetia id.
        /// </summary>
        static EntityValidateHandlers<IDiscountRuleLinkToProductPriceEntity> init()
        {
            // A fresh list filled once here; the static readonly field holds it for the life of
            // the process.
            EntityValidateHandlers<IDiscountRuleLinkToProductPriceEntity> l_handlers = new EntityValidateHandlers<IDiscountRuleLinkToProductPriceEntity>();
            l_handlers.Add(ValidateDates);
            l_handlers.Add(ValidateDiscountCoupon);
            l_handlers.Add(ValidateDiscountRuleName);
            l_handlers.Add(ValidateDiscountRuleValue);
            l_handlers.Add(ValidateGridSteps);
            l_handlers.Add(ValidatePriceIndex);
            // The shared id check takes the whole link entity, not the inner discount rule.
            l_handlers.Add(ValnetiaEntityValidator.ValidateValnetiaId);

            return l_handlers;
        }

        private static void ValidatePriceIndex(IDiscountRuleLinkToProductPriceEntity discountRuleProduct, ResultService result)
        {
            // A price index of exactly 255 skips the range check entirely.
            if (discountRuleProduct.PriceIndex != 255)
            {
                // Other values must fall within 1 to 10 inclusive. For example, 0 and 11 fail and
                // 10 passes.
                if (discountRuleProduct.PriceIndex < 1 || discountRuleProduct.PriceIndex > 10)
                {
                    // The message receives the offending value plus both bounds. For example, 12
                    // gives arguments 12, 1 and 10.
                    result.AppendLine(SR.InvalidPriceIndex.Format(discountRuleProduct.PriceIndex, 1, 10));
                    // Failure is only recorded. The handler neither throws nor returns early.
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }
        #endregion


        //
        // Properties
        //

        #region Properties
        #endregion

        

        //
        // Validations Rules
        //

        #region Validation Rules

        private static void ValidateDates(IDiscountRuleLinkToProductPriceEntity discountRuleProduct, ResultService result)
        {
            // Each of these wrappers adapts an inner-rule check to the link's handler signature by
            // passing DiscountRuleEntity.
            InnerDiscountRuleValidator.ValidateDates(discountRuleProduct.DiscountRuleEntity, result);
        }

        private static void ValidateDiscountCoupon(IDiscountRuleLinkToProductPriceEntity discountRuleProduct, ResultService result)
        {
            InnerDiscountRuleValidator.ValidateDiscountCoupon(discountRuleProduct.DiscountRuleEntity, result);
        }

        private static void ValidateDiscountRuleName(IDiscountRuleLinkToProductPriceEntity discountRuleProduct, ResultService result)
        {
            InnerDiscountRuleValidator.ValidateDiscountRuleName(discountRuleProduct.DiscountRuleEntity, result);
        }

        private static void ValidateDiscountRuleValue(IDiscountRuleLinkToProductPriceEntity discountRuleProduct, ResultService result)
        {
            InnerDiscountRuleValidator.ValidateDiscountRuleValue(discountRuleProduct.DiscountRuleEntity, result);
        }

        private static void ValidateGridSteps(IDiscountRuleLinkToProductPriceEntity discountRuleProduct, ResultService result)
        {
            // Grid steps are judged only on the inner rule, not against the linked price.
            InnerDiscountRuleValidator.ValidateGridSteps(discountRuleProduct.DiscountRuleEntity, result);
        }

        /// <summary>
        /// Every instance returns the same static list, so edits to init change validation for all
        /// of them.
        /// </summary>
        protected override EntityValidateHandlers<IDiscountRuleLinkToProductPriceEntity> ValidateHandlers
        {
            get { return handlers; }
        }



        #endregion
    }
}
