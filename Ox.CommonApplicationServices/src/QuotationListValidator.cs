/*
 * Checks the optional start and end dates of a quotation list header through a single handler that
 * the base validator runs. The dates must each reach a fixed minimum, must be given together or
 * not at all, and must not end before they start. The checks run in that order and stop at the
 * first failure, so each entity gets at most one message, written to the result with IsError set.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Attention new rule :<br/>
    /// Don't return false but set IsError to true
    /// </summary>
    internal sealed class QuotationListValidator : AbstractServiceValidatorBase<IQuotationListHeaderEntity>
    {
		static readonly EntityValidateHandlers<IQuotationListHeaderEntity> handlers = init();

        private static EntityValidateHandlers<IQuotationListHeaderEntity> init()
        {
            var local = new EntityValidateHandlers<IQuotationListHeaderEntity>();

            local.Add(ValidateDates);

            return local;
        }

		private static void ValidateDates(IQuotationListHeaderEntity OrderList, ResultService result)
		{
			// The minimum is also shown in the messages, formatted with the short date pattern of
			// the current culture.
			DateTime DateMinimum = new DateTime(2013, 1, 1);

			if (OrderList.StartDate.HasValue)
            {
				// The start date is compared with the minimum in the Year comparison mode. Any
				// failure appends one message, sets IsError and returns, so the later checks never
				// see a date already rejected.
				if (DateUtils.CompareDateTime(TypeCompareDateTime.Year, OrderList.StartDate.Value, DateMinimum) < 0)
				{
					result.AppendLine(STRUtils.Format(SR.StartDateMinimum, DateMinimum.ToShortDateString()));
					result.IsError = true;
					return;
				}
			}

			if (OrderList.EndDate.HasValue)
			{
				if (DateUtils.CompareDateTime(TypeCompareDateTime.Year, OrderList.EndDate.Value, DateMinimum) < 0)
				{
					result.AppendLine(STRUtils.Format(SR.EndDateMinimum, DateMinimum.ToShortDateString()));
					result.IsError = true;
					return;
				}
			}

			// Together with the next check, this requires both dates or neither. A start date with
			// no end date stops here, and an end date with no start date stops in the next block.
			if (OrderList.StartDate.HasValue)
			{
				if (!OrderList.EndDate.HasValue)
				{
					result.AppendLine(STRUtils.Format(SR.EndOrderDateIsNull, DateMinimum.ToShortDateString()));
					result.IsError = true;
					return;
				}
			}

			if (!OrderList.StartDate.HasValue)
            {
				if (OrderList.EndDate.HasValue)
				{
					result.AppendLine(STRUtils.Format(SR.StartOrderDateIsNull, DateMinimum.ToShortDateString()));
					result.IsError = true;
					return;
				}
            }

			// Both dates are present only at this point, so the end is compared with the start in
			// the SecondDateTime mode. A negative result means the end comes first and is reported
			// as an error.
			if (OrderList.StartDate.HasValue)
			{
				if (OrderList.EndDate.HasValue)
				{
					if (DateUtils.CompareDateTime(TypeCompareDateTime.SecondDateTime,
					                              OrderList.EndDate.Value,
					                              OrderList.StartDate.Value) < 0)
					{
						result.AppendLine(SR.StartDateGreaterThanEndDate);
						result.IsError = true;
						return;
					}
				}
			}
		}

        protected override EntityValidateHandlers<IQuotationListHeaderEntity> ValidateHandlers
        {
			get { return handlers; }
        }
    }
}
