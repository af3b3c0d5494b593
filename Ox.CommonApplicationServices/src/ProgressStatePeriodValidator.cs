/*
 * Validates a progress-state period with one handler, ValidatePeriod, held in a static list and
 * exposed through ValidateHandlers. The handler checks the start against a fixed earliest date,
 * then the order of the end and start, then the span between them. It stops at the first failure,
 * so only one message is added and IsError is set.
 */
namespace Ox.CommonApplicationServices
{
	using System;
    using Contracts;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices;
    using Resources;

    /// <summary>
    /// ProgressStatePeriodValidator Validator
    /// </summary>
    internal sealed class ProgressStatePeriodValidator : AbstractServiceValidatorBase<IProgressStatePeriodEntity>
    {
        #region Private variable
        /// <summary>
        /// Largest span allowed between start and end, in days, including fractions.
        /// </summary>
        private static int _maxdays = 4; 
        #endregion

        #region Validator configuration, Initialisation of the handlers list

        /// <summary>
        /// Contains the list of handlers to used for the service
        /// </summary>
        private static EntityValidateHandlers<IProgressStatePeriodEntity> handlers = init();

        /// <summary>
        /// Initialise the list of handlers
        /// </summary>
        private static EntityValidateHandlers<IProgressStatePeriodEntity> init()
        {
            EntityValidateHandlers<IProgressStatePeriodEntity> lst = new EntityValidateHandlers<IProgressStatePeriodEntity>();
            lst.Add(ValidatePeriod);
            return lst;
        }

        #endregion

        private static void ValidatePeriod(IProgressStatePeriodEntity orderPeriodEntity, ResultService result)
        {
            //get min date allowed
            DateTime minDateAlllowed = new DateTime(2011, 12, 28);

            // Only the date parts are compared here, so any time on the earliest allowed day
            // passes.
            if (DateUtils.CompareDateTime(TypeCompareDateTime.Date, orderPeriodEntity.StartDate, minDateAlllowed) < 0)
            {
                result.AppendLine(SR.StartDateMinimum.Format(minDateAlllowed.ToShortDateString()));
                result.IsError = true;
                return;
            }

            //check period dates

            //StartDate and endDate are correctly incremented
            if (DateUtils.CompareDateTime(TypeCompareDateTime.DateTime, orderPeriodEntity.EndDate, orderPeriodEntity.StartDate) < 0)
            {
                // End and start are compared with their time included, so an equal end and start
                // pass.
                result.AppendLine(SR.StartDateGreaterThanEndDate);
                result.IsError = true;
                return;
            }
            
            // TotalDays keeps the fractional part, so a start at 10:00 and an end four days later
            // at 12:00 gives about 4.08.
            double intervalMinutes = (orderPeriodEntity.EndDate - orderPeriodEntity.StartDate).TotalDays;
            
            // The 4.08-day span above fails, and exactly 4.0 days passes.
            if (intervalMinutes > _maxdays)
            {
                result.AppendLine(SR.DatesIntervalExceeds.Format(_maxdays));
                result.IsError = true;
                return;
            }
        }

        /// <summary>
        /// Retrieve the list of handlers to used for the service
        /// </summary>
        protected override EntityValidateHandlers<IProgressStatePeriodEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }
    }
}
