/*
 * Event hub for the task lifecycle. It raises started, completed, progressing and error events,
 * each in a plain and an Async form. It also builds their IOxTaskHandlerArgs and registers or
 * unregisters scheduler clients.
 */
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxSchedulerProviderEvents: IOxEventHandler, IITCEventHandler
    {
        event OxTaskHandler Started;
        event OxTaskHandler Completed;
        event OxTaskHandler Progressing;
        event OxTaskHandler OnError;

        event OxTaskHandler AsyncStarted;
        event OxTaskHandler AsyncCompleted;
        event OxTaskHandler AsyncProgressing;
        event OxTaskHandler AsyncOnError;

        /// <summary>
        /// This overload takes a progress percentage; the other takes only the task.
        /// </summary>
        IOxTaskHandlerArgs NewArgs(IOxScheduleTask task, int progressPercentage);
        IOxTaskHandlerArgs NewArgs(IOxScheduleTask task);

        void RegistryTaskClient(IOxSchedulerClient client);
        void UnRegistryTaskClient(IOxSchedulerClient client);
    }
}
