/*
 * Handler type for IOxSchedulerClient.ErrorOccured: a sender plus WorkErrorArgs.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public delegate void WorkErrorHandler(Object sender, WorkErrorArgs args);
}
