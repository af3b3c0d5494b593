/*
 * Contract for the worker that runs one scheduled task. DoWork receives the task, and the four
 * events report start, progress, completion and errors. Halt and Join stop the work, each taking a
 * HaltTaskReason. The worker also reads and purges the history records of a given task.
 */
using System;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxSchedulerClient: IDisposable
    {
        event WorkStartedHandler WorkStarted;
        event WorkProgressingHandler WorkProgressing;
        event WorkCompletedHandler WorkCompleted;
        event WorkErrorHandler ErrorOccured;
        IOxScheduleTask CurrentTask { get; }
        bool IsBusy { get; }
        Exception[] Errors { get; }
        IResult Result { get; }
        bool IsError { get; }

        void DoWork(IOxScheduleTask task);
        void Halt(HaltTaskReason reason);

        void WorkCompletedTrigger();

        IOxSchedulerTaskHistory SchedulerTaskHistory { get; }

        void PurgeTaskHistories(IOxScheduleTask task);
        IOxSchedulerTaskHistory GetLastTaskHistory(IOxScheduleTask task);
        IOxSchedulerTaskHistory[] GetTaskHistories(IOxScheduleTask task);

        /// <summary>
        /// The timed overload returns a bool; the other has no timeout and returns nothing.
        /// </summary>
        bool Join(HaltTaskReason reason, int millisecondsTimeOut);
        void Join(HaltTaskReason reason);

        bool IsExcludedFromRegisteredTasks { get; }
    }
}
