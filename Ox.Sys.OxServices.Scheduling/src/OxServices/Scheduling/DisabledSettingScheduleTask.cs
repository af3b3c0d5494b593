/*
 * Setting that cannot make a task run. Active, SavedHistory and GetWeekDay return false, and
 * writes to them are ignored, as are writes to weekdays, Order and Intervals. The constructor sets
 * a one-time schedule, a time window built from DateUtils.MaxDateTime and MinDateTime of now, and
 * an interval of Int32.MaxValue. Only TaskName is actually stored.
 */
using System;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace Ox.Sys.OxServices.Scheduling
{
    /// <summary>
    /// Temporaire pour être assez souple ...
    /// </summary>
    internal sealed class DisabledSettingScheduleTask : AbstractSettingScheduleTask
    {
        //---------------------------
        private string taskName;
        /// <summary>
        /// One shared empty array is returned by Intervals for every instance.
        /// </summary>
        private static IOxIntervalTask[] empty = CollectionUtils.EmptyArray<IOxIntervalTask>();
        //---------------------------
        #region public property
        public override bool SavedHistory
        {
            get { return false; }
            set { }
        }
        public override bool Active
        {
            get { return false; }
            set { }
        }

        public override void SetWeekDay(DayOfWeek day, bool on)
        {
        }

        public override bool GetWeekDay(DayOfWeek day)
        {
            return false;
        }

        public override string TaskName
        {
            get
            {
                return this.taskName;
            }
            set
            {
                this.taskName = value;
            }
        }
        #endregion
        //---------------------------
        #region C°
        public DisabledSettingScheduleTask()
            : base()
        {
            //- on fixe les valeurs afin de forcer la désactivation
            this.ScheduleTaskType = ScheduleType.ONETIME;
            this.FromTimeSpan = DateUtils.MaxDateTime(DateTime.Now).TimeOfDay;
            this.ToTimeSpan = DateUtils.MinDateTime(DateTime.Now).TimeOfDay;
            // Because Active is overridden here, this virtual call reaches the empty setter, and
            // Active still reads false.
            this.Active = false;
            this.Interval = Int32.MaxValue; // pr annuler la tâche
        }

        public override int Order
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public override IOxIntervalTask[] Intervals
        {
            get
            {
                return empty;
            }
            set
            {
            }
        }
        #endregion
    }
}
