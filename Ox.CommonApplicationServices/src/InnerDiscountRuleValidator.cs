/*
 * Holds the discount-rule checks shared by the custom-price and product-family validators. Each
 * takes a rule and a ResultService, appends a message for each problem it finds and marks the
 * result failed; a null rule is skipped by every check. The date check sets IsError and stops at
 * its first problem, while the coupon, name, value and grid checks set StatusCode to Failed.
 * ValidateGridSteps also writes back to the rule, replacing step thresholds above int.MaxValue, so
 * it changes the entity as well as checking it.
 */
namespace Ox.CommonApplicationServices
{
	using System;
	using System.Linq;
	using Ox.CommonApplicationServices.Contracts;
	using IxdeNia.Sys.Utils;
	using Ox.InternalConstants.Enum;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.CommonApplicationServices.Resources;
	using SR = Ox.CommonApplicationServices.Resources.SR;


	internal static class InnerDiscountRuleValidator
	{
		/// <summary>
		/// Maximum lengths, in characters, for the coupon and the rule name; each is also the
		/// number put into its too-long message.
		/// </summary>
		private const int cst_DiscountCouponLength = 20;
		private const int cst_DiscountRuleNameLength = 50;

		/// <summary>
		/// Accepts a rule whose dates are both absent, or both present with the start on or after
		/// the fixed minimum and the end not earlier than the start. At most one message is added
		/// because every failure returns.
		/// </summary>
		public static void ValidateDates(IDiscountRuleEntity discountRule, ResultService result)
		{
			if (discountRule == null) return;

			// Also passed as the format argument of the two missing-date messages below.
			DateTime minStartDate = new DateTime(2010, 1, 15);
			if (discountRule.StartDate != null)
			{
				if (discountRule.StartDate.Value.CompareDateTime(TypeCompareDateTime.Date, minStartDate) < 0)
				{
					result.AppendLine(STRUtils.Format(SR.StartDateMinimum, minStartDate.ToShortDateString()));
					result.IsError = true;
					return;
				}
			}

			// Exactly one date set is an error: a start without an end gives EndOrderDateIsNull,
			// and an end without a start gives StartOrderDateIsNull.
			if (discountRule.StartDate != null)
			{
				if (discountRule.EndDate == null)
				{
					result.AppendLine(STRUtils.Format(SR.EndOrderDateIsNull, minStartDate.ToShortDateString()));
					result.IsError = true;
					return;
				}
			}
			if (discountRule.StartDate == null)
			{
				if (discountRule.EndDate != null)
				{
					result.AppendLine(STRUtils.Format(SR.StartOrderDateIsNull, minStartDate.ToShortDateString()));
					result.IsError = true;
					return;
				}
			}
			if (discountRule.StartDate != null)
			{
				if (discountRule.EndDate != null)
				{
					// Uses the All comparison mode, whereas the minimum check uses Date; an end
					// equal to the start passes because only a negative result fails.
					if (discountRule.EndDate.Value.CompareDateTime(TypeCompareDateTime.All, discountRule.StartDate.Value) < 0)
					{
						result.AppendLine(SR.StartDateGreaterThanEndDate);
						result.IsError = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// A blank coupon passes; otherwise its length, whitespace included, must not exceed 20, so
		/// a 21-character coupon fails.
		/// </summary>
		public static void ValidateDiscountCoupon(IDiscountRuleEntity discountRule, ResultService result)
		{
			if (discountRule == null) return;

			if (!STRUtils.IsNullOrEmptyOrWhiteSpace(discountRule.DiscountCoupon))
			{
				if (discountRule.DiscountCoupon.Length > cst_DiscountCouponLength)
				{
					result.AppendLine(STRUtils.Format(SR.DiscountCouponTooLong, cst_DiscountCouponLength));
					result.StatusCode = StatusCode.Failed;
				}
			}
		}

		/// <summary>
		/// The two conditions exclude each other, so at most one message is added: a blank name
		/// gives DiscountRuleNameMandatory, and a name over 50 characters gives
		/// DiscountRuleNameTooLong with the name and the limit.
		/// </summary>
		public static void ValidateDiscountRuleName(IDiscountRuleIdEntity discountRuleId, ResultService result)
		{
			if (discountRuleId != null)
			{
				if (STRUtils.IsNullOrEmptyOrWhiteSpace(discountRuleId.Name))
				{
					result.AppendLine(SR.DiscountRuleNameMandatory);
					result.StatusCode = StatusCode.Failed;
				}
				if (!STRUtils.IsNullOrEmptyOrWhiteSpace(discountRuleId.Name) && discountRuleId.Name.Length > cst_DiscountRuleNameLength)
				{
					result.AppendLine(STRUtils.Format(SR.DiscountRuleNameTooLong, discountRuleId.Name, cst_DiscountRuleNameLength));
					result.StatusCode = StatusCode.Failed;
				}
			}
		}

		/// <summary>
		/// A value of 0 skips every check. Percentage must lie in 0 to 100 and NewPrice in 0 to
		/// 999999; other discount types are not checked. For example, Percentage with 120 appends
		/// DiscountPercentageNotValid formatted with 120, 0 and 100.
		/// </summary>
		public static void ValidateDiscountRuleValue(IDiscountRuleEntity discountRule, ResultService result)
		{
			if (discountRule == null) return;
			if(discountRule.DiscountValue !=0)
			{
				if (discountRule.DiscountType == ProductDiscountType.Percentage)
				{
					if (discountRule.DiscountValue > 100 || discountRule.DiscountValue < 0)
					{
						result.AppendLine(STRUtils.Format(SR.DiscountPercentageNotValid, discountRule.DiscountValue, 0, 100));
						result.StatusCode = StatusCode.Failed;
						return;
					}
				}

				if (discountRule.DiscountType == ProductDiscountType.NewPrice)
				{
					if (discountRule.DiscountValue > 999999 || discountRule.DiscountValue < 0)
					{
						result.AppendLine(STRUtils.Format(SR.DiscountNewPriceNotValid, discountRule.DiscountValue, 0, 999999));
						result.StatusCode = StatusCode.Failed;
					}
				}
			}
		}

		/// <summary>
		/// Runs the same steps for each of the ten threshold and result pairs. A null threshold is
		/// checked as 0 and left null; only a present threshold that ValidSteps changed is written
		/// back.
		/// </summary>
		public static void ValidateGridSteps(IDiscountRuleEntity discountRule, ResultService result)
		{
			if (discountRule == null) return;

			double gridLowerStepValue = (double)(discountRule.GridLowerStep1Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep1Result, result);
			// For example, a threshold of 3000000000 comes back as 2147483647 and replaces the
			// stored value.
			if (discountRule.GridLowerStep1Value.HasValue && discountRule.GridLowerStep1Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep1Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep2Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep2Result, result);
			if (discountRule.GridLowerStep2Value.HasValue && discountRule.GridLowerStep2Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep2Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep3Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep3Result, result);
			if (discountRule.GridLowerStep3Value.HasValue && discountRule.GridLowerStep3Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep3Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep4Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep4Result, result);
			if (discountRule.GridLowerStep4Value.HasValue && discountRule.GridLowerStep4Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep4Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep5Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep5Result, result);
			if (discountRule.GridLowerStep5Value.HasValue && discountRule.GridLowerStep5Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep5Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep6Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep6Result, result);
			if (discountRule.GridLowerStep6Value.HasValue && discountRule.GridLowerStep6Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep6Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep7Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep7Result, result);
			if (discountRule.GridLowerStep7Value.HasValue && discountRule.GridLowerStep7Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep7Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep8Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep8Result, result);
			if (discountRule.GridLowerStep8Value.HasValue && discountRule.GridLowerStep8Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep8Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep9Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep9Result, result);
			if (discountRule.GridLowerStep9Value.HasValue && discountRule.GridLowerStep9Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep9Value = gridLowerStepValue;
			}

			gridLowerStepValue = (double)(discountRule.GridLowerStep10Value ?? 0);
			ValidSteps(discountRule.GridDiscountType, ref gridLowerStepValue, discountRule.GridLowerStep10Result, result);
			if (discountRule.GridLowerStep10Value.HasValue && discountRule.GridLowerStep10Value.Value != gridLowerStepValue)
			{
				discountRule.GridLowerStep10Value = gridLowerStepValue;
			}
		}

		/// <summary>
		/// A negative threshold fails but is kept as it is. A threshold above int.MaxValue is
		/// clamped with no message, and the caller reads the new value through the ref parameter. A
		/// result is checked only when present.
		/// </summary>
		public static void ValidSteps(GridDiscountType gridDiscountType, ref double gridLowerStepValue, double? gridLowerStepResult, ResultService result)
		{
			if (gridLowerStepValue < 0)
			{
				result.AppendLine(STRUtils.Format(SR.DiscountLowerStepNotNegativeValue, gridLowerStepValue));
				result.StatusCode = StatusCode.Failed;
			}

			if (gridLowerStepValue > int.MaxValue)
			{
				gridLowerStepValue = int.MaxValue;
			}

			if (gridLowerStepResult.HasValue)
			{
				switch (gridDiscountType)
				{
					case GridDiscountType.NewPrice:
						// NewPrice results need only be non-negative here, with no upper limit
						// like the 999999 in ValidateDiscountRuleValue.
						if (gridLowerStepResult < 0)
						{
							result.AppendLine(STRUtils.Format(SR.DiscountNewPriceNotNegativeValue, gridLowerStepResult, 0));
							result.StatusCode = StatusCode.Failed;
						}
						break;

					// Percentage takes the 0 to 100 range. Any grid type not listed here
					// checks nothing.
					case GridDiscountType.Percentage:
						if (gridLowerStepResult > 100 || gridLowerStepResult < 0)
						{
							result.AppendLine(STRUtils.Format(SR.DiscountPercentageNotValid, gridLowerStepResult, 0, 100));
							result.StatusCode = StatusCode.Failed;
						}
						break;
				}
			}
		}
	}
}
