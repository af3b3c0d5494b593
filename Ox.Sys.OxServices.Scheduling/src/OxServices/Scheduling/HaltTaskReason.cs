/*
 * Reasons passed with a halt or join request; None has value 0 and is the default.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    [Serializable]
    public enum HaltTaskReason
    {
        None,
        UserHalt,
        WindowsShutDown,
        TaskManagerClosing,
        ApplicationExitCall,
        Application,
        HaltByUserReturn,
        EndNeedSync,
        ErrorScript,
        StopScheduler,
        TaskException,
        UserAction
    }
}
