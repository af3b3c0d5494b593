/*
 * Validates discount rule compute-mode entities with one handler that bounds ComputeMode. init
 * builds the list once into a static readonly field that ValidateHandlers returns. When the value
 * is out of range, the handler appends a message to the shared ResultService and sets
 * StatusCode.Failed.
 */
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    public sealed class DiscountRuleComputeModeValidator : AbstractServiceValidatorBase<IDiscountRuleComputeModeEntity>
    {
        #region ValidateHandler and handlers

        private static EntityValidateHandlers<IDiscountRuleComputeModeEntity> init()
        {
            EntityValidateHandlers<IDiscountRuleComputeModeEntity> handlers = new EntityValidateHandlers<IDiscountRuleComputeModeEntity>();

            //ComputeMode must be included between 0 and 4
            handlers.Add(ValidateDiscountRuleComputeMode);
            return handlers;
        }

        private static void ValidateDiscountRuleComputeMode(IDiscountRuleComputeModeEntity discountRuleComputeModeEntity, ResultService result)
        {
            // Both bounds are inclusive, so 0 and 4 pass while 7 or any negative value fails. The
            // message shows the range 0 to 4 rather than the rejected value.
            if ((discountRuleComputeModeEntity.ComputeMode < 0)
                || (discountRuleComputeModeEntity.ComputeMode > 4))
            {
                result.AppendLine(
                    SR.InvalidDiscountRuleComputeMode.Format(
                    0,
                    4
                    ));
                result.StatusCode = StatusCode.Failed;
            }
        }

        static readonly EntityValidateHandlers<IDiscountRuleComputeModeEntity> handlers = init();

        protected override EntityValidateHandlers<IDiscountRuleComputeModeEntity> ValidateHandlers
        {
            get { return handlers; }
        }

        #endregion ValidateHandler and handlers
    }
}
