/*
 * Checks a product-family custom price: first the family name on the entity itself, then the
 * nested DiscountRuleEntity through the shared InnerDiscountRuleValidator checks that the
 * custom-price validator also uses. No Valnetia id check is registered here. As in that validator,
 * init fills a static readonly list once, and ValidateHandlers returns it to the base class.
 */
namespace Ox.CommonApplicationServices
{
	using Ox.CommonApplicationServices.Contracts;
	using IxdeNia.Sys.Utils;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.Sys.OxServices.Entity.Helpers;

	public sealed class DiscountRuleProductFamilyCustomPriceValidator : AbstractServiceValidatorBase<IDiscountRuleProductFamilyCustomPriceEntity>
	{
		/// <summary>
		/// Upper bound on FamilyName in characters, used both for the test and as the number shown
		/// in the message.
		/// </summary>
		private const int cst_FamilyNameLength = 100;

		private static EntityValidateHandlers<IDiscountRuleProductFamilyCustomPriceEntity> init()
		{
			EntityValidateHandlers<IDiscountRuleProductFamilyCustomPriceEntity> result = new EntityValidateHandlers<IDiscountRuleProductFamilyCustomPriceEntity>();
			result.Add(ValidateProductFamilyName);
			result.Add(ValidateDates);
			result.Add(ValidateDiscountCoupon);
			result.Add(ValidateDiscountRuleName);
			result.Add(ValidateDiscountRuleValue);
			result.Add(ValidateGridSteps);
			return result;
		}

		/// <summary>
		/// A null entity or a blank name passes; only a name longer than 100 characters fails. For
		/// example, 101 characters appends ProductFamilyTooLong with 100 and sets StatusCode to
		/// Failed. A name made only of whitespace is never measured, however long it is.
		/// </summary>
		private static void ValidateProductFamilyName(IDiscountRuleProductFamilyCustomPriceEntity discountRuleProductFamilyCustomPrice, ResultService result)
		{
			if (discountRuleProductFamilyCustomPrice != null)
			{
				if (!STRUtils.IsNullOrEmptyOrWhiteSpace(discountRuleProductFamilyCustomPrice.FamilyName))
				{
					if (discountRuleProductFamilyCustomPrice.FamilyName.Length > cst_FamilyNameLength)
					{
						result.AppendLine(STRUtils.Format(Resources.SR.ProductFamilyTooLong, cst_FamilyNameLength));
						result.StatusCode = StatusCode.Failed;
					}
				}
			}
		}

		/// <summary>
		/// These wrappers mirror the custom-price ones: they pass only DiscountRuleEntity, and a
		/// null nested rule yields no message from the inner checks.
		/// </summary>
		private static void ValidateDates(IDiscountRuleProductFamilyCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDates(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateDiscountCoupon(IDiscountRuleProductFamilyCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDiscountCoupon(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateDiscountRuleName(IDiscountRuleProductFamilyCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDiscountRuleName(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateDiscountRuleValue(IDiscountRuleProductFamilyCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateDiscountRuleValue(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		private static void ValidateGridSteps(IDiscountRuleProductFamilyCustomPriceEntity discountRuleProductCustomer, ResultService result)
		{
			InnerDiscountRuleValidator.ValidateGridSteps(discountRuleProductCustomer.DiscountRuleEntity, result);
		}

		static readonly EntityValidateHandlers<IDiscountRuleProductFamilyCustomPriceEntity> handlers = init();
		protected override EntityValidateHandlers<IDiscountRuleProductFamilyCustomPriceEntity> ValidateHandlers
		{
			get { return DiscountRuleProductFamilyCustomPriceValidator.handlers; }
		}
	}
}
