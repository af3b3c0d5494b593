/*
 * Error event data: the task travels as the DoWorkEventArgs argument, and the message is stored
 * once and exposed read-only.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public class WorkErrorArgs : System.ComponentModel.DoWorkEventArgs
    {
        public string ErrorMessage { get;private set; }
        public WorkErrorArgs(string result, IOxScheduleTask task)
            : base(task)
        {
            ErrorMessage = Convert.ToString(result);
        }
    }
}
