/*
 * Validates a tax rule through three handlers: name, priority and the shared Valnetia id check.
 * Each appends messages to one ResultService and sets its status to Failed when it finds a
 * problem. The handlers in this class never reset the status, so any single failure fails the
 * whole result.
 */
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    internal sealed class TaxRuleValidator : AbstractServiceValidatorBase<ITaxRuleEntity>
    {
        private const int cst_TaxRuleNameLength = 50;

        /// <summary>
        /// Created once by init and shared by all instances.
        /// </summary>
        private static readonly EntityValidateHandlers<ITaxRuleEntity> handlers = init();

        private static EntityValidateHandlers<ITaxRuleEntity> init()
        {
            EntityValidateHandlers<ITaxRuleEntity> initResult = new EntityValidateHandlers<ITaxRuleEntity>();
            // Handlers are added in this order, so name messages come before priority and Valnetia
            // id messages.
            initResult.Add(ValidateName);
            initResult.Add(ValidatePriority);
            initResult.Add(ValnetiaEntityValidator.ValidateValnetiaId);
            return initResult;
        }

        /// <summary>
        /// A missing name returns after one message. Otherwise names of up to 50 characters pass
        /// and 51 fail.
        /// </summary>
        private static void ValidateName(ITaxRuleEntity TaxRule, ResultService result)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(TaxRule.Name))
            {
                result.AppendLine(SR.TaxRuleNameMandatory);
                result.StatusCode = StatusCode.Failed;
                return;
            }
            if (TaxRule.Name.Length > cst_TaxRuleNameLength)
            {
                result.AppendLine(STRUtils.Format(SR.TaxRuleNameTooLong, TaxRule.Name, cst_TaxRuleNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Zero is a valid priority; only negative values fail, and the message includes the
        /// offending value.
        /// </summary>
        private static void ValidatePriority(ITaxRuleEntity TaxRule, ResultService result)
        {
            if (TaxRule.Priority < 0)
            {
                result.AppendLine(STRUtils.Format(SR.InvalidTaxRulePriority, TaxRule.Priority));
                result.StatusCode = StatusCode.Failed;
            }
        }

        protected override EntityValidateHandlers<ITaxRuleEntity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
