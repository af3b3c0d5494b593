/*
 * Checks an advanced tax rate before it is stored. Each handler in a static list inspects one
 * aspect of the entity and reports a problem by appending a message to the shared ResultService
 * and setting its status to Failed. The list is built once in init and given to
 * AbstractServiceValidatorBase through the ValidateHandlers override. The handlers in this class
 * never set the status back, so one failure marks the whole result as failed, and each handler
 * adds its own messages independently.
 */
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    internal sealed class AdvancedTaxRateValidator : AbstractServiceValidatorBase<IAdvancedTaxRateEntity>
    {
        private const int cst_TaxRateNameLength = 100;
        private const int cst_CountryISOCodeLength = 2;

        /// <summary>
        /// Built once, when the class is first used, and shared by every validator instance.
        /// </summary>
        private static readonly EntityValidateHandlers<IAdvancedTaxRateEntity> handlers = init();

        private static EntityValidateHandlers<IAdvancedTaxRateEntity> init()
        {
            EntityValidateHandlers<IAdvancedTaxRateEntity> initResult = new EntityValidateHandlers<IAdvancedTaxRateEntity>();
            initResult.Add(ValidateNames);
            initResult.Add(ValidateWeight);
            initResult.Add(ValidateCountryISOCode);
            initResult.Add(ValnetiaEntityValidator.ValidateValnetiaId);
            return initResult;
        }

        /// <summary>
        /// Names are optional, so a blank name is skipped. A filled name can earn two messages: a
        /// 120-character name containing '+' is reported both as longer than 100 and as holding a
        /// forbidden character.
        /// </summary>
        private static void ValidateName(string name, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(name))
            {
                if (name.Length > cst_TaxRateNameLength)
                {
                    result.AppendLine(STRUtils.Format(SR.TaxRateNameTooLong, name, cst_TaxRateNameLength));
                    result.StatusCode = StatusCode.Failed;
                }

                if (STRUtils.Contains(name, "+") ||
                    STRUtils.Contains(name, "*") ||
                    STRUtils.Contains(name, "{") ||
                    STRUtils.Contains(name, "}") ||
                    STRUtils.Contains(name, "[") ||
                    STRUtils.Contains(name, "]"))
                {
                    result.AppendLine(SR.TaxRateNameInvalidCharacters);
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        /// <summary>
        /// Each of the eight language variants is checked on its own, so two bad names produce two
        /// sets of messages.
        /// </summary>
        private static void ValidateNames(IAdvancedTaxRateEntity TaxRate, ResultService result)
        {
            ValidateName(TaxRate.NameCA, result);
            ValidateName(TaxRate.NameDE, result);
            ValidateName(TaxRate.NameEN, result);
            ValidateName(TaxRate.NameES, result);
            ValidateName(TaxRate.NameFR, result);
            ValidateName(TaxRate.NameIT, result);
            ValidateName(TaxRate.NameNL, result);
            ValidateName(TaxRate.NamePT, result);
        }

        /// <summary>
        /// Zero is accepted; only a negative weight fails.
        /// </summary>
        private static void ValidateWeight(IAdvancedTaxRateEntity TaxRate, ResultService result)
        {
            if (TaxRate.Weight < 0)
            {
                result.AppendLine(STRUtils.Format(SR.InvalidTaxRateWeight, TaxRate.Weight));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A blank code passes, and a filled code fails only when it is longer than two characters,
        /// so 'FRA' fails while 'F' still passes.
        /// </summary>
        private static void ValidateCountryISOCode(IAdvancedTaxRateEntity TaxRate, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(TaxRate.CountryISOCode)
                && TaxRate.CountryISOCode.Length > cst_CountryISOCodeLength)
            {
                result.AppendLine(STRUtils.Format(SR.TaxRateCountryISOCodeTooLong, TaxRate.CountryISOCode, cst_CountryISOCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        protected override EntityValidateHandlers<IAdvancedTaxRateEntity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
