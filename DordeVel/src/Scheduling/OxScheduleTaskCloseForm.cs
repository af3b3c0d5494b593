/*
 * Handler signature that receives a sender and a SyncScheduleTaskCloseForm argument object.
 */
using System;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys;

namespace DordeVel.Scheduling
{
    #region Source
    [Serializable()]
    public delegate void SyncScheduleTaskCloseFormHandler(object sender,SyncScheduleTaskCloseForm args);

    #endregion



}
