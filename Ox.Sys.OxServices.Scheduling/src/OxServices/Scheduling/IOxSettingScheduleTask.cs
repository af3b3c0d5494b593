/*
 * Schedule settings of one task: the schedule type, interval, weekday flags set and read per
 * DayOfWeek, an active flag, TimeSpan and DateTime bounds, interval windows, an order and a
 * history flag.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxSettingScheduleTask : IDisposable
    {
        string TaskName { get; set; }
        ScheduleType ScheduleTaskType { get; set; }
        int Interval { get; set; }
        void SetWeekDay(DayOfWeek day, bool on);
        bool GetWeekDay(DayOfWeek day);
        bool Active { get; set; }
        TimeSpan FromTimeSpan { get; set; }
        TimeSpan ToTimeSpan { get; set; }
        IOxIntervalTask[] Intervals { get; set; }
        DateTime FromTime { get; set; }
        DateTime ToTime { get; set; }
        int Order { get; set; }
        bool SavedHistory { get; set; }
    }
}
