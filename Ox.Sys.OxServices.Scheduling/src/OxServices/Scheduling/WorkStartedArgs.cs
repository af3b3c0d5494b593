/*
 * Start event data carrying the task as the DoWorkEventArgs argument. Task reads it back with as,
 * giving null for any other argument.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    public class WorkStartedArgs : System.ComponentModel.DoWorkEventArgs
    {
        public WorkStartedArgs(IOxScheduleTask task)
            : base(task)
        {
        }

        public IOxScheduleTask Task
        {
            get
            {
                return this.Argument as IOxScheduleTask;
            }
        }
    }
}
