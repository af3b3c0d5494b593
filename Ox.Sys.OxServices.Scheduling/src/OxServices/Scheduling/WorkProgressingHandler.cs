/*
 * Handler type for IOxSchedulerClient.WorkProgressing: a sender plus WorkProgressingArgs.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public delegate void WorkProgressingHandler(Object sender, WorkProgressingArgs args);
}
