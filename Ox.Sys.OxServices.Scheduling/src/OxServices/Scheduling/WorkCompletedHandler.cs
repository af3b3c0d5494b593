/*
 * Handler type for IOxSchedulerClient.WorkCompleted: a sender plus WorkCompletedArgs.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public delegate void WorkCompletedHandler(Object sender, WorkCompletedArgs args);
}
