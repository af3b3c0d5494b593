/*
 * Handler signature that receives a sender and a SyncScheduleTaskCompleted argument object.
 */
using System;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxServices;
using Ox.Sys;

namespace DordeVel.Scheduling
{
    #region Source
    [Serializable()]
    public delegate void SyncScheduleTaskCompletedHandler(object sender, SyncScheduleTaskCompleted args);

    #endregion

}
