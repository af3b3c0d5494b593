/*
 * Handler type for IOxSchedulerClient.WorkStarted: a sender plus WorkStartedArgs.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public delegate void WorkStartedHandler(Object sender, WorkStartedArgs args);
}
