using System;
using Ox.Sys;

namespace DordeVel.Scheduling
{
    #region Source

    /// <summary>
    /// Requests sent to one task or, with the All variants, to every task.
    /// </summary>
    [Serializable()]
    public enum SyncScheduleTaskType { Wait, WaitAll, Stop, StopAll, Exit,
        /// <summary>Other names the designers give to WaitAll, the default and only wait the component runs.</summary>
        All = WaitAll, Caption = WaitAll, DownloadOrders = WaitAll, Synchronizer = WaitAll, Standard = WaitAll, CloseForm = WaitAll }
    #endregion
}
