/*
 * Completion event data reusing RunWorkerCompletedEventArgs, which carries the result, any error
 * and the cancelled flag.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public class WorkCompletedArgs : System.ComponentModel.RunWorkerCompletedEventArgs
    {
        public WorkCompletedArgs(object result, Exception error, bool cancelled)
            : base(result , error , cancelled)
        {
        }
    }
}
