using System;
using Ox.Sys;

namespace DordeVel.Scheduling
{
    #region Source

    /// <summary>
    /// Requests sent to one task or, with the All variants, to every task.
    /// </summary>
    [Serializable()]
    public enum SyncScheduleTaskType { Wait, WaitAll, Stop, StopAll, Exit }
    #endregion
}
