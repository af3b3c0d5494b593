/*
 * Edits the schedule that all registered scheduler tasks share, plus each task's active flag and
 * order. On load, RefreshSetting reads the registered tasks sorted by Order, fills the shared
 * schedule controls from the first one, and binds a list of task wrappers to the grid. CheckValue
 * validates the time window without changing anything. Save runs Sage schema checks for some
 * tasks, which can switch them off, then writes the shared control values into every task and
 * hands each to the scheduler. It also sets the ActiveScheduler flag and shows any collected
 * errors. RefreshSetting must run before Save, which reads refTask and casts the grid's
 * DataSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using Ox.SageMuranoConnector.Helper;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Scheduling;
using DordeVel.Scheduling;
using DordeVel.UI;

namespace Ox.SageMuranoConnector.UI.UC
{
    [ToolboxItem(true)]
    public partial class SettingTasksSchedulerUserControl : DordeVel.UI.OxUserControl
    {
        #region Members

        /// <summary>
        /// Registered tasks sorted ascending by Setting.Order; RefreshSetting rebuilds this list on
        /// each call.
        /// </summary>
        private List<Sys.OxServices.Scheduling.IOxScheduleTask> tasks;

        /// <summary>
        /// Task reference in our case all tasks have the same schedul behaviour,
        /// so this varaible contains the task first in Order
        /// in case in the future we will have different schedul behaviour
        /// we must change this implementation with one control for each one of this behaviour
        /// </summary>
        private Sys.OxServices.Scheduling.IOxScheduleTask refTask;

        /// <summary>
        /// Set to true once RefreshSetting has filled the controls, and never reset; CheckValue
        /// skips its time check until then.
        /// </summary>
        private bool isLoaded;

        #endregion Members

        #region Constructors

        public SettingTasksSchedulerUserControl()
        {
            InitializeComponent();

            // The enum values are read in enum order, and the constructor keeps all of them except
            // the first.
            ITCEnumInformation[] types = CollectionUtils.ToArray<ITCEnumInformation>(
                    new ITCEnumValues<Sys.OxServices.Scheduling.ScheduleType>());

            // Copying from index 1 drops the first entry, so the combo never offers it. The enum
            // needs at least one value, or the array length here becomes negative and the
            // allocation throws.
            ITCEnumInformation[] typesWithoutNone = new ITCEnumInformation[types.Length - 1];
            Array.Copy(types, 1, typesWithoutNone, 0, typesWithoutNone.Length);

            // Binding the data source here, before any task is read, lets RefreshSetting later
            // select an entry by an equal ITCEnumInformation instance.
            scheduleTypeComboBox.DataSource = typesWithoutNone;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Runs RefreshSetting when the control loads; callers can also call it again to reload the
        /// tasks and rebind the grid.
        /// </summary>
        private void SettingTasksSchedulerUserControl_Load(object sender, EventArgs e)
        {
            this.RefreshSetting();
        }

        /// <summary>
        /// Comparison used by List.Sort to order tasks ascending by Setting.Order; tasks with equal
        /// Order end up in no guaranteed order.
        /// </summary>
        private Int32 SortTask(IOxScheduleTask x, IOxScheduleTask y)
        {
            return x.Setting.Order.CompareTo(y.Setting.Order);
        }

        /// <summary>
        /// Show Setting of task in user control
        /// </summary>
        public void RefreshSetting()
        {
            // Skips scheduler access while the control is hosted in the designer, where no tasks
            // are registered.
            if (!this.DesignMode)
            {
                this.tasks = new List<IOxScheduleTask>(Sys.OxServices.Scheduling.OxRuntimeScheduler.GetRegisterTasks());
                this.tasks.Sort(SortTask);
                // The lowest-Order task supplies the values for the shared controls. An empty
                // registration list throws here, before any control is touched.
                this.refTask = this.tasks[0];
                ITCEnumInformation enumInfo = new ITCEnumInformation(typeof(ScheduleType), refTask.Setting.ScheduleTaskType);
                scheduleTypeComboBox.SelectedItem = enumInfo;
                // Both pickers use the start picker's MinDate as the base date, so the two values
                // differ only in time of day, and CheckValue's comparison is a time-of-day
                // comparison.
                startTimeDateTimePicker.Value = DateUtils.ChangeTime(startTimeDateTimePicker.MinDate, this.refTask.Setting.FromTimeSpan);
                endTimeDateTimePicker.Value = DateUtils.ChangeTime(startTimeDateTimePicker.MinDate, this.refTask.Setting.ToTimeSpan);

                // The designer caps the control at 1439 minutes, but the raw setting is in seconds
                // and must fit before it is divided below. The higher cap stays in place
                // afterwards.
                intervalNumericUpDown.Maximum = Int32.MaxValue;

                // Int32.MaxValue is replaced by 900 seconds. Worked examples: 3600 seconds becomes
                // 3600 / 60 = 60 minutes, and the sentinel becomes 900 / 60 = 15 minutes.
                intervalNumericUpDown.Value = this.refTask.Setting.Interval == Int32.MaxValue ? 900 : this.refTask.Setting.Interval;
                intervalNumericUpDown.Value /= 60;

                sundayCheckBox.Checked = this.refTask.Setting.GetWeekDay(DayOfWeek.Sunday);
                mondayCheckBox.Checked = this.refTask.Setting.GetWeekDay(DayOfWeek.Monday);
                tuesdayCheckBox.Checked = this.refTask.Setting.GetWeekDay(DayOfWeek.Tuesday);
                wednesdayCheckBox.Checked = this.refTask.Setting.GetWeekDay(DayOfWeek.Wednesday);
                thursdayCheckBox.Checked = this.refTask.Setting.GetWeekDay(DayOfWeek.Thursday);
                fridayCheckBox.Checked = this.refTask.Setting.GetWeekDay(DayOfWeek.Friday);
                saturdayxCheckBox.Checked = this.refTask.Setting.GetWeekDay(DayOfWeek.Saturday);

                // Each wrapper keeps its task, and the grid columns bind to the wrapper's
                // properties, so user edits in the grid change the wrappers, not the settings,
                // until Save.
                BindingList<OxScheduledTaskDesign> source = new BindingList<OxScheduledTaskDesign>();

                foreach (IOxScheduleTask task in this.tasks)
                {
                    OxScheduledTaskDesign taskDesign = new OxScheduledTaskDesign(task);
                    taskDesign.Actif = task.Setting.Active;
                    // Save picks the Sage check for a task by comparing this TaskName with fixed
                    // strings.
                    taskDesign.TaskName = task.Name;
                    taskDesign.Order = task.Setting.Order;

                    source.Add(taskDesign);
                }
                // isLoaded becomes true before the grid is bound, so validation is enabled even if
                // binding fails.
                isLoaded = true;
                settingTasksDataGridView.DataSource = source;
            }
        }

        /// <summary>
        /// Copies the shared controls into one task's Setting, so after Save every task carries the
        /// same schedule type, time window, interval and weekdays. Applied is called on the wrapper
        /// before any setting is written.
        /// </summary>
        private void SetCommonSetting(OxScheduledTaskDesign taskDesign)
        {
            taskDesign.Applied();

            taskDesign.Task.Setting.ScheduleTaskType = ((ScheduleType)((ITCEnumInformation)scheduleTypeComboBox.SelectedItem)
                .Value);

            taskDesign.Task.Setting.FromTimeSpan = startTimeDateTimePicker.Value.TimeOfDay;

            taskDesign.Task.Setting.ToTimeSpan = endTimeDateTimePicker.Value.TimeOfDay;

            // The control holds minutes and the setting holds seconds: 15 minutes is stored as
            // 900.
            taskDesign.Task.Setting.Interval = ((Int32)intervalNumericUpDown.Value) * 60;

            taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Sunday, sundayCheckBox.Checked);
            taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Monday, mondayCheckBox.Checked);
            taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Tuesday, tuesdayCheckBox.Checked);
            taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Wednesday, wednesdayCheckBox.Checked);
            taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Thursday, thursdayCheckBox.Checked);
            taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Friday, fridayCheckBox.Checked);
            taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Saturday, saturdayxCheckBox.Checked);
        }

        /// <summary>
        /// Returns an error result when the window is invalid and an OK result otherwise; it reads
        /// the controls and changes no state.
        /// </summary>
        public Sys.OxServices.Contracts.IResult CheckValue()
        {
            // Only Interval schedules use an end time. Equal start and end times are rejected, and
            // the check is skipped until RefreshSetting has loaded values.
            if ((ScheduleType)((ITCEnumInformation)scheduleTypeComboBox.SelectedItem).Value == ScheduleType.INTERVAL &&
                this.isLoaded && this.startTimeDateTimePicker.Value >= this.endTimeDateTimePicker.Value)
            {
                return Sys.OxServices.Helpers.ResultServiceHelper.NewError(Resources.SR.EndDatePriorStartDate);
            }

            return Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Loads the user import schema for the current account and the given language. Only a
        /// loaded schema marked IsError switches the task off and adds a message; a null schema
        /// passes silently.
        /// </summary>
        private void CheckUserFileSettings(OxScheduledTaskDesign taskDesign, StringBuilder error, String language)
        {
            OxConnectorEntity.ISchemaEntity firstSchemaEntity = InnerServicesHelper.SageMuranoConnector.LoadSchema(WinCRUDServices.Helpers.Misc
                .SageMuranoUserImportSchemaFileName(InnerServicesHelper.DataAccount.Id, language));

            if (firstSchemaEntity != null && firstSchemaEntity.IsError)
            {
                taskDesign.Actif = false;
                // Two blank lines separate this message from any message already collected, so the
                // first message has no leading gap.
                if (error.Length > 0)
                {
                    error.AppendLine(String.Empty);
                    error.AppendLine(String.Empty);
                }
                error.AppendLine(STRUtils.Format(Resources.SR.SageExecuteImportUsersProcedureLanguage,
                    language));
            }
        }

        /// <summary>
        /// Each enabled language is checked on its own, so several languages can each add a
        /// message, and any one failure leaves the task inactive.
        /// </summary>
        private void CheckTask_SageImportUserTaskClient(OxScheduledTaskDesign taskDesign, StringBuilder error)
        {
            // if user want to use a procedure Sage Export File we have to check that all informations are correctly set in license
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsDE)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.de.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsEN)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.en.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsES)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.es.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsFR)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.fr.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsIT)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.it.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsNL)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.nl.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsCA)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.ca.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsPT)
            {
                CheckUserFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.pt.ToString());
            }
        }

        /// <summary>
        /// Same rule as the user check, but for the product import schema of the account and
        /// language.
        /// </summary>
        private void CheckProductFileSettings(OxScheduledTaskDesign taskDesign, StringBuilder error, String language)
        {
            OxConnectorEntity.ISchemaEntity firstSchemaEntity =
                InnerServicesHelper.SageMuranoConnector.LoadSchema(WinCRUDServices.Helpers.Misc
                    .SageMuranoProductImportSchemaFileName(InnerServicesHelper.DataAccount.Id, language));

            if (firstSchemaEntity != null && firstSchemaEntity.IsError)
            {
                taskDesign.Actif = false;
                if (error.Length > 0)
                {
                    error.AppendLine(String.Empty);
                    error.AppendLine(String.Empty);
                }
                error.AppendLine(STRUtils.Format(Resources.SR.SageExecuteImportProductsProcedureLanguage, language));
            }
        }

        /// <summary>
        /// Runs the product schema check once for each language enabled in the Sage Murano
        /// settings, in the same fixed language order as the user check.
        /// </summary>
        private void CheckTask_SageImportProductTaskClient(OxScheduledTaskDesign taskDesign, StringBuilder error)
        {
            // if user want to use a procedure Sage Export File we have to check that all informations are correctly set in license
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsDE)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.de.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsEN)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.en.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsES)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.es.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsFR)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.fr.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsIT)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.it.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsNL)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.nl.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsCA)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.ca.ToString());
            }

            if (InnerServicesHelper.DataSageMuranoSettings.ItemsPT)
            {
                CheckProductFileSettings(taskDesign, error, CommonApplicationServices.Classes.LanguageEnum.pt.ToString());
            }
        }

		private  void CheckTask_SageInsertOrdersTaskClient(OxScheduledTaskDesign taskDesign, StringBuilder error)
        {

        }

        /// <summary>
        /// SetCommonSetting runs first so the scheduler receives the edited settings; the immediate
        /// flag only chooses which scheduler call receives the task.
        /// </summary>
        private void UpdateTask(OxScheduledTaskDesign taskDesign, Boolean immediate)
        {
            this.SetCommonSetting(taskDesign);

            if (immediate)
            {
                Sys.OxServices.Scheduling.OxRuntimeScheduler.UpdateScheduleImmediate(taskDesign.Task);
            }
            else
            {
                Sys.OxServices.Scheduling.OxRuntimeScheduler.UpdateSchedule(taskDesign.Task);
            }
        }

        /// <summary>
        /// Returns without saving anything if RefreshSetting never set refTask, the Sage settings
        /// are missing, or no weekday is checked; in that case ActiveScheduler keeps its previous
        /// value.
        /// </summary>
        public void Save(Boolean immediate)
        {
            if (this.refTask == null || InnerServicesHelper.DataSageMuranoSettings == null ||
            (!this.mondayCheckBox.Checked && !this.tuesdayCheckBox.Checked && !this.wednesdayCheckBox.Checked &&
            !this.thursdayCheckBox.Checked && !this.fridayCheckBox.Checked && !this.saturdayxCheckBox.Checked && !this.sundayCheckBox.Checked)
            )
            {
                return;
            }

            // force save settings at 0, if we have an error on Check, the plugins will not be start
            InnerServicesHelper.DataSageMuranoSettings.ActiveScheduler = false;

            StringBuilder error = new StringBuilder();

            // The cast relies on RefreshSetting having bound a BindingList of wrappers to the
            // grid.
            foreach (OxScheduledTaskDesign taskDesign in (BindingList<OxScheduledTaskDesign>)this.settingTasksDataGridView.DataSource)
            {
                try
                {
                    // Only tasks still active in the grid are checked; inactive tasks go straight
                    // to the finally block.
                    if (taskDesign.Actif)
                    {
                        switch (taskDesign.TaskName)
                        {
                            #region ImportUserTaskClient

                            case "ImportUserTaskClient":
                                CheckTask_SageImportUserTaskClient(taskDesign, error);
                                break;

                            #endregion ImportUserTaskClient

                            #region ImportProductTaskClient

                            case "ImportProductTaskClient":
                                CheckTask_SageImportProductTaskClient(taskDesign, error);
                                break;

                            #endregion ImportProductTaskClient

                            #region ExportOrdersTaskClient

                            case "ExportOrdersTaskClient":
                                CheckTask_SageInsertOrdersTaskClient(taskDesign, error);
                                break;

                                #endregion ExportOrdersTaskClient
                        }
                    }
                }
                finally
                {
                    // if one task is active, we started the scheduler
                    if (taskDesign.Actif && !InnerServicesHelper.DataSageMuranoSettings.ActiveScheduler)
                    {
                        InnerServicesHelper.DataSageMuranoSettings.ActiveScheduler = true;
                    }

                    // Because this sits in finally, every row is written to the scheduler, active
                    // or not, even when its check throws. The exception still propagates
                    // afterwards and stops the loop at that row.
                    this.UpdateTask(taskDesign, immediate);
                }
            }

            if (
                !sundayCheckBox.Checked && !mondayCheckBox.Checked && !tuesdayCheckBox.Checked &&
                !wednesdayCheckBox.Checked && !thursdayCheckBox.Checked && !fridayCheckBox.Checked
                && !saturdayxCheckBox.Checked
                )
            {
                InnerServicesHelper.DataSageMuranoSettings.ActiveScheduler = false;
            }

            // All messages collected from every task are shown together in one box after all tasks
            // have been saved.
            if (error.Length > 0)
            {
                MessageBox.Show(error.ToString(), Resources.SR.ApplicationIsActif_Caption, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void cleanHistoryButton_Click(object sender, EventArgs e)
        {
        }

        private void viewHistoryButton_Click(object sender, EventArgs e)
        {
            // The history form is shown modally and disposed when it closes.
            using (SchedulerTaskHistoryForm historyForm = new SchedulerTaskHistoryForm())
            {
                historyForm.ShowDialog();
            }
        }

        void scheduleTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Interval and end time apply only to Interval (the scheduler repeats only that type
            // within the day), so they are hidden for other schedule types.
            Boolean interval = (ScheduleType)((ITCEnumInformation)scheduleTypeComboBox.SelectedItem).Value == ScheduleType.INTERVAL;

            // The chained assignment gives the minutes label, interval label, interval box,
            // end-time label and end-time picker the same visibility.
            this.minutesLabel.Visible =
            this.intervalLabel.Visible =
                this.intervalNumericUpDown.Visible =
                    this.endTimeLabel.Visible = this.endTimeDateTimePicker.Visible = interval;
        }

        #endregion Methods
    }
}
