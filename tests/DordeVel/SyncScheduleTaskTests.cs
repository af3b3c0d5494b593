using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DordeVel.Scheduling;
using Ox.Sys.OxServices.Scheduling;
using Ox.Tests.OxSys;
using Ox.Tests.Scheduling;
using Xunit;

namespace Ox.Tests.DordeVel
{
    public class SyncScheduleTaskTests
    {
        private readonly WizardTests.QueueContext posted = new WizardTests.QueueContext();

        private void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                posted.RunPosted();
                Application.DoEvents();
            }
            Assert.True(done());
        }

        [Fact]
        public void Screen_HaltsTheRunningTasksWhileOpenAndRestartsTheSchedulerOnClose()
        {
            Assert.NotNull(TestAppDomainContext.Current);
            // A task of the scheduler (tests/Ox.Sys.OxServices.Scheduling) at work when the screen opens.
            HaltableTaskClient.Started.Reset();
            HaltableTaskClient.HaltedFor = null;
            TestSettingProvider.ActiveClient = typeof(HaltableTaskClient);
            OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
            OxRuntimeScheduler.SetEnableWithTaskHistory(true);
            Assert.True(HaltableTaskClient.Started.Wait(5000));
            try
            {
                using (Form form = new Form())
                using (Timer answer = new Timer { Interval = 100 })
                {
                    // Set up as the program's screens do in their InitializeComponent.
                    SyncScheduleTaskComponent sync = new SyncScheduleTaskComponent();
                    ((ISupportInitialize)sync).BeginInit();
                    sync.Caption = "Information";
                    sync.Message = "Stopping the tasks";
                    sync.Owner = form;
                    sync.SyncType = SyncScheduleTaskType.StopAll;
                    ((ISupportInitialize)sync).EndInit();
                    SyncScheduleTaskCompleted completed = null;
                    sync.SyncScheduleTaskCompleted += (s, e) => completed = e;
                    // The workers report back through the thread's context (see WizardTests); the
                    // notice's loop runs them too, and OK is pressed on the notice. Mono puts its own
                    // back in each new control (the notice's owner window made on Load): not here.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(posted);
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    answer.Tick += (s, e) =>
                    {
                        posted.RunPosted();
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                            foreach (Button b in f.Controls.OfType<Button>().Where(b => b.Text.Replace("&", "") == "OK"))
                                b.PerformClick();
                    };
                    answer.Start();

                    form.Show();
                    WaitFor(() => HaltableTaskClient.HaltedFor != null);
                    WaitFor(() => completed != null);

                    Assert.False(completed.IsCancel);
                    Assert.True(form.Enabled);
                    Assert.Equal(HaltTaskReason.HaltByUserReturn, HaltableTaskClient.HaltedFor);
                    Assert.False(OxRuntimeScheduler.Enabled);
                    WaitFor(() => OxRuntimeScheduler.ProcessCount == 0);

                    // On close the scheduler is on again, the halted task due at its next time.
                    form.Close();
                    Assert.True(OxRuntimeScheduler.Enabled);
                    IOxScheduleTask task = OxRuntimeScheduler.GetTask(typeof(HaltableTaskClient));
                    Assert.True(task.Enabled);
                    Assert.InRange(task.NextStart, DateTime.Now, DateTime.Now.AddSeconds(61));
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                OxRuntimeScheduler.Enabled = false;
                OxRuntimeScheduler.HaltTasks(HaltTaskReason.UserHalt);
            }
        }
    }
}
