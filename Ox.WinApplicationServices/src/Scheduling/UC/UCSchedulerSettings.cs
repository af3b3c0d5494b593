/*
 * Lets the user edit the scheduling settings of a list of tasks and push them to the runtime
 * scheduler. On load the grid is bound to the list returned by Provider, some rows are dropped
 * depending on registry values, and the first row fills the day boxes, schedule type, interval and
 * time editors. Moving to another row first writes the editors back into the settings and then
 * shows the entered row; in advanced mode only the previously selected task is written, otherwise
 * every task is. SaveSettings does the same write-back, then checks and reschedules each of
 * Provider's tasks, and raises AfterUpdatingSetting only when nothing failed. The day-box and
 * advanced-mode handlers are detached around programmatic changes so that loading values does not
 * trigger them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Resources;


namespace Ox.WinApplicationServices.Scheduling.UC
{
    public partial class UCSchedulerSettings : UserControl
    {
        /// <summary>
        /// Optional check run on each of Provider's tasks during SaveSettings; an error result adds
        /// its details to the message shown to the user, but the task is still rescheduled
        /// afterwards.
        /// </summary>
        public CheckTaskDelegate CheckTaskInConnetor;

        /// <summary>
        /// Builds the task history window of an account; set by the connector that holds that window.
        /// </summary>
        public Func<int, Form> NewSchedulerTaskHistoryForm;

        /// <summary>
        /// The task of the row last entered in the grid; in advanced mode it is the only setting
        /// that receives the editor values. It stays null until a row is entered.
        /// </summary>
        private ISettingScheduleTask currentSettings = null;
        /// <summary>
        /// Set at the end of the Load handler; before that SaveSettings skips all work and returns
        /// true.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Snapshot of every task's values, taken when advanced mode is switched off and copied
        /// back by task name when it is switched on again. SaveSettings clears it, so after a save
        /// nothing is restored.
        /// </summary>
        private List<ISettingScheduleTask> savedSettings = new List<ISettingScheduleTask>();
    
        public UCSchedulerSettings()
        {
            InitializeComponent();
            // Keeps the grid to the four designer columns instead of adding one per property of
            // the bound settings.
            this.dgvTasks.AutoGenerateColumns = false;
        }


        public IOxSettingScheduleTaskProvider Provider
        {
            get;
            set;
        }

        /// <summary>
        /// True when at least one day box is checked. getSettings uses it to switch a task off when
        /// no day is selected.
        /// </summary>
        public bool OneDayActive
        {
            get
            {
                return (ckbMonday.Checked || ckbTuesday.Checked || ckbWednesday.Checked
                     || ckbThursday.Checked || ckbFriday.Checked || ckbSaturday.Checked || ckbSunday.Checked);
                    
            }
        }

        public int AccountsID { get; set; }

        public IResult CheckValue()
        {
            return ResultServiceHelper.NewResultOK();
        }

        #region Save Methods
        /// <summary>
        /// Writes the editors into the bound settings, then checks and reschedules every task of
        /// Provider. With immediate set it calls UpdateScheduleImmediate, otherwise UpdateSchedule.
        /// Returns false after showing all collected error details in one message box; returns true
        /// when the control is not loaded yet or nothing failed.
        /// </summary>
        public bool SaveSettings(bool immediate)
        {
            savedSettings.Clear();
            var errorDetails = new StringBuilder();

            if (isLoaded)
            {
                // Only a warning: saving goes on, and getSettings then clears Active on every
                // setting it writes, because OneDayActive is false.
                if (!OneDayActive && (currentSource.DataSource as List<ISettingScheduleTask>).Find(setting => setting.Active) != null)
                {
                    MessageBox.Show(SR.OneDaySchedulerActivation, SR.ApplicationIsActif_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // In advanced mode the editors hold the values of the selected task only; in
                // common mode the same values are copied to every task of the list.
                if (ckbAdvanceSettings.Checked)
                {
                    getSettings(currentSettings);
                }
                else 
                {
                    var setting = (currentSource.DataSource as List<ISettingScheduleTask>);
                    foreach (var settingScheduleTask in setting)
                    {
                        getSettings(settingScheduleTask);
                    }
                }

                // Both the check result and the scheduling result feed errorDetails, so one run
                // can report several lines for the same task.
                foreach (var task in Provider.AllTasks)
                {
                    IResult result;
                    if (CheckTaskInConnetor != null)
                    {
                        result = CheckTaskInConnetor(task);
                    }
                    else
                    {
                        result = ResultServiceHelper.NewResultOK();
                    }

                    if (result.IsError)
                    {
                        errorDetails.AppendLine(result.ErrorDetails);
                    }

                    if (!immediate)
                    {
                        result = OxRuntimeScheduler.UpdateSchedule(task);
                    }
                    else
                    {
                        result = OxRuntimeScheduler.UpdateScheduleImmediate(task);
                    }

                    if (!result.IsOk)
                    {
                        errorDetails.AppendLine(result.ErrorDetails);
                    }
                }

                // Any error, from the check or from the scheduler, stops AfterUpdatingSetting from
                // being raised.
                if (errorDetails.Length > 0)
                {
                    MessageBox.Show(errorDetails.ToString(), SR.ApplicationIsActif_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                OnAfterUpdatingSetting(this, EventArgs.Empty);
            }

            return true;
        }

        public event EventHandler AfterUpdatingSetting;

        protected void OnAfterUpdatingSetting(object sender, EventArgs arg)
        {
            if (AfterUpdatingSetting != null)
            {
                AfterUpdatingSetting(sender, arg);
            }

        }


        #endregion

        /// <summary>
        /// Reads a value under a key of the local machine registry and returns true only when it
        /// reads as "1". A missing key or value, or any exception while reading, gives false.
        /// </summary>
        bool QuotationIsEnabled()
        {
            try
            {
                var softwareRegkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia");
                if (softwareRegkey != null)
                {
                    var quotationValue = softwareRegkey.GetValue("Quotations");
                    if (quotationValue != null)
                    {
                        return quotationValue.ToString() == "1";
                    }
                }
            }
            catch
            {}
            return false;
        }

        /// <summary>
        /// Same reading as QuotationIsEnabled, for another value name under the same key; only "1"
        /// enables it.
        /// </summary>
        bool DiscountRulesFileIsEnabled()
        {
            try
            {
                var softwareRegkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia");
                if (softwareRegkey != null)
                {
                    var quotationValue = softwareRegkey.GetValue("DiscountRulesFile");
                    if (quotationValue != null)
                    {
                        return quotationValue.ToString() == "1";
                    }
                }
            }
            catch
            { }
            return false;
        }
        
        private void UCSchedulerSettings_Load(object sender, EventArgs e)
        {
            //Removing Schedule Type deprecated
            var availableValue = CollectionUtils.ToArray(new ITCEnumValues<ScheduleType>());
            // The first enum value is left out of the combo box. For example, with four schedule
            // types the array gets three entries, copied from index 1 onward.
            var dataSourceCmb = new ITCEnumInformation[availableValue.Length - 1];//Complex == First item
            Array.Copy(availableValue, 1, dataSourceCmb, 0, dataSourceCmb.Length);
            cbbSchedulerType.DataSource = dataSourceCmb;

                // In design mode, or without a provider, the grid is bound to an empty list, so
                // the code below can always cast DataSource to a list.
                if (!DesignMode && Provider != null)
                {
                    currentSource.DataSource = Provider.RefreshSettings();
                }
                else
                {
                    currentSource.DataSource = new List<ISettingScheduleTask>();
                }

                // When the registry value is not "1", the two quotation tasks are removed from the
                // bound list, so they are neither shown nor written by SaveSettings.
                if (!DesignMode && !QuotationIsEnabled()) 
                {
                    var datasource = (List<ISettingScheduleTask>) currentSource.DataSource;
                    for (int i = 0; i < datasource.Count; i++)
                        if (datasource[i].TaskName == "ExportQuotationsTaskClient"
                            || datasource[i].TaskName == "DownLoadQuotationsTaskClient")
                        {
                            datasource.RemoveAt(i);
                            // Stepping back re-examines the index just emptied, because RemoveAt
                            // shifts the next item into it. With [A, Q1, Q2, B], removing Q1 at 1
                            // puts Q2 at 1, and it is checked next.
                            i--;
                        }

                }
                if (!DesignMode && !DiscountRulesFileIsEnabled())
                {
                    var datasource = (List<ISettingScheduleTask>)currentSource.DataSource;
                    for (int i = 0; i < datasource.Count; i++)
                        if (datasource[i].TaskName == "UploadDiscountRulesTaskClient")
                        {
                            datasource.RemoveAt(i);
                            i--;
                        }
                }
                // The grid takes its source again: bound while the source was empty, it shows the
                // rows of the list set since with empty cells (Mono).
                dgvTasks.DataSource = null;
                dgvTasks.DataSource = currentSource;
                // The combo box must already have its data source here, because setSettings
                // selects a schedule type in it.
                if (((List<ISettingScheduleTask>)currentSource.DataSource).Count > 0)
                {
                    setSettings(((List<ISettingScheduleTask>)currentSource.DataSource)[0]);
                }
                //Initialisation pour rapidité
                setWeekDay(DateTime.Now.DayOfWeek);


                // Attached only now, so that the binding above does not run the row-enter
                // write-back on half-initialised editors.
                dgvTasks.RowEnter += this.dgvTasks_RowEnter;
                // Removing before adding keeps a single subscription if Load runs more than once.
                ckbAdvanceSettings.CheckedChanged -= this.ckbAdvanceSettings_CheckedChanged;
                ckbAdvanceSettings.CheckedChanged += this.ckbAdvanceSettings_CheckedChanged;
                // The same remove-then-add pattern for the seven day boxes: a removal of a handler
                // that is not attached does nothing, so exactly one subscription remains.
                DisabledEnabledDayCheckedChanged(false);
                DisabledEnabledDayCheckedChanged(true);


            // From here on SaveSettings does its work.
            isLoaded = true;
        }

        /// <summary>
        /// Does nothing while any day is checked. Otherwise it checks only the given day and clears
        /// the other six; a value that matches no case falls back to Monday.
        /// </summary>
        void setWeekDay(DayOfWeek dayOfWeek)
        {
            if (OneDayActive) return;
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    ckbTuesday.Checked = ckbWednesday.Checked = ckbThursday.Checked
                                       = ckbFriday.Checked = ckbSaturday.Checked = ckbSunday.Checked = false;
                    ckbMonday.Checked = true;
                    break;
                case DayOfWeek.Tuesday:
                    ckbMonday.Checked = ckbWednesday.Checked = ckbThursday.Checked
                                       = ckbFriday.Checked = ckbSaturday.Checked = ckbSunday.Checked = false;
                    ckbTuesday.Checked = true;
                    break;
                case DayOfWeek.Wednesday:
                    ckbTuesday.Checked = ckbMonday.Checked = ckbThursday.Checked
                                       = ckbFriday.Checked = ckbSaturday.Checked = ckbSunday.Checked = false;
                    ckbWednesday.Checked = true;
                    break;
                case DayOfWeek.Thursday:
                    ckbTuesday.Checked = ckbWednesday.Checked = ckbMonday.Checked 
                                       = ckbFriday.Checked = ckbSaturday.Checked = ckbSunday.Checked = false;
                    ckbThursday.Checked = true;
                    break;
                case DayOfWeek.Friday:
                    ckbTuesday.Checked = ckbWednesday.Checked = ckbThursday.Checked
                                       = ckbMonday.Checked = ckbSaturday.Checked = ckbSunday.Checked = false;
                    ckbFriday.Checked = true;
                    break;
                case DayOfWeek.Saturday:
                    ckbTuesday.Checked = ckbWednesday.Checked = ckbThursday.Checked
                                       = ckbFriday.Checked = ckbMonday.Checked = ckbSunday.Checked = false;
                    ckbSaturday.Checked = true;
                    break;
                case DayOfWeek.Sunday:
                    ckbTuesday.Checked = ckbWednesday.Checked = ckbThursday.Checked
                                       = ckbFriday.Checked = ckbSaturday.Checked = ckbMonday.Checked = false;
                    ckbSunday.Checked = true;
                    break;
                default:
                    ckbTuesday.Checked = ckbWednesday.Checked = ckbThursday.Checked
                                       = ckbFriday.Checked = ckbSaturday.Checked = ckbSunday.Checked = false;
                    ckbMonday.Checked = true;
                    break;
            }

        }

        /// <summary>
        /// Detaches the day handlers while setWeekDay changes boxes, so its own changes do not
        /// re-enter. As a result, unchecking the last checked day checks today's box again, and at
        /// least one day stays selected.
        /// </summary>
        void CkbWeekDay_CheckedChanged(object sender, EventArgs e)
        {
            DisabledEnabledDayCheckedChanged(false);
            setWeekDay(DateTime.Now.DayOfWeek);
            DisabledEnabledDayCheckedChanged(true);
        }


        /// <summary>
        /// The editors still show the previous row, so they are written back before the entered row
        /// is loaded. Swapping the two steps would copy the new row's values over the old one.
        /// </summary>
        void dgvTasks_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            var allSetting = currentSource.DataSource as List<ISettingScheduleTask>;
            if (allSetting != null)
            {
                if (ckbAdvanceSettings.Checked)
                {
                    getSettings(currentSettings);
                }
                else
                {
                    foreach (var setting in allSetting)
                    {
                        getSettings(setting);        
                    }
                }
                // e.RowIndex is used as an index into the bound list, which relies on the grid
                // rows keeping the list's order.
                currentSettings = allSetting[e.RowIndex];

                setSettings(currentSettings);

            }
        }

        /// <summary>
        /// false detaches and true attaches CkbWeekDay_CheckedChanged on all seven day boxes; every
        /// caller pairs the two around changes made by code.
        /// </summary>
        void DisabledEnabledDayCheckedChanged(bool enabled)
        {
            if (!enabled)
            {
                ckbMonday.CheckedChanged -= CkbWeekDay_CheckedChanged;
                ckbThursday.CheckedChanged -= CkbWeekDay_CheckedChanged;
                ckbWednesday.CheckedChanged -= CkbWeekDay_CheckedChanged;
                ckbTuesday.CheckedChanged -= CkbWeekDay_CheckedChanged;
                ckbFriday.CheckedChanged -= CkbWeekDay_CheckedChanged;
                ckbSaturday.CheckedChanged -= CkbWeekDay_CheckedChanged;
                ckbSunday.CheckedChanged -= CkbWeekDay_CheckedChanged;
            }
            else
            {
                ckbMonday.CheckedChanged += CkbWeekDay_CheckedChanged;
                ckbThursday.CheckedChanged += CkbWeekDay_CheckedChanged;
                ckbWednesday.CheckedChanged += CkbWeekDay_CheckedChanged;
                ckbTuesday.CheckedChanged += CkbWeekDay_CheckedChanged;
                ckbFriday.CheckedChanged += CkbWeekDay_CheckedChanged;
                ckbSaturday.CheckedChanged += CkbWeekDay_CheckedChanged;
                ckbSunday.CheckedChanged += CkbWeekDay_CheckedChanged;
            }
        }

        /// <summary>
        /// Fills the editors from one setting; a null setting leaves them as they are.
        /// </summary>
        void setSettings(ISettingScheduleTask setting)
        {
            if (setting != null)
            {
                // Detached so that loading a task with no enabled day leaves all boxes clear,
                // instead of CkbWeekDay_CheckedChanged checking today.
                DisabledEnabledDayCheckedChanged(false);
                ckbMonday.Checked = setting.IsEnabledMonday;
                ckbTuesday.Checked = setting.IsEnabledTuesday;
                ckbWednesday.Checked = setting.IsEnabledWednesday;
                ckbThursday.Checked = setting.IsEnabledThursday;
                ckbFriday.Checked = setting.IsEnabledFriday;
                ckbSaturday.Checked = setting.IsEnabledSaturday;
                ckbSunday.Checked = setting.IsEnabledSunday;
                DisabledEnabledDayCheckedChanged(true);

                ITCEnumInformation enumInformation = new ITCEnumInformation(typeof(ScheduleType),setting.ScheduleTaskType);

                
                // A change of selection raises SelectedIndexChanged, which shows or hides the
                // interval editors for the loaded type.
                cbbSchedulerType.SelectedItem = enumInformation;

                // Interval is kept in seconds and the editor shows minutes: 3600 seconds gives 60
                // minutes, the designer default.
                nupStepMin.Value =  (decimal) (setting.Interval/60);
                endTimeDateTimePicker.Value = setting.ToTime;
                startTimeDateTimePicker.Value = setting.FromTime;
            }
        }

        /// <summary>
        /// Copies the editor values into one setting; the reverse of setSettings. A null setting is
        /// skipped, which happens in advanced mode before any row was entered.
        /// </summary>
        void getSettings(ISettingScheduleTask setting)
        {
            if (setting!=null)
            {
                setting.IsEnabledMonday = ckbMonday.Checked;
                setting.IsEnabledTuesday = ckbTuesday.Checked;
                setting.IsEnabledWednesday = ckbWednesday.Checked;
                setting.IsEnabledThursday = ckbThursday.Checked;
                setting.IsEnabledFriday = ckbFriday.Checked;
                setting.IsEnabledSaturday = ckbSaturday.Checked;
                setting.IsEnabledSunday = ckbSunday.Checked;
                // Active is never set to true here; it is only cleared when no day box is checked.
                setting.Active = setting.Active && OneDayActive;

                var tcEnumInformation = cbbSchedulerType.SelectedItem as ITCEnumInformation;
                setting.ScheduleTaskType = (ScheduleType)tcEnumInformation.Value;
                // Minutes back to seconds: the editor range of 1 to 1439 minutes gives 60 to 86340
                // seconds.
                setting.Interval = (int) (nupStepMin.Value) *60;
                setting.ToTime = endTimeDateTimePicker.Value;
                setting.FromTime = startTimeDateTimePicker.Value;
                // Every written setting records the current mode; dgvTasks_DataBindingComplete
                // reads this flag back to set the checkbox.
                setting.AdvancedMode = ckbAdvanceSettings.Checked;
            }
        }

        private void obutApplySettings_Click(object sender, EventArgs e)
        {
            // Saves in non-immediate mode; the result is not checked, because SaveSettings already
            // shows its own error message.
            Cursor = Cursors.WaitCursor;
            SaveSettings(false);
            // Refreshing the binding empties the next-run and table-name cells; they are filled
            // again as after binding (Mono's grid raises no DataBindingComplete on this refresh).
            currentSource.CurrencyManager.Refresh();
            dgvTasks_DataBindingComplete(dgvTasks, null);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The minutes, separator and end-time editors are shown only for the INTERVAL type; the
        /// start time stays visible for every type.
        /// </summary>
        void cbbSchedulerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var valueIsInterval = (ScheduleType)((ITCEnumInformation) cbbSchedulerType.SelectedItem).Value ==
                                  ScheduleType.INTERVAL;
            lblMinutes.Visible = lblSep.Visible = nupStepMin.Visible  = lblEndHour.Visible =endTimeDateTimePicker.Visible = valueIsInterval;
        }

        /// <summary>
        /// Runs after each binding and is also called directly with null arguments, which it never
        /// reads. The advanced-mode handler is detached so that setting the checkbox here neither
        /// snapshots nor restores settings.
        /// </summary>
        private void dgvTasks_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ckbAdvanceSettings.CheckedChanged -= ckbAdvanceSettings_CheckedChanged;
            ckbAdvanceSettings.Checked = false;
            foreach (DataGridViewRow row in dgvTasks.Rows)
            {
                var s = row.DataBoundItem as ISettingScheduleTask;
                if (s != null)
                {
                    // The checkbox ends up checked if any bound setting has AdvancedMode set, and
                    // unchecked if none has.
                    if (s.AdvancedMode)
                    {
                        ckbAdvanceSettings.Checked = true;
                    }

                    foreach (var task in Provider.AllTasks)
                    {
                        if (task.Name == s.TaskName)
                        {
                            if (task.Setting.Active)
                            {
                                // The next run is shown only for tasks whose own setting is
                                // active, formatted as day/month/year followed by hour:minute.
                                row.Cells["colNextExecution"].Value = task.NextStart.ToString("dd/MM/yyyy - HH:mm");
                            }
                            else
                            {
                                row.Cells["colNextExecution"].Value = string.Empty;
                            }
                           
                            // The table-name column has no DataPropertyName, so its text comes
                            // only from this lookup by task name.
                            row.Cells["colTableName"].Value = task.Libelle;
                        }
                    }

                }
            }
            ckbAdvanceSettings.CheckedChanged += ckbAdvanceSettings_CheckedChanged;
        }

        private void obutViewHistory_Click(object sender, EventArgs e)
        {
            using (var formhistorique = NewSchedulerTaskHistoryForm(AccountsID))
            {
                formhistorique.ShowDialog(this);
            }
        }

        /// <summary>
        /// Unchecking takes a copy of every task's values into savedSettings; checking copies them
        /// back onto the tasks with the same name and reloads the editors. So values edited per
        /// task survive a round trip through common mode, as long as no save happened in between.
        /// </summary>
        private void ckbAdvanceSettings_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var settingScheduleTasks = currentSource.DataSource as List<ISettingScheduleTask>;
            if (ckbAdvanceSettings.Checked)
            {
                if (settingScheduleTasks!= null 
                    && savedSettings.Count > 0)
                {
                    foreach (var allsetting in settingScheduleTasks)
                    {
                        foreach (var saveSetting in savedSettings)
                        {
                            if (saveSetting.TaskName == allsetting.TaskName)
                            {
                                allsetting.Active = saveSetting.Active;

                                allsetting.FromTime = saveSetting.FromTime;
                                allsetting.ToTime = saveSetting.ToTime;

                                allsetting.ScheduleTaskType = saveSetting.ScheduleTaskType;
                                allsetting.SchedulerNumber = saveSetting.SchedulerNumber;
                                allsetting.Interval = saveSetting.Interval;
                                allsetting.IsEnabledSunday = saveSetting.IsEnabledSunday;
                                allsetting.IsEnabledMonday = saveSetting.IsEnabledMonday;
                                allsetting.IsEnabledTuesday = saveSetting.IsEnabledTuesday;
                                allsetting.IsEnabledWednesday = saveSetting.IsEnabledWednesday;
                                allsetting.IsEnabledThursday = saveSetting.IsEnabledThursday;
                                allsetting.IsEnabledFriday = saveSetting.IsEnabledFriday;
                                allsetting.IsEnabledSaturday = saveSetting.IsEnabledSaturday;
                            }
                        }

                        // This reload sits inside the loop over tasks, so the editors are
                        // refreshed from the current row once for each task.
                        if (dgvTasks.SelectedRows.Count > 0)
                        {
                            setSettings(settingScheduleTasks[dgvTasks.CurrentRow.Index]);
                        }
                    }
                }
            }
            else
            {
                savedSettings.Clear();
                if (settingScheduleTasks!=null)
                {
                    foreach (var allsetting in settingScheduleTasks)
                    {
                        // Fresh copies are needed: storing the bound objects themselves would let
                        // later edits change the snapshot too. AdvancedMode is not copied.
                        var temp = new SettingScheduleTask();
                        temp.TaskName = allsetting.TaskName;
                        temp.Active = allsetting.Active;

                        temp.FromTime = allsetting.FromTime;
                        temp.ToTime = allsetting.ToTime;

                        temp.ScheduleTaskType = allsetting.ScheduleTaskType;
                        temp.SchedulerNumber = allsetting.SchedulerNumber;
                        temp.Interval = allsetting.Interval;
                        temp.IsEnabledSunday = allsetting.IsEnabledSunday;
                        temp.IsEnabledMonday = allsetting.IsEnabledMonday;
                        temp.IsEnabledTuesday = allsetting.IsEnabledTuesday;
                        temp.IsEnabledWednesday = allsetting.IsEnabledWednesday;
                        temp.IsEnabledThursday = allsetting.IsEnabledThursday;
                        temp.IsEnabledFriday = allsetting.IsEnabledFriday;
                        temp.IsEnabledSaturday = allsetting.IsEnabledSaturday;
                        savedSettings.Add(temp);
                    }
                }
            }
            Cursor = Cursors.Default;
        }


    }
}
