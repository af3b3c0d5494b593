/*
 * Contract for the scheduler that owns the task list. It starts, enables and restarts scheduling,
 * and it runs or halts either every task or a single one. It also adds, deletes and updates
 * schedules, exposes its running clients as Process with ProcessCount, and reads or purges task
 * histories. Its events are reached through ProviderEvents.
 */
using IxdeNia.Sys.Interfaces;
using System;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxSchedulerProvider: IDisposable, IITCSyncClasse
    {
        IOxSchedulerProviderEvents ProviderEvents { get; }
        Type DefaultSettingScheduleTaskProviderType { get; }
        Type FactoryRegistryProviderType { get; }

        bool IsStart { get; }
        int MaxThread { get; set; }
        bool Enabled { get; set; }
        bool DisableRequested { get; set; }

        void SetEnable(bool setValue, bool withHistory);
        void Start(bool withHistory);
        void StartAndWaitForResponse(bool withHistory);
        void ReSart();

        void ExecuteTasks();
        void ExecuteTask(IOxScheduleTask task);

        void HaltTasks(HaltTaskReason reason);
        void HaltTask(HaltTaskReason reason, IOxScheduleTask task);

        IOxScheduleTask[] ScheduleTasks { get; }

        void AddSchedule(IOxScheduleTask task);
        void DeleteSchedule(IOxScheduleTask task);

        IResult UpdateSchedule(IOxScheduleTask task);
        IResult UpdateSchedule(IOxScheduleTask task, bool immediate);

        int ProcessCount { get; }
        IOxSchedulerClient[] Process { get; }

        /// <summary>
        /// Takes a Type, the same kind of value that IOxScheduleTask exposes as
        /// TypeOfSchedulerClient.
        /// </summary>
        IOxScheduleTask GetTask(Type typeofSchedulerClient);

        IOxSchedulerTaskHistory[] GetTasksHistories();
        IOxSchedulerTaskHistory[] GetTaskHistories(IOxScheduleTask task);
        void PurgeTaskHistories(IOxScheduleTask task);
        void PurgeHistories();

        /// <summary>
        /// Has the same signature as IOxRegistryProvider.GetRegisterTasks.
        /// </summary>
        IOxScheduleTask[] GetRegisterTasks();
    }
}
