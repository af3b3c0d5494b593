/*
 * Reads and writes task settings: it supplies a default setting, applies, updates or removes one
 * task's setting, refreshes the whole list as ISettingScheduleTask objects and lists all tasks.
 */
using System;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;


namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxSettingScheduleTaskProvider : IDisposable, IITCSyncClasse
    {
        bool IsReusable { get; }

        IOxSettingScheduleTask DefaultSetting();

        void ApplySetting(IOxScheduleTask task);

        IResult UpdateSetting(IOxScheduleTask task);
        void RemoveSetting(IOxScheduleTask task);

        List<ISettingScheduleTask> RefreshSettings();

        IOxScheduleTask[] AllTasks { get; }
    }
}
