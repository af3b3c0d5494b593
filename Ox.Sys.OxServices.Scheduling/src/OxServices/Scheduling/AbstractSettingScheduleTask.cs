/*
 * Persisted schedule setting for a task, with a time window, schedule type, repeat interval and
 * active flag. Each private field is tagged for field mapping under its contract member name,
 * case-insensitively, while public properties wrap the fields. Defaults are the fixed reference
 * date for both times, a DAILY type and a 60 interval. Order, history saving, task name, week days
 * and intervals are left to subclasses. Clone returns a memberwise copy.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;
    using System.Security.Permissions;

    using IxdeNia.Sys.ITCData.Data.CIL;
    using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;

    [Serializable]
    public abstract class AbstractSettingScheduleTask : OxObject, IOxSettingScheduleTask
    {
        /// <summary>
        /// Fixed reference date used as the default for both window times here and in
        /// OxIntervalTask; the TimeSpan properties read only its time of day.
        /// </summary>
        private static readonly DateTime _RefDateTime = new DateTime(2010, 1, 1);
        private static Type _TypeOfScheduleType = typeof(ScheduleType);

        #region member
        public static DateTime RefDateTime
        {
            get { return _RefDateTime; }
        }

        [FieldMapping()]
        [ContratDataMemberCIL(typeof(IOxSettingScheduleTask), "FromTime", Filter = FiltreContratDataMemberType.DataMember, IgnoreCase = true)]
        private DateTime fromTime = AbstractSettingScheduleTask.RefDateTime;

        public DateTime FromTime
        {
            get { return fromTime; }
            set { fromTime = value; }
        }

        [FieldMapping()]
        [ContratDataMemberCIL(typeof(IOxSettingScheduleTask), "ToTime", Filter = FiltreContratDataMemberType.DataMember, IgnoreCase = true)]
        private DateTime toTime = AbstractSettingScheduleTask.RefDateTime;

        public DateTime ToTime
        {
            get { return toTime; }
            set { toTime = value; }
        }

        /// <summary>
        /// Getter returns only the time of day; the setter passes the span to ChangeTime on the
        /// stored value.
        /// </summary>
        public TimeSpan FromTimeSpan
        {
            get { return fromTime.TimeOfDay; }
            set { fromTime = fromTime.ChangeTime(value); }
        }

        public TimeSpan ToTimeSpan
        {
            get { return toTime.TimeOfDay; }
            set { toTime = toTime.ChangeTime(value); }
        }

        [FieldMapping()]
        [ContratDataMemberCIL(typeof(IOxSettingScheduleTask), "ScheduleTaskType", Filter = FiltreContratDataMemberType.DataMember, IgnoreCase = true)]
        private int scheduleTaskType = (int)ScheduleType.DAILY;

        /// <summary>
        /// Stored as an int for mapping and cast in both directions without a range check, so any
        /// stored int is returned as a ScheduleType.
        /// </summary>
        public ScheduleType ScheduleTaskType
        {
            get { return (ScheduleType)scheduleTaskType; }
            set { scheduleTaskType = (int)value; }
        }


        [FieldMapping()]
        [ContratDataMemberCIL(typeof(IOxSettingScheduleTask), "Interval", Filter = FiltreContratDataMemberType.DataMember, IgnoreCase = true)]
        private int interval = 60;

        public int Interval
        {
            get { return this.interval; }
            // Values below 60 raise OxTechnicalException; 60 itself is accepted and is also the
            // default.
            set
            {
                this.interval = value;
                if(interval < 60)
                { throw new OxTechnicalException("Interval < 60 secondes");}
            }
        }

        [FieldMapping()]
        [ContratDataMemberCIL(typeof(IOxSettingScheduleTask), "Active", Filter = FiltreContratDataMemberType.DataMember, IgnoreCase = true)]
        private bool active;

        public virtual bool Active
        {
            get { return active; }
            set { active = value; }
        }

        #endregion
        #region Abstract
        public abstract int      Order     { get; set; }
        public abstract bool     SavedHistory { get; set; }
        public abstract string   TaskName  { get; set; }

        public abstract void SetWeekDay(DayOfWeek day, bool on);

        public abstract bool GetWeekDay(DayOfWeek day);

        public abstract IOxIntervalTask[] Intervals { get; set; }

        #endregion

        /// <summary>
        /// MemberwiseClone is shallow: value fields are copied, while any reference-type fields of
        /// subclasses end up shared by both copies.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
