/*
 * Edits one schedule (type, time window, interval and weekdays) that is shared by every registered
 * scheduler task, and shows the tasks in a grid with a per-task active flag and order.
 * RefreshSetting reads the tasks from OxRuntimeScheduler and sorts them by Order. It fills the
 * shared controls from the first task and binds a list of design wrappers to the grid. Save runs a
 * name-specific check on each active task, which can clear its active flag and add an error
 * message. It then writes the shared control values onto every task, pushes each one to the
 * scheduler and sets the global ActiveScheduler flag. CheckValue is separate, because Save itself
 * never checks the time window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Scheduling;

namespace Ox.OpenScript.UI.UC
{
	[ToolboxItem(true)]
	public partial class SettingTasksSchedulerUserControl : DordeVel.UI.OxUserControl
	{
		/// <summary>
		/// Registered tasks sorted by Setting.Order, replaced on each refresh.
		/// </summary>
		private List<IOxScheduleTask> tasks;
		/// <summary>
		/// Lowest-order task; its settings fill the shared controls, since Save writes the same
		/// schedule back onto every task. Save does nothing while it is null.
		/// </summary>
		private IOxScheduleTask refTask;
		/// <summary>
		/// Set only by the Load handler; while false, Save calls RefreshSetting first so refTask
		/// and the grid's data source exist before saving.
		/// </summary>
		private bool SettingTaskSchedulerOpenTheFirstTime;
		/// <summary>
		/// Set at the end of RefreshSetting; until then CheckValue skips the time-window
		/// comparison.
		/// </summary>
		private bool isLoaded;


		public SettingTasksSchedulerUserControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Builds the combo list from every ScheduleType value except the first declared one: a
			// new array one shorter than the values is filled by copying from index 1.
			var types = IxdeNia.Sys.Utils.CollectionUtils.ToArray(new IxdeNia.Sys.Utils.ITCEnumValues<ScheduleType>());
			var newTypes = new IxdeNia.Sys.Utils.ITCEnumInformation[types.Length - 1];
			Array.Copy(types, 1, newTypes, 0, newTypes.Length);
			scheduleTypeComboBox.DataSource = newTypes;
		}

		private void SettingTasksSchedulerUserControl_Load(object sender, EventArgs e)
		{
			// Marked before refreshing, so a later Save does not reload and overwrite what the
			// user entered.
			SettingTaskSchedulerOpenTheFirstTime = true;
			RefreshSetting();
		}

		/// <summary>
		/// Ascending comparison on Setting.Order for List.Sort; tasks with equal Order can come out
		/// in either order, because List.Sort is not stable.
		/// </summary>
		private int SortTask(IOxScheduleTask x, IOxScheduleTask y)
		{
			return x.Setting.Order.CompareTo(y.Setting.Order);
		}

		public void RefreshSetting()
		{
			// Skipped in the designer, where the runtime scheduler has no tasks to read.
			if (DesignMode == false)
			{
				tasks = new List<IOxScheduleTask>(OxRuntimeScheduler.GetRegisterTasks());
				tasks.Sort(SortTask);
				// Requires at least one registered task; with an empty list this index throws.
				refTask = tasks[0];
				scheduleTypeComboBox.SelectedItem = new IxdeNia.Sys.Utils.ITCEnumInformation(typeof(ScheduleType), refTask.Setting.ScheduleTaskType);
				// Both pickers get the start picker's MinDate as their date, so only the time of
				// day differs and CheckValue can compare the two values directly.
				startTime1DateTimePicker.Value = IxdeNia.Sys.Utils.DateUtils.ChangeTime(startTime1DateTimePicker.MinDate, refTask.Setting.FromTimeSpan);
				endTime1DateTimePicker.Value = IxdeNia.Sys.Utils.DateUtils.ChangeTime(startTime1DateTimePicker.MinDate, refTask.Setting.ToTimeSpan);
				// Raised first because the stored interval is in seconds and can exceed the
				// designer maximum of 1439; the raised maximum then stays in place.
				intervalNumericUpDown.Maximum = int.MaxValue;
				// The int.MaxValue sentinel is shown as 900 seconds, which becomes 15 after the
				// division below.
				intervalNumericUpDown.Value = refTask.Setting.Interval == int.MaxValue ? 900 : refTask.Setting.Interval;
				// Converts seconds to minutes for display, e.g. 3600 becomes 60.
				intervalNumericUpDown.Value = intervalNumericUpDown.Value / 60;
				sundayCheckBox.Checked = refTask.Setting.GetWeekDay(DayOfWeek.Sunday);
				mondayCheckBox.Checked = refTask.Setting.GetWeekDay(DayOfWeek.Monday);
				tuesdayCheckBox.Checked = refTask.Setting.GetWeekDay(DayOfWeek.Tuesday);
				wednesdayCheckBox.Checked = refTask.Setting.GetWeekDay(DayOfWeek.Wednesday);
				thursdayCheckBox.Checked = refTask.Setting.GetWeekDay(DayOfWeek.Thursday);
				fridayCheckBox.Checked = refTask.Setting.GetWeekDay(DayOfWeek.Friday);
				saturdayxCheckBox.Checked = refTask.Setting.GetWeekDay(DayOfWeek.Saturday);

				// One wrapper per task; the grid columns bind to its Libelle, Order and Actif
				// properties, so edits in the grid change these wrappers and not the tasks.
				var taskDesigns = new BindingList<DordeVel.Scheduling.OxScheduledTaskDesign>();
				foreach (IOxScheduleTask task in tasks)
				{
					var design = new DordeVel.Scheduling.OxScheduledTaskDesign(task);
					design.Actif = task.Setting.Active;
					design.TaskName = task.Name;
					design.Order = task.Setting.Order;
					taskDesigns.Add(design);
				}
				settingTasksDataGridView.DataSource = taskDesigns;

				isLoaded = true;
			}
		}

		/// <summary>
		/// Calls Applied on the wrapper, then copies the shared control values onto the wrapped
		/// task's setting.
		/// </summary>
		private void SetCommonSetting(DordeVel.Scheduling.OxScheduledTaskDesign taskDesign)
		{
			taskDesign.Applied();

			taskDesign.Task.Setting.ScheduleTaskType = (ScheduleType)((IxdeNia.Sys.Utils.ITCEnumInformation)scheduleTypeComboBox.SelectedItem).Value;
			taskDesign.Task.Setting.FromTimeSpan = startTime1DateTimePicker.Value.TimeOfDay;
			taskDesign.Task.Setting.ToTimeSpan = endTime1DateTimePicker.Value.TimeOfDay;
			// Minutes back to seconds; the int cast truncates, so a value of 1.5 minutes is stored
			// as 60 seconds.
			taskDesign.Task.Setting.Interval = (int)intervalNumericUpDown.Value * 60;
			taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Sunday, sundayCheckBox.Checked);
			taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Monday, mondayCheckBox.Checked);
			taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Tuesday, tuesdayCheckBox.Checked);
			taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Wednesday, wednesdayCheckBox.Checked);
			taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Thursday, thursdayCheckBox.Checked);
			taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Friday, fridayCheckBox.Checked);
			taskDesign.Task.Setting.SetWeekDay(DayOfWeek.Saturday, saturdayxCheckBox.Checked);
		}

		private void UpdateTask(DordeVel.Scheduling.OxScheduledTaskDesign taskDesign, bool immediate)
		{
			SetCommonSetting(taskDesign);
			if (immediate)
				OxRuntimeScheduler.UpdateScheduleImmediate(taskDesign.Task);
			else
				OxRuntimeScheduler.UpdateSchedule(taskDesign.Task);
		}

		/// <summary>
		/// Clears Actif and adds a message at the first failing step: no users setting line, script
		/// not active for the account, or empty output or schema file name. If all pass, it loads
		/// the schema. If the schema reports an error, it deletes the schema file and clears Actif.
		/// </summary>
		private void CheckTask_OpenScriptImportUserTaskClient(DordeVel.Scheduling.OxScheduledTaskDesign taskDesign, System.Text.StringBuilder error)
		{
			var settingLine = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(Valnetia.Framework.Script.ScriptTarget.Users);
			if (settingLine == null)
			{
				taskDesign.Actif = false;
				// Two blank lines separate this message from any earlier one in the shared
				// builder.
				if (error.Length > 0)
				{
					error.AppendLine();
					error.AppendLine();
				}
				error.AppendLine(Resources.SR.UserScriptSettingsNotPresent);
			}
			else
				if (Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(Valnetia.Framework.Script.ScriptTarget.Users, Helper.InnerServicesHelper.DataAccount.Id) == false)
				{
					taskDesign.Actif = false;
					if (error.Length > 0)
					{
						error.AppendLine();
						error.AppendLine();
					}
					error.AppendLine(Resources.SR.ActivateImportUsersScript);
				}
				else
					if ((IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(settingLine.OutputFile) == true) || (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(settingLine.SchemaFileName) == true))
					{
						taskDesign.Actif = false;
						if (error.Length > 0)
						{
							error.AppendLine();
							error.AppendLine();
						}
						error.AppendLine(Resources.SR.ExecuteImportUsersProcedure);
					}

					else
					{
						var schemaEntity =
							OxConnectorEntity.Helpers.ConnectorHelper.LoadSchema<Ox.WinApplicationServices.IExcelConnector>(
								Ox.WinCRUDServices.Helpers.Misc.OpenScriptUserImportSchemaFileName(settingLine.SchemaFileName, Helper.InnerServicesHelper.DataAccount.Id));
						if (schemaEntity != null)
							if (schemaEntity.IsError)
							{
								Helper.InnerServicesHelper.DeleteOpenScriptImportUserSchemaFileName();
								taskDesign.Actif = false;
                                if (error.Length > 0)
                                {
                                    error.AppendLine();
                                    error.AppendLine();
                                }
							}
					}
		}
		/// <summary>
		/// Same chain as the users check, for the Products target and its schema file.
		/// </summary>
		private void CheckTask_OpenScriptProductTaskClient(DordeVel.Scheduling.OxScheduledTaskDesign taskDesign, System.Text.StringBuilder error)
		{
			var settingLine = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(Valnetia.Framework.Script.ScriptTarget.Products);
			if (settingLine == null)
			{
				taskDesign.Actif = false;
				if (error.Length > 0)
				{
					error.AppendLine();
					error.AppendLine();
				}
				error.AppendLine(Resources.SR.ProductScriptSettingsNotPresent);
			}
			else
				if (Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(Valnetia.Framework.Script.ScriptTarget.Products, Helper.InnerServicesHelper.DataAccount.Id) == false)
				{
					taskDesign.Actif = false;
					if (error.Length > 0)
					{
						error.AppendLine();
						error.AppendLine();
					}
					error.AppendLine(Resources.SR.ActivateImportProductsScript);
				}
				else
					if ((IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(settingLine.OutputFile) == true) || (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(settingLine.SchemaFileName) == true))
					{
						taskDesign.Actif = false;
						if (error.Length > 0)
						{
							error.AppendLine();
							error.AppendLine();
						}
						error.AppendLine(Resources.SR.ExecuteImportProductsProcedure);
					}
					else
					{
						var schemaEntity =
							OxConnectorEntity.Helpers.ConnectorHelper.LoadSchema<Ox.WinApplicationServices.IExcelConnector>(
								Ox.WinCRUDServices.Helpers.Misc.OpenScriptProductImportSchemaFileName(settingLine.SchemaFileName, Helper.InnerServicesHelper.DataAccount.Id));
						if (schemaEntity != null)
							if (schemaEntity.IsError)
							{
								taskDesign.Actif = false;
								Helper.InnerServicesHelper.DeleteOpenScriptImportProductsSchemaFileName();
								if (error.Length > 0)
								{
									error.AppendLine();
									error.AppendLine();
								}
							}
					}
		}

		/// <summary>
		/// Same chain for the Orders target, except that only InputFile must be set and no schema
		/// is loaded.
		/// </summary>
		private void CheckTask_OpenScriptOrdersTaskClient(DordeVel.Scheduling.OxScheduledTaskDesign taskDesign, System.Text.StringBuilder error)
		{
			var settingLine = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(Valnetia.Framework.Script.ScriptTarget.Orders);
			if (settingLine == null)
			{
				taskDesign.Actif = false;
				if (error.Length > 0)
				{
					error.AppendLine();
					error.AppendLine();
				}
				error.AppendLine(Resources.SR.OrderScriptSettingsNotPresent);
			}
			else
				if (Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(Valnetia.Framework.Script.ScriptTarget.Orders, Helper.InnerServicesHelper.DataAccount.Id) == false)
				{
					taskDesign.Actif = false;
					if (error.Length > 0)
					{
						error.AppendLine();
						error.AppendLine();
					}
					error.AppendLine(Resources.SR.ActivateExportOrdersScript);
				}
				else
					if ((IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(settingLine.InputFile) == true))
					{
						taskDesign.Actif = false;
						if (error.Length > 0)
						{
							error.AppendLine();
							error.AppendLine();
						}
						error.AppendLine(Resources.SR.ExecuteExportOrdersProcedure);
					}
		}

		/// <summary>
		/// Returns an error only when the type is INTERVAL, loading is done and start is not before
		/// end; for example, 08:00 to 08:00 fails. Any other case returns OK.
		/// </summary>
		public IResult CheckValue()
		{
			if ((ScheduleType)((IxdeNia.Sys.Utils.ITCEnumInformation)scheduleTypeComboBox.SelectedItem).Value == ScheduleType.INTERVAL && isLoaded == true)
			{
				if (startTime1DateTimePicker.Value >= endTime1DateTimePicker.Value)
				{
					return ResultServiceHelper.NewError(Resources.SR.EndDatePriorStartDate);
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		public void Save(bool immediate)
		{
			if (SettingTaskSchedulerOpenTheFirstTime == false)
			{
				RefreshSetting();
			}
			// With no reference task or no weekday checked, Save returns early and leaves the
			// tasks and the ActiveScheduler flag unchanged.
			if (refTask == null || (mondayCheckBox.Checked == false && tuesdayCheckBox.Checked == false && wednesdayCheckBox.Checked == false && thursdayCheckBox.Checked == false && fridayCheckBox.Checked == false && saturdayxCheckBox.Checked == false && sundayCheckBox.Checked == false))
			{
				return;
			}

			// Reset here; the loop turns it back on if any task is still active after its check.
			Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting.ActiveScheduler = false;

			var error = new System.Text.StringBuilder();
			// The BindingList bound by RefreshSetting, holding any active-flag and order edits
			// made in the grid.
			var taskDesigns = settingTasksDataGridView.DataSource as BindingList<DordeVel.Scheduling.OxScheduledTaskDesign>;
			foreach (var task in taskDesigns)
			{
				// The finally block pushes each task to the scheduler even if its check throws;
				// the exception then leaves Save, so later tasks are not updated and no message
				// box is shown.
				try
				{
					if (task.Actif == true)
					{
						// Names must match exactly; a task with any other name is saved without a
						// check.
						switch (task.TaskName)
						{
							case "ImportUserTaskClient":
								CheckTask_OpenScriptImportUserTaskClient(task, error);
								break;
							case "ImportProductTaskClient":
								CheckTask_OpenScriptProductTaskClient(task, error);
								break;
							case "ExportOrdersTaskClient":
								CheckTask_OpenScriptOrdersTaskClient(task, error);
								break;
						}
					}
				}
				finally
				{
					// Read after the check, so a task that the check has just disabled does not
					// switch the scheduler on.
					if ((task.Actif == true) && (Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting.ActiveScheduler == false))
					{//-> if scheduler is not active and one task is active -> active scheduler
						Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting.ActiveScheduler = true;
					}
					UpdateTask(task, immediate);
				}
			}
			if (sundayCheckBox.Checked == false && mondayCheckBox.Checked == false && tuesdayCheckBox.Checked == false && wednesdayCheckBox.Checked == false && thursdayCheckBox.Checked == false && fridayCheckBox.Checked == false && saturdayxCheckBox.Checked == false)
			{
				Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting.ActiveScheduler = false;
			}

			// All collected messages are shown in one box after every task has been saved.
			if (error.Length > 0)
			{
                MessageBox.Show(error.ToString(), Resources.SR.ApplicationIsActif_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void cleanHistoryButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The history form is shown modally and disposed even if ShowDialog throws.
		/// </summary>
		private void viewHistoryButton_Click(object sender, EventArgs e)
		{
			var scheduleTaskHistoryForm = new SchedulerTaskHistoryForm();
			try
			{
				scheduleTaskHistoryForm.ShowDialog(this);
			}
			finally
			{
				scheduleTaskHistoryForm.Dispose();
			}
		}

		/// <summary>
		/// The end time, interval and minutes controls apply only to INTERVAL schedules, so they
		/// are hidden for every other type.
		/// </summary>
		private void scheduleTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((ScheduleType)((IxdeNia.Sys.Utils.ITCEnumInformation)scheduleTypeComboBox.SelectedItem).Value) == ScheduleType.INTERVAL)
			{
				endTimeLabel.Visible = intervalLabel.Visible = intervalNumericUpDown.Visible = minutesLabel.Visible = endTime1DateTimePicker.Visible = true;
			}
			else
			{
				endTimeLabel.Visible = intervalLabel.Visible = intervalNumericUpDown.Visible = minutesLabel.Visible = endTime1DateTimePicker.Visible = false;
			}
		}
	}
}
