/*
 * Checks an order source in two steps. Its period, read through IOrderPeriodEntity, must not run
 * backwards or span more than _maxdays days. It must also carry a non-blank source order id and,
 * when one is given, a source type id equal to an OrderSourceType value. Each failure appends a
 * message and sets IsError.
 */
namespace Ox.CommonApplicationServices
{
	using Ox.CommonApplicationServices.Contracts;
	using IxdeNia.Sys.Utils;
	using Ox.InternalConstants.Enum;
	using Ox.Sys.OxServices;

	/// <summary>
	/// Order validator
	/// </summary>    
	internal sealed class OrderSourceValidator : AbstractServiceValidatorBase<IOrderSourceEntity>
	{
		/// <summary>
		/// Compared with the fractional TotalDays, so a span of exactly 24 hours passes and 36
		/// hours, which is 1.5 days, fails.
		/// </summary>
		static int _maxdays = 1; // 1 day

		static readonly EntityValidateHandlers<IOrderSourceEntity> handlers = init();
		protected override EntityValidateHandlers<IOrderSourceEntity> ValidateHandlers
		{
			get { return OrderSourceValidator.handlers; }
		}

		/// <summary>
		/// Init
		/// </summary>
		private static EntityValidateHandlers<IOrderSourceEntity> init()
		{
			EntityValidateHandlers<IOrderSourceEntity> result = new EntityValidateHandlers<IOrderSourceEntity>();
			result.Add(ValidatePeriod);
			result.Add(ValidateSourceID);
			return result;
		}

		/// <summary>
		/// A blank id returns before the type test. Each OrderSourceType value is unboxed as int
		/// and compared with SourceTypeID, so a number matching no member fails with
		/// SourceOrderTypeInvalid.
		/// </summary>
		private static void ValidateSourceID(IOrderSourceEntity orderSourceEntity, ResultService result)
		{
			if (STRUtils.IsNullOrEmptyOrWhiteSpace(orderSourceEntity.SourceOrderID))
			{
			    result.AppendLine(Resources.SR.SourceOrderIDRequired);
			    result.IsError = true;
			    return;
			}

            if (orderSourceEntity.SourceTypeID != null)
            {
                bool isValidType = false;
                foreach (int letter in System.Enum.GetValues(typeof(OrderSourceType)))
                {
                    if (letter == orderSourceEntity.SourceTypeID)
                    {
                        isValidType = true;
                    }
                }
                if (!isValidType)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.SourceOrderTypeInvalid, orderSourceEntity.SourceTypeID));
                    result.IsError = true;
                    return;
                }
            }
		}

		/// <summary>
		/// Validate period
		/// </summary>
		private static void ValidatePeriod(IOrderSourceEntity orderSourceEntity, ResultService result)
		{
			// Returning here keeps the span computed below from being negative.
			if(((IOrderPeriodEntity)orderSourceEntity).EndDate.CompareDateTime(TypeCompareDateTime.All, ((IOrderPeriodEntity)orderSourceEntity).StartDate) < 0)
			{
				result.AppendLine(Resources.SR.StartDateGreaterThanEndDate);
				result.IsError = true;
			    return;
			}
			double day = (((IOrderPeriodEntity)orderSourceEntity).EndDate - ((IOrderPeriodEntity)orderSourceEntity).StartDate).TotalDays;
			if (day > _maxdays)
			{
				result.AppendLine(STRUtils.Format(Resources.SR.DatesIntervalExceeds, _maxdays));
				result.IsError = true;
			    return;
			}
		}
	}
}
