/*
 * Returns the label text for a scheduled task, given a sender.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxLibelleSchedulerTaskProvider: IDisposable
    {
        string GetLibelleSchedulerTask(Object sender, IOxScheduleTask task);
    }
}
