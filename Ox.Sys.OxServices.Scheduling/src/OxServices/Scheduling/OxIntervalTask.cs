/*
 * Time window for a task: a from and to DateTime with an active flag. The TimeSpan properties read
 * the time of day and set it through ChangeTime on the stored DateTime. The default constructor
 * places both ends on the shared reference date.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using System;

    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;

    [Serializable]
    public class OxIntervalTask : OxObject, IOxIntervalTask
    {
        public DateTime FromDateTime { get; set; }

        public DateTime ToDateTime { get; set; }

        public bool Active { get; set; }

        public TimeSpan FromTime
        {
            get { return FromDateTime.TimeOfDay; }
            set { FromDateTime = FromDateTime.ChangeTime(value); }
        }

        public TimeSpan ToTime
        {
            get { return ToDateTime.TimeOfDay; }
            set { ToDateTime = ToDateTime.ChangeTime(value); }
        }

        /// <summary>
        /// Both ends start on AbstractSettingScheduleTask.RefDateTime, matching the setting
        /// defaults.
        /// </summary>
        public OxIntervalTask()
            : this(AbstractSettingScheduleTask.RefDateTime, AbstractSettingScheduleTask.RefDateTime)
        { }

        public OxIntervalTask(DateTime fromTime, DateTime toTime)
        {
            FromDateTime = fromTime;
            ToDateTime = toTime;
        }

        /// <summary>
        /// Chains to the default constructor first, so the reference date is in place before the
        /// spans are applied through ChangeTime on it.
        /// </summary>
        public OxIntervalTask(TimeSpan fromTime, TimeSpan toTime)
            : this()
        {
            FromTime = fromTime;
            ToTime = toTime;
        }
    }

}
