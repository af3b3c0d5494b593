using System;
using Ox.Sys.OxServices.Scheduling;

namespace DordeVel.Scheduling {
    /// <summary>Tâches considérées comme terminées, avant la fermeture des tâches
    /// planifiées</summary>
    /// <seealso cref="DordeVel.Scheduling.SyncScheduleTaskCompleted"/>
    [Serializable]
    public class SyncScheduleTaskCloseForm : SyncScheduleTaskCompleted {
       
        internal SyncScheduleTaskCloseForm(bool isCancel, SyncScheduleTaskType syncType,bool restoreStateSchedulerTasks) 
            : base (isCancel, syncType, restoreStateSchedulerTasks) {
      
        }
    }
}
