/*
 * Sets up the scheduler as a program would, through assembly attributes: one worker thread,
 * disabled at start, TestSettingProvider for task settings, two registered task clients and an
 * error log service. Each test first resets the static state the clients and providers share, then
 * calls NewScheduler so that a fresh engine applies settings with the chosen client as the only
 * active one, and then enables the scheduler. The tests then watch the run through static signals
 * and scheduler events: one task that is halted while it works, and one task whose work throws.
 * Dispose turns the scheduler off again, and a last test checks the time-window rule on its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.Tests.OxSys;
using Xunit;

// The test assembly stands for the program's entry assembly: it sets the scheduler up (off until
// the program enables it) and declares its task clients, as the program's assembly does.
[assembly: SettingSchedulerTasks(MaxThread = 1, Enabled = false, DefaultSettingScheduleTaskProviderType = typeof(Ox.Tests.Scheduling.TestSettingProvider))]
[assembly: RegisterScheduleTaskClient(typeof(Ox.Tests.Scheduling.HaltableTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(Ox.Tests.Scheduling.FailingTaskClient))]
[assembly: Ox.Sys.OxComponentModel.OxInstallService(typeof(Ox.Tests.Scheduling.TestLogErrorService))]

namespace Ox.Tests.Scheduling
{
    /// <summary>
    /// Every day, every 60 s, all day long; active only for the client the test runs.
    /// </summary>
    public sealed class TestSetting : AbstractSettingScheduleTask
    {
        public override int Order { get; set; }
        public override bool SavedHistory { get; set; }
        public override string TaskName { get; set; }
        public override IOxIntervalTask[] Intervals { get; set; }
        /// <summary>
        /// Weekday changes are ignored and every day reads as on, so the day of the week never
        /// keeps a task from running.
        /// </summary>
        public override void SetWeekDay(DayOfWeek day, bool on) { }
        public override bool GetWeekDay(DayOfWeek day) { return true; }
    }

    /// <summary>
    /// Gives every task the same 60-second interval setting, and turns the setting on only for the
    /// client type in ActiveClient.
    /// </summary>
    public sealed class TestSettingProvider : OxObject, IOxSettingScheduleTaskProvider
    {
        /// <summary>
        /// Static so that NewScheduler can choose it before the engine applies settings;
        /// ApplySetting compares each task's client type against it.
        /// </summary>
        public static Type ActiveClient;

        public bool IsReusable { get { return false; } }
        public IOxSettingScheduleTask DefaultSetting()
        {
            // The schedule type is INTERVAL, with Interval set to 60, matching the "every 60 s" of
            // TestSetting.
            return new TestSetting { ScheduleTaskType = ScheduleType.INTERVAL, Interval = 60 };
        }
        public void ApplySetting(IOxScheduleTask task)
        {
            // A fresh setting for each task, so the Active flag set for one task never leaks into
            // another.
            IOxSettingScheduleTask setting = DefaultSetting();
            setting.TaskName = task.Name;
            // Of the two registered clients, only the one the test named ends up active; the other
            // stays registered but idle.
            setting.Active = task.TypeOfSchedulerClient == ActiveClient;
            task.Setting = setting;
        }
        /// <summary>
        /// Nothing is persisted: an update returns a new ResultService, removal does nothing, and
        /// the refresh and the task list come back empty.
        /// </summary>
        public IResult UpdateSetting(IOxScheduleTask task) { return new ResultService(); }
        public void RemoveSetting(IOxScheduleTask task) { }
        public List<ISettingScheduleTask> RefreshSettings() { return new List<ISettingScheduleTask>(); }
        public IOxScheduleTask[] AllTasks { get { return new IOxScheduleTask[0]; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }
    }

    /// <summary>
    /// The last recorded run, a day ago: the interval has passed, so the task is due at start.
    /// </summary>
    public sealed class TestTaskHistory : AbstractScheduleTask, IOxSchedulerTaskHistory
    {
        /// <summary>
        /// The default start is one day back. Since 24 h is far more than the 60 s interval, a task
        /// whose last history is this object counts as overdue.
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Now.AddDays(-1);
        public DateTime? EndDate { get; set; }
        public bool Succeeded { get; set; }
        public string TaskName { get; set; }
        public string AppId { get; set; }
        public string ConnectorName { get; set; }
        public int StatusCode { get; set; }
        public string Report { get; set; }
        public string FileName { get; set; }
        public void SaveReport() { }
        /// <summary>
        /// A history record never serves as a runnable task, so asking it for a client throws.
        /// </summary>
        public override IOxSchedulerClient NewClient() { throw new NotSupportedException(); }
        public override bool IsBusy { get { return false; } }
        public override bool DisposeAsking { get { return false; } }
        public override IOxSettingScheduleTask Setting { get; set; }
        public override string Libelle { get { return TaskName; } }
        public override Type SettingScheduleTaskProviderType { get { return null; } }
        public override string Name { get { return TaskName; } }
        public override Type TypeOfSchedulerClient { get { return null; } }
        public override int ThreadId { get { return -1; } }
        public override IOxIdentityScheduleTask Identity { get { return null; } }
    }

    public abstract class TestTaskClient : AbstractOxSchedulerClient
    {
        public override void PurgeTaskHistories(IOxScheduleTask task) { }
        public override IOxSchedulerTaskHistory[] GetTaskHistories(IOxScheduleTask task) { return new IOxSchedulerTaskHistory[0]; }
        /// <summary>
        /// Every lookup returns a fresh history dated a day back, so each new engine sees the task
        /// as due right away.
        /// </summary>
        public override IOxSchedulerTaskHistory GetLastTaskHistory(IOxScheduleTask task) { return new TestTaskHistory { TaskName = task.Name }; }
        /// <summary>
        /// Unlike the last-run record, the history of a new run is stamped with the current time.
        /// </summary>
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task) { return new TestTaskHistory { TaskName = task.Name, StartDate = DateTime.Now }; }
    }

    /// <summary>
    /// Works until the scheduler halts it (at most 5 s).
    /// </summary>
    public sealed class HaltableTaskClient : TestTaskClient
    {
        /// <summary>
        /// Static so the test can wait on it. It stays set once signalled, which is why the test
        /// resets it before each run.
        /// </summary>
        public static readonly ManualResetEventSlim Started = new ManualResetEventSlim();
        /// <summary>
        /// Null means no halt has reached the client yet; the test clears it before each run.
        /// </summary>
        public static HaltTaskReason? HaltedFor;
        /// <summary>
        /// Volatile because OnHalt writes it on the scheduler's thread while OnWork reads it on the
        /// worker thread in its loop.
        /// </summary>
        private volatile bool halted;

        protected override void OnHalt(HaltTaskReason reason)
        {
            // The reason is recorded before the work loop is released, so the test's check after
            // HaltTasks can see it.
            HaltedFor = reason;
            halted = true;
        }

        protected override void OnWork(WorkStartedArgs args)
        {
            Started.Set();
            Stopwatch watch = Stopwatch.StartNew();
            // Checks every 10 ms. The loop ends when halted is set or, failing that, after 5000
            // ms, so a halt that never arrives cannot hang the run.
            while (!halted && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
        }
    }

    /// <summary>
    /// The domain's error log (the program installs its own): keeps the exceptions it is given.
    /// </summary>
    [OxServiceComponent(TypeOfContractService = typeof(ILogErrorAppDomainService))]
    public sealed class TestLogErrorService : OxObject, ILogErrorAppDomainService
    {
        /// <summary>
        /// Static and locked on itself, since the scheduler's threads add to it while the test
        /// clears and reads it.
        /// </summary>
        public static readonly List<Exception> Logged = new List<Exception>();

        public void Save(IOxIdentityAppDomain identity, IOxAppDomainErrorArgs args) { }
        /// <summary>
        /// Only unhandled exceptions are kept. ExceptionObject is cast to Exception so the test can
        /// check its type.
        /// </summary>
        public void Save(IOxIdentityAppDomain identity, UnhandledExceptionEventArgs e) { lock (Logged) Logged.Add((Exception)e.ExceptionObject); }
        public void Save(IOxIdentityAppDomain identity, string log) { }
    }

    public sealed class FailingTaskClient : TestTaskClient
    {
        protected override void OnWork(WorkStartedArgs args)
        {
            // This message is what the test expects the scheduler's OnError event to report.
            throw new InvalidOperationException("Export failed");
        }
    }

    public class SchedulerTests : IDisposable
    {
        public SchedulerTests()
        {
            // The program's context, with the test assembly as entry assembly.
            Assert.NotNull(TestAppDomainContext.Current);
        }

        public void Dispose()
        {
            // Turns the scheduler off after each test, so the next one starts from the disabled
            // state that the assembly attribute declares.
            OxRuntimeScheduler.Enabled = false;
        }

        private static void NewScheduler(Type activeClient)
        {
            // Must come before the restart, because ApplySetting reads ActiveClient while the new
            // engine loads its tasks.
            TestSettingProvider.ActiveClient = activeClient;
            // A new engine reads the registered tasks and their settings again.
            OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
        }

        /// <summary>
        /// Checks the condition every 10 ms. It returns false once more than 5000 ms have passed,
        /// so a test fails instead of hanging.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 5000) return false;
                Thread.Sleep(10);
            }
            return true;
        }

        [Fact]
        public void RegisteredTaskRunsWhenDueAndHaltsWhenTheSchedulerStopsIt()
        {
            // Both statics are cleared so that a signal or halt reason left over from an earlier
            // run cannot satisfy the checks below.
            HaltableTaskClient.Started.Reset();
            HaltableTaskClient.HaltedFor = null;
            NewScheduler(typeof(HaltableTaskClient));
            OxRuntimeScheduler.SetEnableWithTaskHistory(true);

            // Two tasks, one for each RegisterScheduleTaskClient attribute on the assembly,
            // including the inactive FailingTaskClient.
            Assert.Equal(2, OxRuntimeScheduler.GetRegisterTasks().Length);
            Assert.True(HaltableTaskClient.Started.Wait(5000));
            // With MaxThread = 1 and only one active task, exactly one process runs.
            Assert.Equal(1, OxRuntimeScheduler.ProcessCount);
            IOxScheduleTask task = OxRuntimeScheduler.GetTask(typeof(HaltableTaskClient));
            Assert.True(task.IsBusy);

            OxRuntimeScheduler.HaltTasks(HaltTaskReason.UserHalt);

            // Checked at once, without WaitFor, right after the HaltTasks call.
            Assert.Equal(HaltTaskReason.UserHalt, HaltableTaskClient.HaltedFor);
            // Polled, because the worker needs a moment to leave its loop and release the task.
            Assert.True(WaitFor(() => OxRuntimeScheduler.ProcessCount == 0 && !task.IsBusy));
            // The next run comes one interval (60 s) after the last one.
            Assert.InRange(task.NextStart, DateTime.Now.AddSeconds(30), DateTime.Now.AddSeconds(61));
        }

        [Fact]
        public void FailingTaskIsReportedAsAnErrorOfItsRun()
        {
            var completed = new ManualResetEventSlim();
            var errors = new List<string>();
            lock (TestLogErrorService.Logged) TestLogErrorService.Logged.Clear();
            NewScheduler(typeof(FailingTaskClient));
            // Both handlers are attached after the restart but before enabling, so the first run
            // cannot finish before they listen.
            OxRuntimeScheduler.SchedulerProviderEvents.OnError += (sender, e) => { lock (errors) errors.Add(e.ErrorMessage); };
            OxRuntimeScheduler.SchedulerProviderEvents.Completed += (sender, e) => completed.Set();
            OxRuntimeScheduler.SetEnableWithTaskHistory(true);

            // Completed is raised even though the work threw.
            Assert.True(completed.Wait(5000));
            Assert.Equal(new[] { "Export failed" }, errors);
            // The exception also reaches the domain's error log that the OxInstallService
            // attribute installs, as exactly one entry of the thrown type.
            Assert.IsType<InvalidOperationException>(Assert.Single(TestLogErrorService.Logged));
            Assert.True(WaitFor(() => OxRuntimeScheduler.ProcessCount == 0));
        }

        [Fact]
        public void NightWindowTakesTheHoursAfterMidnight()
        {
            // A window from 22:00 to 06:00 crosses midnight, so its start is later in the day than
            // its end.
            var setting = new TestSetting { FromTimeSpan = new TimeSpan(22, 0, 0), ToTimeSpan = new TimeSpan(6, 0, 0) };

            // 23:00 is after the start and 02:00 is before the end, so both fall inside; 12:00 is
            // neither, so it falls outside.
            Assert.True(OxRuntimeScheduler.IsInvokeTimeInTimeRange(new DateTime(2024, 3, 5, 23, 0, 0), setting));
            Assert.True(OxRuntimeScheduler.IsInvokeTimeInTimeRange(new DateTime(2024, 3, 5, 2, 0, 0), setting));
            Assert.False(OxRuntimeScheduler.IsInvokeTimeInTimeRange(new DateTime(2024, 3, 5, 12, 0, 0), setting));
        }
    }
}
