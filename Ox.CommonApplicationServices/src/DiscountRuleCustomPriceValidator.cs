/*
 * Checks a custom-price entity by handing its nested DiscountRuleEntity to the shared
 * InnerDiscountRuleValidator checks, then running the Valnetia id check on the entity itself. The
 * handler list is built once by init into a static readonly field. The ValidateHandlers override
 * hands that list to the base class, so every instance shares one list.
 */
namespace Ox.CommonApplicationServices
{
	using Ox.CommonApplicationServices.Contracts;
	using IxdeNia.Sys.Utils;
	using Ox.InternalConstants.Enum;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.Sys.OxServices.Entity.Helpers;

	/// <summary>
	/// Validates a custom price through the shared discount-rule checks, plus the Valnetia id check
	/// that the product-family validator does not run.
	/// </summary>
	public sealed class DiscountRuleCustomPriceValidator : AbstractServiceValidatorBase<IDiscountRuleCustomPriceEntity>
	{
		/// <summary>
		/// Registers the date, coupon, name, value and grid-step wrappers in that order, then
		/// ValidateValnetiaId, which takes the whole entity rather than its nested rule.
		/// </summary>
		private static EntityValidateHandlers<IDiscountRuleCustomPriceEntity> init()
		{
			EntityValidateHandlers<IDiscountRuleCustomPriceEntity> result = new EntityValidateHandlers<IDiscountRuleCustomPriceEntity>();
			result.Add(ValidateDates);
			result.Add(ValidateDiscountCoupon);
			result.Add(ValidateDiscountRuleName);
			result.Add(ValidateDiscountRuleValue);
			result.Add(ValidateGridSteps);
			result.Add(ValnetiaEntityValidator.ValidateValnetiaId);

			return result;
		}

		/// <summary>
		/// Each wrapper only unwraps DiscountRuleEntity; when that nested rule is null, the inner
		/// checks add no message.
		/// </summary>
		private static void ValidateDates(IDiscountRuleCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDates(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateDiscountCoupon(IDiscountRuleCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDiscountCoupon(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateDiscountRuleName(IDiscountRuleCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDiscountRuleName(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateDiscountRuleValue(IDiscountRuleCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDiscountRuleValue(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateGridSteps(IDiscountRuleCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateGridSteps(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		/// <summary>
		/// Filled by init when the type is first initialized; init touches only static methods, so
		/// its place after them makes no difference.
		/// </summary>
		static readonly EntityValidateHandlers<IDiscountRuleCustomPriceEntity> handlers = init();
		protected override EntityValidateHandlers<IDiscountRuleCustomPriceEntity> ValidateHandlers
		{
			get { return DiscountRuleCustomPriceValidator.handlers; }
		}
	}
}
