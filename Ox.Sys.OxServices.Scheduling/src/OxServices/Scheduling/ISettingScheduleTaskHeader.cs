/*
 * Header subset of a task setting: its name, active flag, app id, task id and instance id.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface ISettingScheduleTaskHeader 
    {
        string TaskName { get; set; }
        Boolean Active { get; set; }
        string AppId { get; set; }
        int TaskID { get; set; }
        int InstanceID { get; set; }
    }
}
