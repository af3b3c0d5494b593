/*
 * Checks how scheduled-task settings are saved, read back and edited. Each test signs in its own
 * account number and writes settings through TestSettingScheduleTaskProvider. It then either
 * queries the TasksSettings table directly or loads a UCSchedulerSettings control on a shown form
 * and drives that control's named child controls. The constructor makes sure the database and both
 * scheduler tables exist before any test body runs. Task gives every setting the same defaults
 * (all seven days, a 600-second interval), so a test can tell values chosen in the control from
 * untouched ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.Tests.CRUDServices;
using Ox.WinApplicationServices.Scheduling;
using Ox.WinApplicationServices.Scheduling.UC;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// The settings of the scheduled tasks: stored in the local database by Ox.WinApplicationServices's provider base (one
    /// row per account, task and instance) and chosen in the schedule settings control, for the
    /// tasks the program registers (here those of tests/Ox.Sys.OxServices.Scheduling).
    /// </summary>
    public sealed class SchedulerSettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; InitDataBase
        /// creates the scheduler tables only on its first call in the process.
        /// </summary>
        public SchedulerSettingsTests()
        {
            SchedulerTestContext.InitDataBase();
        }

        /// <summary>
        /// Replaces the current principal's identity before a provider is created or used; the
        /// instance id defaults to 0, and one test switches it between 7 and 0 to act as two
        /// instances of the same account.
        /// </summary>
        private static void SignIn(int account, int instance = 0)
        {
            OxSecurityPrincipal.SetIdentity(new TestIdentity(account) { InstanceID = instance });
        }

        /// <summary>A task's setting as the program keeps it: every day, every 10 minutes.</summary>
        private static TestScheduleTask Task(string name, int account, int taskId, int priority, bool active, int instance = 0)
        {
            // Interval is in seconds: 600 here, and 15 * 60 = 900 once the control has set 15 in
            // nupStepMin, as the later tests assert.
            var setting = new SettingScheduleTask
            {
                AccountsId = account,
                TaskID = taskId,
                InstanceID = instance,
                TaskName = name,
                AppId = TestSettingScheduleTaskProvider.AppId,
                Priority = priority,
                Active = active,
                ScheduleTaskType = ScheduleType.INTERVAL,
                Interval = 600,
            };
            // Enum.GetValues yields all seven DayOfWeek values, so a fresh setting runs every day;
            // the advanced-mode test relies on IsEnabledSunday staying true for the task it leaves
            // untouched.
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                setting.SetWeekDay(day, true);
            // The client type is only kept on the task for TypeOfSchedulerClient and NewClient;
            // the setting carries everything the provider stores.
            return new TestScheduleTask(name, typeof(ExportTaskClient), setting);
        }

        /// <summary>
        /// Reads the stored columns straight from the table, bypassing the provider, ordered by
        /// name and then instance so the row order is stable; index 3 of each row is InstanceID.
        /// </summary>
        private static List<object[]> Stored(int account)
        {
            return SchedulerTestContext.Rows("SELECT TaskName, Interval, Active, InstanceID FROM TasksSettings WHERE AccountsID = @Account ORDER BY TaskName, InstanceID",
                SchedulerTestContext.P("Account", account));
        }

        [Fact]
        public void SettingIsStoredUpdatedAndReadBackForTheRegisteredTasks()
        {
            // Account 4330 is used by this test alone, so the single-row assertion below sees only
            // the rows written here.
            SignIn(4330);
            using (var provider = new TestSettingScheduleTaskProvider())
            {
                // Priority 2 here and 1 for the other task lets the read-back check the ordering.
                TestScheduleTask failing = Task("FailingTaskClient", 4330, 4330001, 2, true);
                Assert.True(provider.UpdateSetting(failing).IsOk);
                // Saving the same account, task id and instance a second time must change the
                // stored row, not add one; Assert.Single below fails if two rows carry this name.
                failing.Setting.Interval = 1200;
                Assert.True(provider.UpdateSetting(failing).IsOk);
                Assert.True(provider.UpdateSetting(Task("HaltableTaskClient", 4330, 4330002, 1, false)).IsOk);

                // Convert is used because the reader returns the column values in whatever numeric
                // or bit type the driver chooses.
                object[] row = Assert.Single(Stored(4330), r => (string)r[0] == "FailingTaskClient");
                Assert.Equal(1200, Convert.ToInt32(row[1]));
                Assert.True(Convert.ToBoolean(row[2]));

                // The priority-1 task comes first, so FailingTaskClient (priority 2) is at index 1
                // and must carry the updated 1200-second interval.
                List<ISettingScheduleTask> settings = provider.RefreshSettings();
                // In the order of their priority.
                Assert.Equal(new[] { "HaltableTaskClient", "FailingTaskClient" }, settings.Select(s => s.TaskName));
                Assert.Equal(1200, settings[1].Interval);
                Assert.True(settings[1].Active);
                // The refresh must leave exactly the two tasks saved above in AllTasks.
                Assert.Equal(2, provider.AllTasks.Length);
            }
        }

        [Fact]
        public void TaskActiveOnAnotherInstanceIsNotActivatedHere()
        {
            // Instance 7 stores the task as active first; then the same account on instance 0
            // tries to activate the same task id.
            SignIn(4331, 7);
            using (var provider = new TestSettingScheduleTaskProvider())
            {
                Assert.True(provider.UpdateSetting(Task("FailingTaskClient", 4331, 4331001, 1, true, 7)).IsOk);
                SignIn(4331, 0);
                // The second save must be refused, and its error details must name the instance
                // (7) that holds the task.
                IResult refused = provider.UpdateSetting(Task("FailingTaskClient", 4331, 4331001, 1, true, 0));
                Assert.True(refused.IsError);
                Assert.Contains("7", refused.ErrorDetails);
                // Assert.Single also proves that no row was added for instance 0; the stored row
                // keeps InstanceID 7.
                Assert.Equal(7, Convert.ToInt32(Assert.Single(Stored(4331))[3]));
            }
        }

        [Fact]
        public void RegisteredTaskOfAnotherProviderGetsNoDefaultSettingHere()
        {
            // No stored setting: a default one is made only for the tasks that name this provider;
            // those of tests/Ox.Sys.OxServices.Scheduling name theirs.
            SignIn(4332);
            // Account 4332 has no stored setting, and the test expects RefreshSettings itself to
            // throw OxInvalidCastException.
            using (var provider = new TestSettingScheduleTaskProvider())
                Assert.Throws<Ox.Sys.ModelException.OxInvalidCastException>(() => provider.RefreshSettings());
        }

        /// <summary>
        /// Searches the whole child tree by control name and requires exactly one match, so a
        /// renamed or duplicated control fails the test at once instead of yielding null; the cast
        /// fails if the control has another type.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>The control on a shown form, loaded with the stored settings of the account.</summary>
        private static UCSchedulerSettings Show(Form form, int account)
        {
            // The settings are written with a separate provider that is disposed before the
            // control gets a fresh one, so the control loads what the database holds; task ids
            // derive from the account, e.g. 4340 gives 4340001 and 4340002.
            SignIn(account);
            using (var provider = new TestSettingScheduleTaskProvider())
            {
                Assert.True(provider.UpdateSetting(Task("FailingTaskClient", account, account * 1000 + 1, 1, true)).IsOk);
                Assert.True(provider.UpdateSetting(Task("HaltableTaskClient", account, account * 1000 + 2, 2, false)).IsOk);
            }
            // Showing the form creates the control's handle, which a UserControl needs before it
            // raises Load and which a DataGridView needs before it builds its rows.
            var control = new UCSchedulerSettings { Provider = new TestSettingScheduleTaskProvider(), AccountsID = account, Dock = DockStyle.Fill };
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        /// <summary>
        /// Sets the same choice for every test that uses it: only Monday and Wednesday, schedule
        /// type INTERVAL, 15 minutes, from 8:00 to 18:00. Monday and Wednesday are checked before
        /// the other days are cleared, so at least one day stays checked throughout.
        /// </summary>
        private static void ChooseMondayAndWednesday8To18Every15Minutes(UCSchedulerSettings control)
        {
            Find<CheckBox>(control, "ckbMonday").Checked = true;
            Find<CheckBox>(control, "ckbWednesday").Checked = true;
            foreach (string day in new[] { "ckbTuesday", "ckbThursday", "ckbFriday", "ckbSaturday", "ckbSunday" })
                Find<CheckBox>(control, day).Checked = false;
            ComboBox type = Find<ComboBox>(control, "cbbSchedulerType");
            // The combo holds ITCEnumInformation items, so the item is found by its converted
            // Value, whatever text it shows.
            type.SelectedItem = type.Items.Cast<ITCEnumInformation>().Single(i => Convert.ToInt32(i.Value) == (int)ScheduleType.INTERVAL);
            Find<NumericUpDown>(control, "nupStepMin").Value = 15;
            // Only the hour is asserted later, so today's date part of these values has no effect
            // on the tests.
            Find<global::DordeVel.UI.CommonControls.OxTimePicker>(control, "startTimeDateTimePicker").Value = DateTime.Today.AddHours(8);
            Find<global::DordeVel.UI.CommonControls.OxTimePicker>(control, "endTimeDateTimePicker").Value = DateTime.Today.AddHours(18);
        }

        [Fact]
        public void ChosenDaysHoursAndIntervalGoToEveryTaskWhichIsRescheduled()
        {
            using (var form = new Form())
            {
                UCSchedulerSettings control = Show(form, 4340);
                bool updated = false;
                // The flag records whether SaveSettings raised AfterUpdatingSetting.
                control.AfterUpdatingSetting += (s, e) => updated = true;
                DataGridView grid = Find<DataGridView>(control, "dgvTasks");
                // Both rows come from Show: FailingTaskClient with priority 1, then
                // HaltableTaskClient with priority 2.
                Assert.Equal(new[] { "FailingTaskClient", "HaltableTaskClient" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ISettingScheduleTask)r.DataBoundItem).TaskName));

                ChooseMondayAndWednesday8To18Every15Minutes(control);
                // With advanced mode off, SaveSettings(false) must apply the choice to every task,
                // return true and raise the event.
                Assert.True(control.SaveSettings(false));
                Assert.True(updated);

                foreach (IOxScheduleTask task in control.Provider.AllTasks)
                {
                    var setting = (ISettingScheduleTask)task.Setting;
                    Assert.True(setting.IsEnabledMonday && setting.IsEnabledWednesday);
                    Assert.False(setting.IsEnabledTuesday || setting.IsEnabledThursday || setting.IsEnabledFriday || setting.IsEnabledSaturday || setting.IsEnabledSunday);
                    Assert.Equal(ScheduleType.INTERVAL, setting.ScheduleTaskType);
                    // 15 in nupStepMin becomes 900 seconds.
                    Assert.Equal(15 * 60, setting.Interval);
                    Assert.Equal(8, setting.FromTime.Hour);
                    Assert.Equal(18, setting.ToTime.Hour);
                }
                // The active task keeps running, next on a Monday or a Wednesday within the hours.
                IOxScheduleTask active = control.Provider.AllTasks.Single(t => t.Name == "FailingTaskClient");
                Assert.True(active.Setting.Active);
                // NextStart must fall on one of the two chosen days and between 8:00 and 18:00,
                // which shows that the active task was rescheduled from the new setting.
                Assert.Contains(active.NextStart.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Wednesday });
                Assert.InRange(active.NextStart.TimeOfDay, TimeSpan.FromHours(8), TimeSpan.FromHours(18));
            }
        }

        /// <summary>The grid shows each task by its name and label, as the user reads it (the cells, not the bound items).</summary>
        [Fact]
        public void GridShowsEachTaskByItsNameAndLabel()
        {
            using (var form = new Form())
            {
                UCSchedulerSettings control = Show(form, 4344);
                // DoEvents runs the queued messages so that the grid has formatted its cells
                // before FormattedValue is read.
                Application.DoEvents();
                DataGridView grid = Find<DataGridView>(control, "dgvTasks");
                // IsNewRow skips the blank row a grid shows when adding rows is allowed.
                Assert.Equal(new[] { "FailingTaskClient", "HaltableTaskClient" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["TaskName"].FormattedValue));
                // Libelle is the task name followed by " label", so this column must show a
                // non-empty text for every task.
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.False(string.IsNullOrEmpty((string)r.Cells["colTableName"].FormattedValue)));
            }
        }

        [Fact]
        public void UncheckingTheLastDayKeepsToday()
        {
            using (var form = new Form())
            {
                UCSchedulerSettings control = Show(form, 4341);
                // All seven days are cleared one after another; the control must end up with
                // today's day checked and OneDayActive true.
                foreach (string day in new[] { "ckbMonday", "ckbTuesday", "ckbWednesday", "ckbThursday", "ckbFriday", "ckbSaturday", "ckbSunday" })
                    Find<CheckBox>(control, day).Checked = false;
                Assert.True(control.OneDayActive);
                // The box names are "ckb" plus the DayOfWeek name, e.g. on a Tuesday this is
                // ckbTuesday.
                Assert.True(Find<CheckBox>(control, "ckb" + DateTime.Now.DayOfWeek).Checked);
            }
        }

        [Fact]
        public void TaskRefusedByItsConnectorIsReportedAndTheSaveFails()
        {
            // The 200 ms timer ticks on the UI thread even while SaveSettings sits in the modal
            // loop of its error box, so the tick handler can close that box.
            using (var form = new Form())
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                UCSchedulerSettings control = Show(form, 4342);
                bool updated = false;
                control.AfterUpdatingSetting += (s, e) => updated = true;
                // The connector check refuses HaltableTaskClient with status 500 and accepts every
                // other task.
                control.CheckTaskInConnetor = task => task.Name == "HaltableTaskClient" ? new ResultService(500, "No script for this task") : new ResultService();
                int boxes = 0;
                // Closes the error box the control shows.
                timer.Tick += (s, e) =>
                {
                    // ToArray copies OpenForms first, because closing a form while enumerating the
                    // live collection would change it; the test's own form is not modal and is
                    // never closed here.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f != form && f.Modal) { boxes++; f.Close(); }
                };
                timer.Start();
                // SaveSettings must return false after exactly one error box, and
                // AfterUpdatingSetting must never fire.
                Assert.False(control.SaveSettings(false));
                timer.Stop();
                Assert.Equal(1, boxes);
                Assert.False(updated);
            }
        }

        [Fact]
        public void InAdvancedModeOnlyTheSelectedTaskTakesTheSettings()
        {
            using (var form = new Form())
            {
                UCSchedulerSettings control = Show(form, 4343);
                // Advanced mode makes SaveSettings apply the choice to the current grid row only.
                Find<CheckBox>(control, "ckbAdvanceSettings").Checked = true;
                DataGridView grid = Find<DataGridView>(control, "dgvTasks");
                // Row 1 is HaltableTaskClient, the second row in the order Show produces.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                ChooseMondayAndWednesday8To18Every15Minutes(control);
                Assert.True(control.SaveSettings(false));

                var settings = control.Provider.AllTasks.ToDictionary(t => t.Name, t => (ISettingScheduleTask)t.Setting);
                Assert.Equal(15 * 60, settings["HaltableTaskClient"].Interval);
                Assert.True(settings["HaltableTaskClient"].AdvancedMode);
                // FailingTaskClient keeps Task's defaults: 600 seconds, and Sunday still enabled
                // even though the choice clears it.
                Assert.Equal(600, settings["FailingTaskClient"].Interval);
                Assert.True(settings["FailingTaskClient"].IsEnabledSunday);
            }
        }
    }
}
