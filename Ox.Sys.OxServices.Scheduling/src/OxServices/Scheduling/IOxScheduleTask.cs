/*
 * Contract for a scheduled task. It compares and tests equality both with other tasks and with
 * task identities. It creates its own scheduler client through NewClient and carries its setting,
 * next start time, enabled flag and busy flag.
 */
using System;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxScheduleTask: IOxObject, IComparable, IComparable<IOxScheduleTask>, IComparable<IOxIdentityScheduleTask>, IEquatable<IOxScheduleTask>, IEquatable<IOxIdentityScheduleTask>
    {
        string Name { get; }
        string Libelle { get; }
        IOxSchedulerClient NewClient();
        IOxIdentityScheduleTask Identity { get; }
        IOxSettingScheduleTask Setting { get; set; }
        Type TypeOfSchedulerClient { get; }
        Type SettingScheduleTaskProviderType { get; }
        int ThreadId { get; }
        bool Enabled { get; set; }
        DateTime NextStart { get; set; }
        bool IsBusy { get; }
        bool DisposeAsking { get; }
    }
}
