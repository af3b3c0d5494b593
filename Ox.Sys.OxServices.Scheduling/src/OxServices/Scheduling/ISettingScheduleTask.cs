/*
 * Schedule settings that declare every member of IOxSettingScheduleTask without inheriting it.
 * They add a scheduler number, an app id, task and instance ids, an advanced-mode flag and a
 * separate flag for each weekday.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface ISettingScheduleTask : IDisposable
    {
        string TaskName { get; set; }
        ScheduleType ScheduleTaskType { get; set; }
        int Interval { get; set; }
        void SetWeekDay(DayOfWeek day, bool on);
        bool GetWeekDay(DayOfWeek day);
        bool Active { get; set; }
        TimeSpan FromTimeSpan { get; set; }
        TimeSpan ToTimeSpan { get; set; }
        DateTime FromTime { get; set; }
        DateTime ToTime { get; set; }
        int SchedulerNumber { get; set; }
        string AppId { get; set; }
        int TaskID { get; set; }
        /// <summary>
        /// These seven flags sit beside SetWeekDay and GetWeekDay, and nothing in this interface
        /// links the two views, so an implementation has to keep them consistent.
        /// </summary>
        Boolean IsEnabledSunday { get; set; }
        Boolean IsEnabledTuesday { get; set; }
        Boolean IsEnabledWednesday { get; set; }
        Boolean IsEnabledThursday { get; set; }
        Boolean IsEnabledFriday { get; set; }
        Boolean IsEnabledSaturday { get; set; }
        Boolean IsEnabledMonday { get; set; }
        Boolean AdvancedMode { get; set; }
        IOxIntervalTask[] Intervals { get; set; }
        int Order { get; set; }
        bool SavedHistory { get; set; }
        int InstanceID { get; set; }
    }
}
