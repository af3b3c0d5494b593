/*
 * Publishes a cross-domain refresh event for scheduled tasks. Subscribers attach to OnRefresh, and
 * RefreshTaskScheduler wraps a list of task names in an argument object and raises the event
 * through the inherited DoEvent. Handlers are stored by the base class under the onRefresh key
 * object, so adding, removing and raising all go through that one key.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Scheduling;

namespace Ox.DataPlug.Application.Services
{
    [Serializable]
    [OxAppDomainService(CrossDomain = true)]
    [OxServiceComponent(TypeOfContractService = typeof(ISchedulerTaskEventsService))]
    [OxManageInstanceService()]
    internal sealed class _SchedulerTaskEventsService : _AsyncEventCrossDomain, ISchedulerTaskEventsService
    {
        #region ISchedulerTaskEventsService ##########################################
        public event SchedulerTaskEventshandler OnRefresh
        {
            add { AddEvent(onRefresh, value); }
            remove { RemoveEvent(onRefresh, value); }
        }

        public void RefreshTaskScheduler(List<string> taskList)
        {
            SchedulerTaskEventsServiceArgs args = new SchedulerTaskEventsServiceArgs(taskList);
            DoEvent(this, onRefresh, ref args, true);
        }
        #endregion ISchedulerTaskEventsService



        #region OxService #############################################################

        public override bool IsAsyncOperation
        {
            get { return true; }
        }
        #endregion OxService

        #region Internal members #####################################################

        /// <summary>
        /// Serves only as an identity key for the handler set and its contents are never read. It
        /// must stay the same instance for the object's lifetime so that add, remove and raise all
        /// find the same handlers.
        /// </summary>
        private object onRefresh = new object();

        #endregion Internal members
    }

    [Serializable]
    internal sealed class SchedulerTaskEventsServiceArgs : ITCMarshalByRefObject, ISchedulerTaskEventsServiceArgs
    {
        private List<string> _taskList;
        internal SchedulerTaskEventsServiceArgs(List<string> taskList)
        {
            // Keeps the caller's list reference rather than a copy, so changes made to that list
            // after construction show through TaskList.
            _taskList = taskList;
        }

        public List<string> TaskList
        {
            get { return _taskList; }

        }
    }
}
