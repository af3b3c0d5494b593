/*
 * Maps a DayOfWeek to the matching per-day enable flag of an ISettingScheduleTask, so callers can
 * read or write the weekly schedule by day value instead of naming each property. GetWeekDay and
 * SetWeekDay repeat the same seven-way mapping, so a change to one needs the same change in the
 * other.
 */
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Scheduling;


namespace Ox.WinApplicationServices.Scheduling
{
    public static class WeekDayHelper
    {
        public static bool GetWeekDay(System.DayOfWeek day, ISettingScheduleTask obj)
        {
            // Each of the seven named DayOfWeek values returns its own flag; obj is read only
            // after a match, so a null obj throws NullReferenceException for any valid day.
            switch (day)
            {
                case System.DayOfWeek.Friday:
                    return obj.IsEnabledFriday;
                case System.DayOfWeek.Monday:
                    return obj.IsEnabledMonday;
                case System.DayOfWeek.Saturday:
                    return obj.IsEnabledSaturday;
                case System.DayOfWeek.Sunday:
                    return obj.IsEnabledSunday;
                case System.DayOfWeek.Thursday:
                    return obj.IsEnabledThursday;
                case System.DayOfWeek.Tuesday:
                    return obj.IsEnabledTuesday;
                case System.DayOfWeek.Wednesday:
                    return obj.IsEnabledWednesday;
                // Reached only by values outside the seven named members, such as (DayOfWeek)7,
                // which end in OxTechnicalException.
                default:
                    throw new OxTechnicalException("Unknow DayOfWeek : " + day.ToString());
            }
        }

        public static void SetWeekDay(System.DayOfWeek day, bool on, ISettingScheduleTask obj)
        {
            // Writes exactly one flag and leaves the other six days untouched; the same
            // out-of-range rule as GetWeekDay applies.
            switch (day)
            {
                case System.DayOfWeek.Friday:
                    obj.IsEnabledFriday = on;
                    break;
                case System.DayOfWeek.Monday:
                    obj.IsEnabledMonday = on;
                    break;
                case System.DayOfWeek.Saturday:
                    obj.IsEnabledSaturday = on;
                    break;
                case System.DayOfWeek.Sunday:
                    obj.IsEnabledSunday = on;
                    break;
                case System.DayOfWeek.Thursday:
                    obj.IsEnabledThursday = on;
                    break;
                case System.DayOfWeek.Tuesday:
                    obj.IsEnabledTuesday = on;
                    break;
                case System.DayOfWeek.Wednesday:
                    obj.IsEnabledWednesday = on;
                    break;
                default:
                    throw new OxTechnicalException("Unknow DayOfWeek : " + day.ToString());
            }
        }
    }
}
