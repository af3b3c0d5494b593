using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Validates an order period.
	/// </summary>
	internal sealed class OrderPeriodValidator : AbstractServiceValidatorBase<IOrderPeriodEntity>
	{
		//
		// Constants
		//

		#region Constants
		#endregion


		//
		// Attributes
		//

		#region Attributes

		static int _maxdays=2;

		/// <summary>
		/// The handler list is built once per type and shared by every instance through
		/// ValidateHandlers.
		/// </summary>
		static EntityValidateHandlers<IOrderPeriodEntity> handlers = init();

		static EntityValidateHandlers<IOrderPeriodEntity> init()
		{
			EntityValidateHandlers<IOrderPeriodEntity> l_handlers = new EntityValidateHandlers<IOrderPeriodEntity>();
			l_handlers.Add(ValidatePeriod);

			return l_handlers;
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

		//
		// Validation Rules
		//

		#region Validation Rules

		/// <summary>
		/// Validate Period Date
		/// </summary>
		/// <param name="orderPeriodEntity"></param>
		/// <param name="result"></param>
		private static void ValidatePeriod(IOrderPeriodEntity orderPeriodEntity, ResultService result)
		{
			// Check Start date is not before 2011-12-28
			DateTime minDate = new DateTime(2011, 12, 28);
			// Only year, month and day are compared, so any time on the minimum date itself
			// passes.
			if (DateUtils.CompareDateTime(TypeCompareDateTime.Year | TypeCompareDateTime.Month | TypeCompareDateTime.Day, orderPeriodEntity.StartDate, minDate) < 0)
			{
				result.AppendLine(SR.StartDateMinimum.Format( minDate.ToShortDateString()));
				result.IsError = true;
				return;
			}
			// Check End Date is after Start Date 
			if (DateUtils.CompareDateTime(TypeCompareDateTime.Year | TypeCompareDateTime.Month | TypeCompareDateTime.Day | TypeCompareDateTime.Hour | TypeCompareDateTime.Minute | TypeCompareDateTime.Second, orderPeriodEntity.EndDate, orderPeriodEntity.StartDate) < 0)
			{
				// Equal start and end pass this check; only an end strictly earlier than the start
				// is rejected.
				result.AppendLine(SR.StartDateGreaterThanEndDate);
				result.IsError = true;
				return;
			}

			// TotalDays is fractional, so the limit is exact to the tick: 2 days and 1 second
			// gives about 2.00001 and fails, exactly 48 hours passes.
			var nbreDays = (orderPeriodEntity.EndDate - orderPeriodEntity.StartDate).TotalDays;
			// There is a limit to the time range queried
			if (nbreDays > _maxdays)
			{
				result.AppendLine(SR.DatesIntervalExceeds.Format(_maxdays));
				result.IsError = true;
				return;
			}
		}

		protected override EntityValidateHandlers<IOrderPeriodEntity> ValidateHandlers
		{
			get { return handlers; }
		}
		#endregion
	}
}
