/*
 * Event handler contract with one call that refreshes scheduling from a list of task strings.
 */
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using System.Collections.Generic;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface ISchedulerTaskEventsService : IOxEventHandler, IITCEventHandler
    {
        void RefreshTaskScheduler(List<string> taskList);
    }
}
