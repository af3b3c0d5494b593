/*
 * Dialog for an account's scripts and scheduled tasks. One tab lists the installed scripts. It
 * lets the user install or delete scripts and pick, for each target (users, products, orders,
 * quotations, order progress states), which script is used and whether it is active; the other tab
 * hosts a scheduler-settings control. On load, refreshOpenScriptTabPage fills each target's combo
 * box and check box from ScriptHelper.InstalledScripts and the stored setting lines, and
 * refreshDataGridScripts sorts and colours the script grid. Combo and check box changes go through
 * SelectionScriptChanged, which flags the chosen script and re-sorts the grid. butOK_Click writes
 * changed target lines back to ScriptHelper.OpenScriptSetting, refusing a change while that
 * target's scheduled task is active, then saves the scheduler settings; CheckTask validates each
 * active task against the script setting lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.OpenScript.Helper;
using Ox.OpenScript.Resources;
using Ox.WinCRUDServices.Helpers;
using Ox.CommonApplicationServices.Helper;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using OxConnectorEntity;
using OxConnectorEntity.Helpers;
using DordeVel.Scheduling;
using DordeVel.UI;
using Ox.WinApplicationServices.Helpers;
using Ox.Sys.OxServices.Helpers;
using Ox.ExcelConnector;
using DordeVel.UI.CommonControls;
using Ox.WinApplicationServices.Scheduling.UC;
using Misc = Ox.WinCRUDServices.Helpers.Misc;

namespace Ox.OpenScript.UI
{
    public class GeneralSettingsForm : DordeVel.UI.OxForm
    {
        /// <summary>
        /// Working reference to the account's script settings; butOK_Click and
        /// UcSchedulerSettings1_AfterUpdatingSetting set it from ScriptHelper.OpenScriptSetting (or
        /// create it) before editing it and assign it back afterwards, so its value between calls
        /// is not relied on.
        /// </summary>
        private Valnetia.Framework.Script.ScriptsSettings _settings;
        /// <summary>
        /// Names of the scheduled tasks tied to each script target; butOK_Click, bt_delete_Click
        /// and CheckTask compare them with IOxScheduleTask.Name, so a task is only recognised when
        /// its Name equals one of these exactly.
        /// </summary>
        private const string ImportUserTaskClient = "ImportUserTaskClient";
        private const string ImportProductTaskClient = "ImportProductTaskClient";
        private const string ExportOrdersTaskClient = "ExportOrdersTaskClient";
        private const string ExportQuotationsTaskClient = "ExportQuotationsTaskClient";
        private const string UpdateOrderProgressStateTaskClient = "UpdateOrderProgressStateTaskClient";
        
        /// <summary>
        /// One ToolTip per combo box, because setToolTipProperties sets ToolTipTitle, which belongs
        /// to the ToolTip instance rather than to one control; a shared instance would show the
        /// last title set on every combo.
        /// </summary>
        private System.Windows.Forms.ToolTip cbProductToolTip = new ToolTip();
        private System.Windows.Forms.ToolTip cbUserToolTip = new ToolTip();
        private System.Windows.Forms.ToolTip cbOrderToolTip = new ToolTip();
        private System.Windows.Forms.ToolTip cbQuotationToolTip = new ToolTip();
        private System.Windows.Forms.ToolTip cbOrderProgressStatesToolTip = new ToolTip();

		/// <summary>
		/// Container for designer-created components, released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private DordeVel.UI.CommonControls.OxButton cancelButton;
        private OxLabel oxLabel1;
        private OxLabel oxLabel2;
        private System.Windows.Forms.Button button1;
        private OxCheckBox oxCheckBox1;
        private System.Windows.Forms.Label label1;
        private OxCheckBox oxCheckBox2;
        private OxCheckBox oxCheckBox3;
        private System.Windows.Forms.FolderBrowserDialog sageUKBrowserDialog;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox orderGroupBox;
        private System.Windows.Forms.GroupBox userGroupBox;
        private System.Windows.Forms.GroupBox productGroupBox;
        private DordeVel.UI.CommonControls.OxTabControl generalTabPage;
        private System.Windows.Forms.TabPage schedulerSettingsTabPage;
        private SyncScheduleTaskComponent syncScheduleTaskComponent;
        private TabPage OpenScriptTabPage;
        private SplitContainer splitContainer3;
        private Label label5;
        private GroupBox groupBox4;
        /// <summary>
        /// Each target has a combo box and an activation check box. The combo is a drop-down list
        /// with DisplayMember ScriptFullName and ValueMember InternalName. refreshOpenScriptTabPage
        /// selects a script through SelectedValue by InternalName, and butOK_Click and
        /// SelectionScriptChanged read the pair back.
        /// </summary>
        private ComboBox cbProduct;
        private CheckBox checkBoxProduct;
        private GroupBox groupBox5;
        private ComboBox cbUser;
        private CheckBox checkBoxUser;
        private GroupBox groupBox6;
        private ComboBox cbOrder;
        private CheckBox checkBoxOrder;
        /// <summary>
        /// Grid of every installed script; column SelectScript (index 0) holds the delete tick, and
        /// the other columns bind to Target, TargetFullName and ScriptDescriptionFullName of each
        /// Script.
        /// </summary>
        private DataGridView dataGridCommands;
        private SplitContainer splitContainer4;
        private DordeVel.UI.CommonControls.OxButton bt_newScript;
        private DordeVel.UI.CommonControls.OxButton bt_delete;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barManager1;
        /// <summary>
        /// Drop-down item under butOK, enabled only while the scheduler tab is shown; clicking it
        /// runs butOK_Click with the item's own sender.
        /// </summary>
        private BarButtonItem saveExecuteButtonItem;
        private PopupMenu popupMenu1;
        private DevExpress.XtraEditors.DropDownButton butOK;
        /// <summary>
        /// Scheduler settings control; the designer leaves its Provider null and AccountsID 0, and
        /// the constructor replaces both and adds the task check, history form factory and update
        /// handler.
        /// </summary>
        private Ox.WinApplicationServices.Scheduling.UC.UCSchedulerSettings ucSchedulerSettings1;
        private GroupBox orderProgressStatesGroupBox;
        private ComboBox cbOrderProgressStates;
        private CheckBox checkBoxOrderProgressStates;
        private GroupBox groupBoxQuotation;
        private ComboBox cbQuotation;
        private CheckBox checkBoxQuotation;
        /// <summary>
        /// Tick column read by bt_delete_Click through EditedFormattedValue and cleared on every
        /// grid refresh.
        /// </summary>
        private DataGridViewCheckBoxColumn SelectScript;
        private DataGridViewTextBoxColumn Target;
        private DataGridViewTextBoxColumn TargetFullName;
        private DataGridViewTextBoxColumn ScriptName;

        public GeneralSettingsForm()
        {
            // InitializeComponent must run first: it creates every control the following lines
            // wire up, and it sets ucSchedulerSettings1.Provider to null and AccountsID to 0,
            // which the assignments below replace.
            InitializeComponent();
            // Each target's combo and check box share two handlers, and both paths end in
            // SelectionScriptChanged, which re-flags the chosen script and re-sorts the grid. The
            // handlers are attached before Load, so they also fire while refreshOpenScriptTabPage
            // fills the controls.
            this.cbProduct.SelectedValueChanged += new System.EventHandler(SelectionScriptChanged);
            this.checkBoxProduct.CheckedChanged += new System.EventHandler(CheckBoxSelectionChanged);

            this.cbUser.SelectedValueChanged += new System.EventHandler(SelectionScriptChanged);
            this.checkBoxUser.CheckedChanged += new System.EventHandler(CheckBoxSelectionChanged);

            this.cbOrder.SelectedValueChanged += new System.EventHandler(SelectionScriptChanged);
            this.checkBoxOrder.CheckedChanged += new System.EventHandler(CheckBoxSelectionChanged);

            this.cbQuotation.SelectedValueChanged += new System.EventHandler(SelectionScriptChanged);
            this.checkBoxQuotation.CheckedChanged += new System.EventHandler(CheckBoxSelectionChanged);

            this.cbOrderProgressStates.SelectedValueChanged += new EventHandler(SelectionScriptChanged);
            this.checkBoxOrderProgressStates.CheckedChanged += new EventHandler(CheckBoxSelectionChanged);

            // The provider supplies AllTasks, which butOK_Click and bt_delete_Click scan for an
            // active task that blocks a change.
            this.ucSchedulerSettings1.Provider = new Ox.OpenScript.Scheduling.AccountSettingScheduleOpenScriptTaskProvider();
            // CheckTask is handed to the control as its task check; it switches off active tasks
            // that cannot run and returns an error listing why.
            this.ucSchedulerSettings1.CheckTaskInConnetor = CheckTask;
            // The history form factory receives an account id from the control and passes it to
            // the new history form before returning it.
            this.ucSchedulerSettings1.NewSchedulerTaskHistoryForm = id => { var f = new SchedulerTaskHistoryForm(); f.SetAccountsId(id); return f; };
            this.ucSchedulerSettings1.AfterUpdatingSetting += new EventHandler(UcSchedulerSettings1_AfterUpdatingSetting);
            this.ucSchedulerSettings1.AccountsID = InnerServicesHelper.Identity.AccountId;
            // New scripts can be installed when OpenScript is active. When it is inactive,
            // installing is allowed only if all six other script counts below are zero; any
            // non-zero count disables the button.
            this.bt_newScript.Enabled = InnerServicesHelper.OpenScriptIsActive
                                        || (!InnerServicesHelper.OpenScriptIsActive
                                            && Misc.SageOneScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && InnerServicesHelper.ScriptsFacturaPlusCount == 0
                                            && Misc.TSRevisoScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && Misc.TSAlyanteScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && Misc.TSFattureInCloudScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && Misc.TSMetodoScriptsCount(InnerServicesHelper.DataAccount.Id) == 0);

            // The order-progress-states group and both its controls are shown only while
            // OpenScript is active; the chained assignment gives all three the same value.
            this.orderProgressStatesGroupBox.Visible 
                = this.cbOrderProgressStates.Visible 
                = this.checkBoxOrderProgressStates.Visible 
                = InnerServicesHelper.OpenScriptIsActive;

            // Quotation controls follow DataApplicationHelper.QuotationIsEnabled; in design mode
            // the call is skipped and the designer's visibility stays.
            if (!this.DesignMode)
                this.groupBoxQuotation.Visible 
                    = this.cbQuotation.Visible 
                    = this.checkBoxQuotation.Visible 
                    = DataApplicationHelper.QuotationIsEnabled();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
	        // Set once any target line is replaced; the finally block then refreshes the connector
	        // menu, even when a later step returns early.
	        bool isExistScript = false;
            try
            {
                // Non-null only when the sender passed in is a BarManager, as it can be through
                // saveExecuteButtonItem_ItemClick; the OK button's own Click passes the button, so
                // the cast gives null. Every SaveSettings call below passes true in the first case
                // and false in the second.
                var barManagerSender = sender as BarManager;

                // With no installed scripts or no settings loaded, a fresh ScriptsSettings for the
                // current account replaces whatever ScriptHelper holds, so the code below always
                // has an object to edit.
                if (ScriptHelper.InstalledScripts.Count == 0 || ScriptHelper.OpenScriptSetting == null)
                    ScriptHelper.OpenScriptSetting = new ScriptsSettings(InnerServicesHelper.Identity.AccountId);

                this._settings = ScriptHelper.OpenScriptSetting;

                // Scheduler values are validated before anything else; an invalid value shows its
                // details and returns before any script setting or scheduler save is touched.
                var checkValueResult = this.ucSchedulerSettings1.CheckValue();
                if (checkValueResult.IsError)
                {
                    MessageBox.Show(this, checkValueResult.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (this._settings != null)
                {
                    // Users target. The cast relies on the combo being bound to Script items, as
                    // refreshOpenScriptTabPage binds it; null means the combo has no selection,
                    // and the target is skipped.
                    var userSelected = (Script)this.cbUser.SelectedItem;

                    if (userSelected != null)
                    {
                        // The candidate line pairs the chosen script with the check box state and
                        // is compared with the stored line for the target; when nothing differs,
                        // this target causes no save and no change.
                        var _settingsUser = new ScriptSettings(userSelected, this.checkBoxUser.Checked);
                        var _settingsUserSource = ScriptHelper.GetScriptSettingLine(ScriptTarget.Users);

                        if (_settingsUser != null && ScriptHelper.SettingIsDifferent(_settingsUserSource, _settingsUser))
                        {
                            // Scheduler settings are saved before the task lookup so AllTasks
                            // reflects the scheduler tab; a failed save returns at once, before
                            // ScriptHelper.OpenScriptSetting is reassigned and before the form
                            // closes.
                            if (barManagerSender != null)
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(true))
                                    return;
                            }
                            else
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(false))
                                    return;
                            }

                            var tasks = new List<IOxScheduleTask>(this.ucSchedulerSettings1.Provider.AllTasks);
                            // The change is refused when the users import task is active and the
                            // stored users line is active too, and the message names the task.
                            // Example: task active and stored line active → message, line kept;
                            // task active but stored line inactive → line replaced.
                            var lstTaskActive = tasks.Find(taskArg => taskArg.Name == ImportUserTaskClient && taskArg.Setting.Active && _settingsUserSource.Active);
                            if (lstTaskActive != null)
                            {
                                MessageBox.Show(string.Format(SR.ScriptTaskActivated, lstTaskActive.Libelle), lstTaskActive.Libelle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // The stored line is removed and the new one appended in its
                                // place.
                                this._settings.TargetSettings.Remove(_settingsUserSource);
                                this._settings.TargetSettings.Add(_settingsUser);

                                isExistScript = true;
                            }
                        }
                    }

                    // Products target, handled like users but blocked by the product import task.
                    var productSelected = (Script)this.cbProduct.SelectedItem;
                    if (productSelected != null)
                    {
                        var _settingsProduct = new ScriptSettings(productSelected, this.checkBoxProduct.Checked);
                        var _settingsProductSource = ScriptHelper.GetScriptSettingLine(ScriptTarget.Products);

                        if (_settingsProduct != null && ScriptHelper.SettingIsDifferent(_settingsProductSource, _settingsProduct))
                        {
                            if (barManagerSender != null)
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(true))
                                    return;
                            }
                            else
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(false))
                                    return;
                            }

                            var tasks = new List<IOxScheduleTask>(this.ucSchedulerSettings1.Provider.AllTasks);
                            var lstTaskActive = tasks.Find(taskArg => taskArg.Name == ImportProductTaskClient && taskArg.Setting.Active && _settingsProductSource.Active);
                            if (lstTaskActive != null)
                            {
                                MessageBox.Show(string.Format(SR.ScriptTaskActivated, lstTaskActive.Libelle), lstTaskActive.Libelle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                this._settings.TargetSettings.Remove(_settingsProductSource);
                                this._settings.TargetSettings.Add(_settingsProduct);

                                isExistScript = true;
                            }
                        }
                    }

                    // Orders target, handled like users but blocked by the order export task.
                    var OrderSelected = (Script)this.cbOrder.SelectedItem;
                    if (OrderSelected != null)
                    {
                        var _settingsOrder = new ScriptSettings(OrderSelected, this.checkBoxOrder.Checked);
                        var _settingsOrderSource = ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders);

                        if (_settingsOrder != null && ScriptHelper.SettingIsDifferent(_settingsOrderSource, _settingsOrder))
                        {
                            if (barManagerSender != null)
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(true))
                                    return;
                            }
                            else
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(false))
                                    return;
                            }

                            var tasks = new List<IOxScheduleTask>(this.ucSchedulerSettings1.Provider.AllTasks);
                            var lstTaskActive = tasks.Find(taskArg => taskArg.Name == ExportOrdersTaskClient && taskArg.Setting.Active && _settingsOrderSource.Active);
                            if (lstTaskActive != null)
                            {
                                MessageBox.Show(string.Format(SR.ScriptTaskActivated, lstTaskActive.Libelle), lstTaskActive.Libelle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                this._settings.TargetSettings.Remove(_settingsOrderSource);
                                this._settings.TargetSettings.Add(_settingsOrder);

                                isExistScript = true;
                            }
                        }
                    }

	                // The quotations target is considered only when quotations are enabled,
	                // matching refreshOpenScriptTabPage, which binds that combo only in that case.
	                if (DataApplicationHelper.QuotationIsEnabled())
	                {
		                var quotationSelected = (Script) this.cbQuotation.SelectedItem;
		                if (quotationSelected != null)
		                {
			                var _settingsQuotation = new ScriptSettings(quotationSelected, this.checkBoxQuotation.Checked);
			                var _settingsQuotationSource = ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations);

			                if (_settingsQuotation != null && ScriptHelper.SettingIsDifferent(_settingsQuotationSource, _settingsQuotation))
			                {
				                if (barManagerSender != null)
				                {
					                if (!this.ucSchedulerSettings1.SaveSettings(true))
						                return;
				                }
				                else
				                {
					                if (!this.ucSchedulerSettings1.SaveSettings(false))
						                return;
				                }

				                var tasks = new List<IOxScheduleTask>(this.ucSchedulerSettings1.Provider.AllTasks);
				                var lstTaskActive = tasks.Find(taskArg => taskArg.Name == ExportQuotationsTaskClient && taskArg.Setting.Active && _settingsQuotationSource.Active);
				                if (lstTaskActive != null)
				                {
					                MessageBox.Show(string.Format(SR.ScriptTaskActivated, lstTaskActive.Libelle), lstTaskActive.Libelle,
						                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				                }
				                else
				                {
					                this._settings.TargetSettings.Remove(_settingsQuotationSource);
					                this._settings.TargetSettings.Add(_settingsQuotation);

					                isExistScript = true;
				                }
			                }
		                }
	                }

                    // Order progress states target, blocked by the progress-state update task; it
                    // has no feature test here, so only an empty selection skips it.
                    var orderProgressStatesSelected = (Script)this.cbOrderProgressStates.SelectedItem;
                    if (orderProgressStatesSelected != null)
                    {
                        var _settingsOrderProgressStates = new ScriptSettings(orderProgressStatesSelected, this.checkBoxOrderProgressStates.Checked);
                        var _settingsOrderProgressStatesSource = ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates);

                        if (_settingsOrderProgressStates != null && ScriptHelper.SettingIsDifferent(_settingsOrderProgressStatesSource, _settingsOrderProgressStates))
                        {
                            if (barManagerSender != null)
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(true))
                                    return;
                            }
                            else
                            {
                                if (!this.ucSchedulerSettings1.SaveSettings(false))
                                    return;
                            }

                            List<IOxScheduleTask> tasks = new List<IOxScheduleTask>(this.ucSchedulerSettings1.Provider.AllTasks);
                            IOxScheduleTask lstTaskActive = tasks.Find(taskArg => taskArg.Name == UpdateOrderProgressStateTaskClient && taskArg.Setting.Active && _settingsOrderProgressStatesSource.Active);
                            if (lstTaskActive != null)
                            {
                                MessageBox.Show(string.Format(SR.ScriptTaskActivated, lstTaskActive.Libelle), lstTaskActive.Libelle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                this._settings.TargetSettings.Remove(_settingsOrderProgressStatesSource);
                                this._settings.TargetSettings.Add(_settingsOrderProgressStates);

                                isExistScript = true;
                            }
                        }
                    }
                }

                // The edited settings are published back and the current identity is passed to
                // SetIdentityChanged, even when no target changed.
                ScriptHelper.OpenScriptSetting = _settings;
                InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);

                // Scheduler settings are saved once more whether or not any target changed, so
                // edits made only on the scheduler tab are kept; a failed save keeps the form
                // open.
                if (barManagerSender != null)
                {
                    if (!this.ucSchedulerSettings1.SaveSettings(true))
                        return;
                }
                else
                {
                    if (!this.ucSchedulerSettings1.SaveSettings(false))
                        return;
                }

                // With OpenScript inactive and only the scheduled Excel directory installed, every
                // target line is forced active and republished, whatever the check boxes said.
                if (!InnerServicesHelper.OpenScriptIsActive && Misc.OnlyExcelScheduledDirInstalled(InnerServicesHelper.DataAccount.Id))
                {
                    this._settings.TargetSettings.ForEach(args => { args.Active = true; });
                    ScriptHelper.OpenScriptSetting = this._settings;
                }

                // Reached only when every save succeeded; each early return above leaves the form
                // open.
                this.Close();
            }
            finally
            {
                // Runs on every exit, including the early returns above.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Connector menus are refreshed only when a target line was actually replaced.
                if (isExistScript)
                {
                    ViewEventsServiceHelper.RefreshConnectorByOpenScriptMenu();
                }
            }
        }

		private void oxCancelButton_Click(object sender, System.EventArgs e)
		{
			// Closes without saving target choices; script deletions and installs done from this
			// form have already taken effect and remain.
			this.Close();
		}
        
		private void bt_delete_Click(object sender, EventArgs e)
		{
			// Set when at least one script directory was deleted, so the tab and grid are rebuilt
			// after the loop, also when an exception ends it early.
			bool isExistScript = false;
			try
			{
				// The grid is bound to a List built from InstalledScripts' values, not to the
				// dictionary, so removing entries from InstalledScripts inside this loop leaves
				// the rows being iterated unchanged.
				foreach (DataGridViewRow rw in dataGridCommands.Rows)
				{
					// EditedFormattedValue includes a tick the user has not yet committed, which
					// the cell's Value would not show yet.
					DataGridViewCheckBoxCell clw = (DataGridViewCheckBoxCell)rw.Cells["SelectScript"];
					if (clw != null && (bool) clw.EditedFormattedValue)
					{
						var scriptSelect = rw.DataBoundItem as Script;
					    // A row is deleted only when its script's directory exists and the row
					    // holds the same Script instance that InstalledScripts has under that
					    // InternalName. The user must also answer Yes, and that question is asked
					    // last, so rows failing the other tests are skipped silently.
					    if (scriptSelect != null && Directory.Exists(scriptSelect.WorkingDirectory) &&
                            scriptSelect == ScriptHelper.InstalledScripts[scriptSelect.InternalName] &&
					        MessageBox.Show(string.Format(SR.DeleteScriptQuestion, scriptSelect.InternalName),
					            SR.ScriptDeleted, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					    {
					        // A script whose target has a stored setting line may be referenced by
					        // a scheduled task; without a line the else branch deletes it
					        // directly.
					        if (ScriptHelper.GetScriptSettingLine(scriptSelect.Target) != null)
					        {
					            bool isTaskActive = false;
					            // Only an active line needs the task scan. The scheduler settings
					            // are saved first so AllTasks matches the scheduler tab. A failed
					            // save ends the handler without deleting this or any later row,
					            // and without the refresh below.
					            if (ScriptHelper.GetScriptSettingLine(scriptSelect.Target).Active)
					            {
					                if (!this.ucSchedulerSettings1.SaveSettings(false))
					                    return;

					                // Deletion is blocked when the task for the script's target is
					                // active and the stored line names this very script; a line
					                // naming another script of the same target does not block it.
					                foreach (var task in this.ucSchedulerSettings1.Provider.AllTasks)
					                {
					                    switch (scriptSelect.Target)
					                    {
					                        case ScriptTarget.Users:
					                            if (task.Name == ImportUserTaskClient && task.Setting.Active &&
					                                ScriptHelper.GetScriptSettingLine(scriptSelect.Target).InternalName == scriptSelect.InternalName)
					                            {
					                                MessageBox.Show(string.Format(SR.UnactivceTaskScheduler, scriptSelect.InternalName,
					                                    task.Libelle), SR.ScriptDeleted, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					                                isTaskActive = true;
					                            }
					                            break;
					                        case ScriptTarget.Products:
					                            if (task.Name == ImportProductTaskClient && task.Setting.Active &&
					                                ScriptHelper.GetScriptSettingLine(scriptSelect.Target).InternalName == scriptSelect.InternalName)
					                            {
					                                MessageBox.Show(string.Format(SR.UnactivceTaskScheduler, scriptSelect.InternalName,
					                                    task.Libelle), SR.ScriptDeleted, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					                                isTaskActive = true;
					                            }
					                            break;
					                        case ScriptTarget.Orders:
					                            if (task.Name == ExportOrdersTaskClient && task.Setting.Active &&
                                                     ScriptHelper.GetScriptSettingLine(scriptSelect.Target).InternalName == scriptSelect.InternalName)
					                            {
					                                MessageBox.Show(string.Format(SR.UnactivceTaskScheduler, scriptSelect.InternalName,
					                                    task.Libelle), SR.ScriptDeleted, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					                                isTaskActive = true;
					                            }
					                            break;
					                        case ScriptTarget.Quotations:
					                            if (task.Name == ExportQuotationsTaskClient && task.Setting.Active &&
					                                ScriptHelper.GetScriptSettingLine(scriptSelect.Target).InternalName == scriptSelect.InternalName)
					                            {
					                                MessageBox.Show(string.Format(SR.UnactivceTaskScheduler, scriptSelect.InternalName,
					                                    task.Libelle), SR.ScriptDeleted, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					                                isTaskActive = true;
					                            }
					                            break;
					                        case ScriptTarget.OrderProgressStates:
                                                if (task.Name == UpdateOrderProgressStateTaskClient && task.Setting.Active &&
                                                   ScriptHelper.GetScriptSettingLine(scriptSelect.Target).InternalName == scriptSelect.InternalName)
                                                {
                                                    MessageBox.Show(string.Format(SR.UnactivceTaskScheduler, scriptSelect.InternalName,
                                                        task.Libelle), SR.ScriptDeleted, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    isTaskActive = true;
                                                }
					                            break;
					                        // Targets with no scheduled task never block deletion.
					                        default:
					                            isTaskActive = false;
					                            break;
					                    }
					                }
					            }

					            // The directory is removed recursively and the script dropped from
					            // InstalledScripts. The stored line is removed and the settings
					            // saved only when that line names this script, so deleting an
					            // unused script keeps the target's current choice.
					            if (!isTaskActive)
					            {
					                Directory.Delete(scriptSelect.WorkingDirectory, true);
					                ScriptHelper.InstalledScripts.Remove(scriptSelect.InternalName);
					                isExistScript = true;
					                if (ScriptHelper.GetScriptSettingLine(scriptSelect.Target) != null &&
					                    ScriptHelper.GetScriptSettingLine(scriptSelect.Target).InternalName == scriptSelect.InternalName)
					                {
					                    ScriptHelper.OpenScriptSetting.TargetSettings.Remove(ScriptHelper.GetScriptSettingLine(scriptSelect.Target));
					                    ScriptHelper.OpenScriptSetting.Save();
					                }
					            }
					        }
					        else
					        {
					            // With no stored line there is nothing to clean up in the
					            // settings, so only the directory and the InstalledScripts entry
					            // are removed.
					            Directory.Delete(scriptSelect.WorkingDirectory, true);
					            ScriptHelper.InstalledScripts.Remove(scriptSelect.InternalName);
					            isExistScript = true;
					        }
					    }
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, such as a directory that cannot be deleted, stops the loop and is
				// reported; deletions already made for earlier rows stand.
				MessageBox.Show(ex.Message, SR.ErrorScriptDelete, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			if(isExistScript)
			{
				// Combos and grid are rebuilt from the updated InstalledScripts, then the grid is
				// re-sorted and coloured.
				refreshOpenScriptTabPage();
				refreshDataGridScripts();

                // Same forced activation as in butOK_Click, but saved at once because this path
                // does not go through OK.
                if (!InnerServicesHelper.OpenScriptIsActive && Misc.OnlyExcelScheduledDirInstalled(InnerServicesHelper.DataAccount.Id))
                {
                    ScriptHelper.OpenScriptSetting.TargetSettings.ForEach(args => { args.Active = true; });
                    ScriptHelper.OpenScriptSetting.Save();
                }

            }
		}

        private void bt_newScript_Click(object sender, EventArgs e)
		{
			// InstallForm receives the installed-script collection and the account's script
			// settings directory. The dialog is modal and disposed on return, and its finish event
			// drives the refresh.
			using (InstallForm installForm = new InstallForm(ScriptHelper.InstalledScripts, Misc.OpenScriptSettingsDirectory(InnerServicesHelper.DataAccount.Id)))
			{
				installForm.InstallFinishEvent += new InstallForm.InstallFinish(installForm_InstallFinishEvent);
				installForm.ShowDialog();
			}
		}

        private void installForm_InstallFinishEvent(bool installSucceed)
		{
			// Only a successful install rebuilds the tab; a failed one leaves it unchanged.
			if(installSucceed)
			{
				refreshOpenScriptTabPage();
				refreshDataGridScripts();
			}
		}

		private void refreshOpenScriptTabPage()
		{
			// The empty catch swallows every failure, so an error part-way leaves the controls
			// partly filled and shows no message.
			try
			{
                _settings = ScriptHelper.OpenScriptSetting;

                var dict = ScriptHelper.InstalledScripts;
				// When quotations are disabled, the first installed script whose key contains
				// "Quotations" is removed from the InstalledScripts dictionary, so the grid does
				// not list it; only one such key is removed per call.
				if (!DataApplicationHelper.QuotationIsEnabled() && dict != null && dict.Count > 0)
				{
					string s = new List<string>(dict.Keys).Find(delegate(string s1) { return s1.Contains("Quotations"); });
					if(!String.IsNullOrEmpty(s) && dict.ContainsKey(s))
						dict.Remove(s);
				}
                
				// Scripts are split into one list per target. A target's combo and check box are
				// made visible as soon as it has a script, but they are not hidden here when it
				// has none.
				List<Script> userScripts = new List<Script>();
				List<Script> productScripts = new List<Script>();
                List<Script> orderScripts = new List<Script>();
                List<Script> quotationScripts = new List<Script>();

                List<Script> orderProgressStatesScripts = new List<Script>();

				foreach (Script script in dict.Values)
				{
					switch(script.Target)
					{
						case ScriptTarget.Products :
							productScripts.Add(script);
							cbProduct.Visible = checkBoxProduct.Visible = true;
							break;

						case ScriptTarget.Users :
							userScripts.Add(script);
							cbUser.Visible = checkBoxUser.Visible = true;
							break;

						case ScriptTarget.Orders :
                            orderScripts.Add(script);
						    cbOrder.Visible = checkBoxOrder.Visible = true;
							break;
                        case ScriptTarget.Quotations:
			                // Quotation scripts are collected only when quotations are enabled;
			                // otherwise they appear in no combo.
			                if (DataApplicationHelper.QuotationIsEnabled())
			                {
				                quotationScripts.Add(script);
				                cbQuotation.Visible = checkBoxQuotation.Visible = true;
			                }
							break;

						case ScriptTarget.OrderProgressStates:
						    orderProgressStatesScripts.Add(script);
						    cbOrderProgressStates.Visible = checkBoxOrderProgressStates.Visible = true;
						    break;
					}
				}

				// Assigning DataSource can raise SelectedValueChanged, and the constructor's
				// handlers are already attached, so SelectionScriptChanged may run during this
				// binding.
				this.cbProduct.DataSource = productScripts;
				this.cbUser.DataSource = userScripts;
                this.cbOrder.DataSource = orderScripts;
	            if (DataApplicationHelper.QuotationIsEnabled())
	            {
		            this.cbQuotation.DataSource = quotationScripts;
	            }
                this.cbOrderProgressStates.DataSource = orderProgressStatesScripts;

                // Columns come from the designer; turning off AutoGenerateColumns stops binding
                // from adding one column per Script property.
                this.dataGridCommands.AutoGenerateColumns = false;
				this.dataGridCommands.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

				// The grid gets its own List built from the dictionary's values, which
				// refreshDataGridScripts sorts in place.
				this.dataGridCommands.DataSource =  new List<Script>(dict.Values);

                // Product controls are restored from the stored line: the box is ticked when the
                // line is active, and SelectedValue picks the script whose InternalName the line
                // names. With no line the box is cleared and an empty value is sought. Example:
                // line with InternalName "A" and Active false → box clear, script A selected,
                // A.ScriptSelected false.
                this.checkBoxProduct.Checked = ScriptHelper.GetScriptSettingLine(ScriptTarget.Products) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.Products).Active : false;
                this.cbProduct.SelectedValue = (ScriptHelper.GetScriptSettingLine(ScriptTarget.Products)) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.Products).InternalName : string.Empty;
                if (this.cbProduct.SelectedItem != null)
                {
                    ((Script)this.cbProduct.SelectedItem).ScriptSelected = ScriptHelper.GetScriptSettingLine(ScriptTarget.Products) != null && ScriptHelper.GetScriptSettingLine(ScriptTarget.Products).Active;
                }
                else if(this.cbProduct.SelectedItem == null &&  productScripts.Count > 0)
                {
                    // When no script is selected and the list is not empty, the first product
                    // script is shown, and its ScriptSelected flag is left as it was.
                    this.cbProduct.SelectedItem = productScripts[0];
                }

                // The tooltip describes whichever script ended up selected; with no product
                // scripts no tooltip is set.
                var productScript = (Script)this.cbProduct.SelectedItem;
                if (productScript != null)
                {
                    setToolTipProperties(this.cbProductToolTip, this.cbProduct, productScript.Name, productScript.Version, productScript.ScriptDescriptionFullName2);
                }

                // Users repeat the product steps with their own controls and setting line.
                this.checkBoxUser.Checked = ScriptHelper.GetScriptSettingLine(ScriptTarget.Users) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.Users).Active : false;
                this.cbUser.SelectedValue = (ScriptHelper.GetScriptSettingLine(ScriptTarget.Users)) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.Users).InternalName : string.Empty;
                if (this.cbUser.SelectedItem != null)
                {
                    ((Script)this.cbUser.SelectedItem).ScriptSelected = ScriptHelper.GetScriptSettingLine(ScriptTarget.Users) != null && ScriptHelper.GetScriptSettingLine(ScriptTarget.Users).Active;
                }
                else if (this.cbUser.SelectedItem == null && userScripts.Count > 0)
                {
                    this.cbUser.SelectedItem = userScripts[0];
                }

                var userScript = (Script)this.cbUser.SelectedItem;
                if (userScript != null)
                {
                    setToolTipProperties(this.cbUserToolTip, this.cbUser, userScript.Name, userScript.Version, userScript.ScriptDescriptionFullName2);
                }
                
                // Orders repeat the same restore with the orders setting line.
                this.checkBoxOrder.Checked = ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders).Active : false;
                this.cbOrder.SelectedValue = (ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders)) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders).InternalName : string.Empty;
                if (this.cbOrder.SelectedItem != null)
                {
                    ((Script)this.cbOrder.SelectedItem).ScriptSelected = ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders) != null && ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders).Active;
                }
                else if (this.cbOrder.SelectedItem == null && orderScripts.Count > 0)
                {
                    this.cbOrder.SelectedItem = orderScripts[0];
                }

                var orderScript = (Script)this.cbOrder.SelectedItem;
                if (orderScript != null)
                {
                    setToolTipProperties(this.cbOrderToolTip, this.cbOrder, orderScript.Name, orderScript.Version, orderScript.ScriptDescriptionFullName2);
                }

				// Quotation controls are restored only when quotations are enabled, matching the
				// binding above.
				if (DataApplicationHelper.QuotationIsEnabled())
				{
					this.checkBoxQuotation.Checked = ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations) != null
						? ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations).Active
						: false;
					this.cbQuotation.SelectedValue = (ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations)) != null
						? ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations).InternalName
						: string.Empty;
					if (this.cbQuotation.SelectedItem != null)
					{
						((Script) this.cbQuotation.SelectedItem).ScriptSelected =
							ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations) != null &&
							ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations).Active;
					}
					else if (this.cbQuotation.SelectedItem == null && quotationScripts.Count > 0)
					{
						this.cbQuotation.SelectedItem = quotationScripts[0];
					}

					var quotationScript = (Script) this.cbQuotation.SelectedItem;
					if (quotationScript != null)
					{
						setToolTipProperties(this.cbQuotationToolTip, this.cbQuotation, quotationScript.Name,
							quotationScript.Version, quotationScript.ScriptDescriptionFullName2);
					}
				}

                // Order progress states repeat the same restore; these controls are bound whether
                // or not OpenScript is active.
                this.checkBoxOrderProgressStates.Checked = ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates).Active : false;
                this.cbOrderProgressStates.SelectedValue = (ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates)) != null ? ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates).InternalName : string.Empty;
                if (this.cbOrderProgressStates.SelectedItem != null)
                {
                    ((Script)this.cbOrderProgressStates.SelectedItem).ScriptSelected = ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates) != null && ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates).Active;
                }
                else if (this.cbOrderProgressStates.SelectedItem == null && orderProgressStatesScripts.Count > 0)
                {
                    this.cbOrderProgressStates.SelectedItem = orderProgressStatesScripts[0];
                }

                var orderProgressStatesScript = (Script)this.cbOrderProgressStates.SelectedItem;
                if (orderProgressStatesScript != null)
                {
                    setToolTipProperties(this.cbOrderProgressStatesToolTip, this.cbOrderProgressStates, orderProgressStatesScript.Name, orderProgressStatesScript.Version, orderProgressStatesScript.ScriptDescriptionFullName2);
                }
            }
			catch
			{ }
		}

        public void CheckBoxSelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A toggled check box is forwarded as a selection change of its own target's
                // combo, so the flags and grid order follow the box. A sender that is not a
                // CheckBox fails the cast, and the exception is swallowed.
                if ((CheckBox)sender == this.checkBoxProduct)
                {
                    SelectionScriptChanged(this.cbProduct, e);
                }
                else if ((CheckBox)sender == this.checkBoxUser)
                {
                    SelectionScriptChanged(this.cbUser, e);
                }
                else if ((CheckBox)sender == this.checkBoxOrder)
                {
                    SelectionScriptChanged(this.cbOrder, e);
                }
                else if ((CheckBox)sender == this.checkBoxQuotation)
                {
                    SelectionScriptChanged(this.cbQuotation, e);
                }
                else if ((CheckBox)sender == this.checkBoxOrderProgressStates)
                {
                    SelectionScriptChanged(this.cbOrderProgressStates, e);
                }
            }
            catch
            { }
        }

        public void SelectionScriptChanged(object sender, System.EventArgs e)
        {
            ComboBox oxComboBox = null;
            CheckBox oxCheckBox = null;
            try
            {
                // The target comes from the selected Script itself, not from which combo raised
                // the event, and it decides which combo, check box and tooltip are updated. A
                // combo with nothing selected changes nothing.
                var scriptSelected = ((ComboBox)sender).SelectedItem as Script;
                if (scriptSelected != null)
                {
                    switch (scriptSelected.Target)
                    {
                        case ScriptTarget.Products:
                            oxComboBox = this.cbProduct;
                            oxCheckBox = this.checkBoxProduct;
                            setToolTipProperties(this.cbProductToolTip, this.cbProduct, scriptSelected.Name, scriptSelected.Version, scriptSelected.ScriptDescriptionFullName2);
                            break;

                        case ScriptTarget.Users:
                            oxComboBox = this.cbUser;
                            oxCheckBox = this.checkBoxUser;
                            setToolTipProperties(this.cbUserToolTip, this.cbUser, scriptSelected.Name, scriptSelected.Version, scriptSelected.ScriptDescriptionFullName2);
                            break;

                        case ScriptTarget.Orders:
                            oxComboBox = this.cbOrder;
                            oxCheckBox = this.checkBoxOrder;
                            setToolTipProperties(this.cbOrderToolTip, this.cbOrder, scriptSelected.Name, scriptSelected.Version, scriptSelected.ScriptDescriptionFullName2);
                            break;

                        case ScriptTarget.Quotations:
                            oxComboBox = this.cbQuotation;
                            oxCheckBox = this.checkBoxQuotation;
                            setToolTipProperties(this.cbQuotationToolTip, this.cbQuotation, scriptSelected.Name, scriptSelected.Version, scriptSelected.ScriptDescriptionFullName2);
                            break;

                        case ScriptTarget.OrderProgressStates:
                            oxComboBox = this.cbOrderProgressStates;
                            oxCheckBox = this.checkBoxOrderProgressStates;
                            setToolTipProperties(this.cbOrderProgressStatesToolTip, this.cbOrderProgressStates, scriptSelected.Name, scriptSelected.Version, scriptSelected.ScriptDescriptionFullName2);
                            break;
                    }

                    // Within that combo's list, the selected script gets ScriptSelected true only
                    // when the box is ticked, and every other script gets false. Example: products
                    // A, B, C with B chosen and the box ticked → B true, A and C false; untick →
                    // all three false.
                    if (oxComboBox != null)
                    {
                        var dtSource = oxComboBox.DataSource as List<Script>;
                        if (dtSource != null)
                        {
                            foreach (var script in dtSource)
                            {
                                if (script == scriptSelected && oxCheckBox.Checked)
                                    script.ScriptSelected = true;
                                else
                                    script.ScriptSelected = false;
                            }

                            // The combo lists and the grid list hold the same Script objects,
                            // taken from the same dictionary values, so the flags just set drive
                            // the grid's sort and colouring.
                            this.refreshDataGridScripts();
                        }
                    }
                }
            }
            catch
            { }
        }

        private void refreshDataGridScripts()
        {
            try
            {
                // Nothing is done for an empty grid.
                if (dataGridCommands.Rows.Count > 0)
                {
                    var dtSource = dataGridCommands.DataSource as List<Script>;
                    if (dtSource != null)
                    {
                        // Scripts with ScriptSelected true sort first, then ascending by the
                        // Target enum's name, then by ScriptFullName. Example: Users/B selected,
                        // Products/C and Orders/A not → Users/B, Orders/A, Products/C.
                        dtSource.Sort(
                            delegate(Script sc1, Script sc2)
                            {
                                if (sc1.ScriptSelected.CompareTo(sc2.ScriptSelected) == 1)
                                    return -1;
                                else if (sc1.ScriptSelected.CompareTo(sc2.ScriptSelected) == -1)
                                    return 1;
                                else if (sc1.ScriptSelected.CompareTo(sc2.ScriptSelected) == 0)
                                {
                                    if (sc1.Target.ToString().CompareTo(sc2.Target.ToString()) == 1)
                                        return 1;
                                }
                                if (sc1.ScriptSelected.CompareTo(sc2.ScriptSelected) == 0)
                                {
                                    if (sc1.Target.ToString().CompareTo(sc2.Target.ToString()) == -1)
                                        return -1;
                                }
                                if (sc1.ScriptSelected.CompareTo(sc2.ScriptSelected) == 0)
                                {
                                    if (sc1.Target.ToString().CompareTo(sc2.Target.ToString()) == 0 && sc1.ScriptFullName.CompareTo(sc2.ScriptFullName) == -1)
                                        return -1;
                                }
                                if (sc1.ScriptSelected.CompareTo(sc2.ScriptSelected) == 0)
                                {
                                    if (sc1.Target.ToString().CompareTo(sc2.Target.ToString()) == 0 && sc1.ScriptFullName.CompareTo(sc2.ScriptFullName) == 1)
                                        return 1;
                                }
                                // Equal keys compare as 0; List.Sort is not stable, so such
                                // scripts may change places between refreshes.
                                return 0;
                            });

                        // After sorting, the selected scripts fill the first rows, which are
                        // painted blue and selected; this relies on row i showing dtSource[i]. The
                        // remaining rows get the normal text colour and are unselected.
                        var countScriptSelected = dtSource.FindAll(script => script.ScriptSelected).Count;
                        if (countScriptSelected > 0)
                        {
                            for (int cpt = 0; cpt < countScriptSelected; cpt++)
                            {
                                this.dataGridCommands.Rows[cpt].DefaultCellStyle.ForeColor = Color.Blue;
                                this.dataGridCommands.Rows[cpt].DefaultCellStyle.SelectionForeColor = Color.Blue;
                                this.dataGridCommands.Rows[cpt].Selected = true;
                            }
                        }

                        for (int cpt = countScriptSelected; cpt < dtSource.Count; cpt++)
                        {
                            this.dataGridCommands.Rows[cpt].DefaultCellStyle.ForeColor = SystemColors.WindowText;
                            this.dataGridCommands.Rows[cpt].DefaultCellStyle.SelectionForeColor = SystemColors.WindowText;
                            this.dataGridCommands.Rows[cpt].Selected = false;
                        }

                        // Every delete tick is cleared, so a re-sort never leaves a tick on a row
                        // that now shows a different script.
                        foreach (DataGridViewRow rw in dataGridCommands.Rows)
                        {
                            rw.Cells[0].Value = null;
                        }

                        this.dataGridCommands.Refresh();
                    }
                }
            }
            catch
            { }
        }

        private void setToolTipProperties(ToolTip toolTip, ComboBox comboBox, string title, string version, string fullDescription)
        {
            // The full description becomes the tooltip text. The title is the name, plus " v" and
            // the version when a version is present. Example: name "Import", version "2.1" →
            // "Import v2.1"; empty version → "Import".
            toolTip.SetToolTip(comboBox, fullDescription);
            toolTip.ToolTipTitle = title + (STRUtils.IsNullOrEmpty(version) ? string.Empty : " v" + version);
            toolTip.UseFading = true;
            toolTip.UseAnimation = true;
            toolTip.IsBalloon = true;
            toolTip.ShowAlways = true;
        }

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose call, not from a finalizer; the
			// base form then releases its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeneralSettingsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBoxQuotation = new System.Windows.Forms.GroupBox();
            this.cbQuotation = new System.Windows.Forms.ComboBox();
            this.checkBoxQuotation = new System.Windows.Forms.CheckBox();
            this.orderProgressStatesGroupBox = new System.Windows.Forms.GroupBox();
            this.cbOrderProgressStates = new System.Windows.Forms.ComboBox();
            this.checkBoxOrderProgressStates = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.checkBoxProduct = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbUser = new System.Windows.Forms.ComboBox();
            this.checkBoxUser = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.checkBoxOrder = new System.Windows.Forms.CheckBox();
            this.dataGridCommands = new System.Windows.Forms.DataGridView();
            this.SelectScript = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Target = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScriptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bt_newScript = new DordeVel.UI.CommonControls.OxButton();
            this.bt_delete = new DordeVel.UI.CommonControls.OxButton();
            this.cancelButton = new DordeVel.UI.CommonControls.OxButton();
            this.oxLabel1 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel2 = new DordeVel.UI.CommonControls.OxLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.oxCheckBox1 = new DordeVel.UI.CommonControls.OxCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.oxCheckBox2 = new DordeVel.UI.CommonControls.OxCheckBox();
            this.oxCheckBox3 = new DordeVel.UI.CommonControls.OxCheckBox();
            this.sageUKBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.orderGroupBox = new System.Windows.Forms.GroupBox();
            this.userGroupBox = new System.Windows.Forms.GroupBox();
            this.productGroupBox = new System.Windows.Forms.GroupBox();
            this.generalTabPage = new DordeVel.UI.CommonControls.OxTabControl();
            this.OpenScriptTabPage = new System.Windows.Forms.TabPage();
            this.schedulerSettingsTabPage = new System.Windows.Forms.TabPage();
            this.ucSchedulerSettings1 = new Ox.WinApplicationServices.Scheduling.UC.UCSchedulerSettings();
            this.syncScheduleTaskComponent = new DordeVel.Scheduling.SyncScheduleTaskComponent();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.saveExecuteButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.butOK = new DevExpress.XtraEditors.DropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBoxQuotation.SuspendLayout();
            this.orderProgressStatesGroupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.OpenScriptTabPage.SuspendLayout();
            this.schedulerSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBoxQuotation);
            this.splitContainer3.Panel1.Controls.Add(this.orderProgressStatesGroupBox);
            this.splitContainer3.Panel1.Controls.Add(this.label5);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox6);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.dataGridCommands);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            // 
            // groupBoxQuotation
            // 
            this.groupBoxQuotation.Controls.Add(this.cbQuotation);
            this.groupBoxQuotation.Controls.Add(this.checkBoxQuotation);
            resources.ApplyResources(this.groupBoxQuotation, "groupBoxQuotation");
            this.groupBoxQuotation.Name = "groupBoxQuotation";
            this.groupBoxQuotation.TabStop = false;
            // 
            // cbQuotation
            // 
            this.cbQuotation.DisplayMember = "ScriptFullName";
            this.cbQuotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbQuotation, "cbQuotation");
            this.cbQuotation.FormattingEnabled = true;
            this.cbQuotation.Name = "cbQuotation";
            this.cbQuotation.ValueMember = "InternalName";
            // 
            // checkBoxQuotation
            // 
            resources.ApplyResources(this.checkBoxQuotation, "checkBoxQuotation");
            this.checkBoxQuotation.Name = "checkBoxQuotation";
            this.checkBoxQuotation.UseVisualStyleBackColor = true;
            // 
            // orderProgressStatesGroupBox
            // 
            this.orderProgressStatesGroupBox.Controls.Add(this.cbOrderProgressStates);
            this.orderProgressStatesGroupBox.Controls.Add(this.checkBoxOrderProgressStates);
            resources.ApplyResources(this.orderProgressStatesGroupBox, "orderProgressStatesGroupBox");
            this.orderProgressStatesGroupBox.Name = "orderProgressStatesGroupBox";
            this.orderProgressStatesGroupBox.TabStop = false;
            // 
            // cbOrderProgressStates
            // 
            this.cbOrderProgressStates.DisplayMember = "ScriptFullName";
            this.cbOrderProgressStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOrderProgressStates, "cbOrderProgressStates");
            this.cbOrderProgressStates.FormattingEnabled = true;
            this.cbOrderProgressStates.Name = "cbOrderProgressStates";
            this.cbOrderProgressStates.ValueMember = "InternalName";
            // 
            // checkBoxOrderProgressStates
            // 
            resources.ApplyResources(this.checkBoxOrderProgressStates, "checkBoxOrderProgressStates");
            this.checkBoxOrderProgressStates.Name = "checkBoxOrderProgressStates";
            this.checkBoxOrderProgressStates.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbProduct);
            this.groupBox4.Controls.Add(this.checkBoxProduct);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cbProduct
            // 
            this.cbProduct.DisplayMember = "ScriptFullName";
            this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbProduct, "cbProduct");
            this.cbProduct.FormattingEnabled = true;
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.ValueMember = "InternalName";
            // 
            // checkBoxProduct
            // 
            resources.ApplyResources(this.checkBoxProduct, "checkBoxProduct");
            this.checkBoxProduct.Name = "checkBoxProduct";
            this.checkBoxProduct.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cbUser);
            this.groupBox5.Controls.Add(this.checkBoxUser);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // cbUser
            // 
            this.cbUser.DisplayMember = "ScriptFullName";
            this.cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUser, "cbUser");
            this.cbUser.FormattingEnabled = true;
            this.cbUser.Name = "cbUser";
            this.cbUser.ValueMember = "InternalName";
            // 
            // checkBoxUser
            // 
            resources.ApplyResources(this.checkBoxUser, "checkBoxUser");
            this.checkBoxUser.Name = "checkBoxUser";
            this.checkBoxUser.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbOrder);
            this.groupBox6.Controls.Add(this.checkBoxOrder);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // cbOrder
            // 
            this.cbOrder.DisplayMember = "ScriptFullName";
            this.cbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOrder, "cbOrder");
            this.cbOrder.FormattingEnabled = true;
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.ValueMember = "InternalName";
            // 
            // checkBoxOrder
            // 
            resources.ApplyResources(this.checkBoxOrder, "checkBoxOrder");
            this.checkBoxOrder.Name = "checkBoxOrder";
            this.checkBoxOrder.UseVisualStyleBackColor = true;
            // 
            // dataGridCommands
            // 
            this.dataGridCommands.AllowUserToAddRows = false;
            this.dataGridCommands.AllowUserToDeleteRows = false;
            this.dataGridCommands.AllowUserToOrderColumns = true;
            this.dataGridCommands.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridCommands.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridCommands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCommands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectScript,
            this.Target,
            this.TargetFullName,
            this.ScriptName});
            this.dataGridCommands.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridCommands.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridCommands, "dataGridCommands");
            this.dataGridCommands.MultiSelect = false;
            this.dataGridCommands.Name = "dataGridCommands";
            this.dataGridCommands.RowHeadersVisible = false;
            this.dataGridCommands.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dataGridCommands.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridCommands.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            this.dataGridCommands.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridCommands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // SelectScript
            // 
            this.SelectScript.FalseValue = "false";
            this.SelectScript.FillWeight = 60F;
            resources.ApplyResources(this.SelectScript, "SelectScript");
            this.SelectScript.IndeterminateValue = "false";
            this.SelectScript.Name = "SelectScript";
            this.SelectScript.TrueValue = "true";
            // 
            // Target
            // 
            this.Target.DataPropertyName = "Target";
            this.Target.FillWeight = 60F;
            resources.ApplyResources(this.Target, "Target");
            this.Target.Name = "Target";
            // 
            // TargetFullName
            // 
            this.TargetFullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TargetFullName.DataPropertyName = "TargetFullName";
            resources.ApplyResources(this.TargetFullName, "TargetFullName");
            this.TargetFullName.Name = "TargetFullName";
            this.TargetFullName.ReadOnly = true;
            // 
            // ScriptName
            // 
            this.ScriptName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ScriptName.DataPropertyName = "ScriptDescriptionFullName";
            resources.ApplyResources(this.ScriptName, "ScriptName");
            this.ScriptName.Name = "ScriptName";
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.bt_newScript);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.bt_delete);
            // 
            // bt_newScript
            // 
            this.bt_newScript.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.bt_newScript, "bt_newScript");
            this.bt_newScript.Name = "bt_newScript";
            this.bt_newScript.UseVisualStyleBackColor = true;
            this.bt_newScript.Click += new System.EventHandler(this.bt_newScript_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.bt_delete, "bt_delete");
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.bt_delete_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.oxCancelButton_Click);
            // 
            // oxLabel1
            // 
            resources.ApplyResources(this.oxLabel1, "oxLabel1");
            this.oxLabel1.Name = "oxLabel1";
            // 
            // oxLabel2
            // 
            resources.ApplyResources(this.oxLabel2, "oxLabel2");
            this.oxLabel2.Name = "oxLabel2";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // oxCheckBox1
            // 
            resources.ApplyResources(this.oxCheckBox1, "oxCheckBox1");
            this.oxCheckBox1.Name = "oxCheckBox1";
            this.oxCheckBox1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // oxCheckBox2
            // 
            resources.ApplyResources(this.oxCheckBox2, "oxCheckBox2");
            this.oxCheckBox2.Name = "oxCheckBox2";
            this.oxCheckBox2.UseVisualStyleBackColor = true;
            // 
            // oxCheckBox3
            // 
            resources.ApplyResources(this.oxCheckBox3, "oxCheckBox3");
            this.oxCheckBox3.Name = "oxCheckBox3";
            this.oxCheckBox3.UseVisualStyleBackColor = true;
            // 
            // sageUKBrowserDialog
            // 
            this.sageUKBrowserDialog.ShowNewFolderButton = false;
            // 
            // orderGroupBox
            // 
            resources.ApplyResources(this.orderGroupBox, "orderGroupBox");
            this.orderGroupBox.Name = "orderGroupBox";
            this.orderGroupBox.TabStop = false;
            // 
            // userGroupBox
            // 
            resources.ApplyResources(this.userGroupBox, "userGroupBox");
            this.userGroupBox.Name = "userGroupBox";
            this.userGroupBox.TabStop = false;
            // 
            // productGroupBox
            // 
            resources.ApplyResources(this.productGroupBox, "productGroupBox");
            this.productGroupBox.Name = "productGroupBox";
            this.productGroupBox.TabStop = false;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.OpenScriptTabPage);
            this.generalTabPage.Controls.Add(this.schedulerSettingsTabPage);
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.SelectedIndex = 0;
            this.generalTabPage.SelectedIndexChanged += new System.EventHandler(this.generalTabPage_SelectedIndexChanged);
            // 
            // OpenScriptTabPage
            // 
            this.OpenScriptTabPage.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.OpenScriptTabPage, "OpenScriptTabPage");
            this.OpenScriptTabPage.Name = "OpenScriptTabPage";
            this.OpenScriptTabPage.UseVisualStyleBackColor = true;
            // 
            // schedulerSettingsTabPage
            // 
            this.schedulerSettingsTabPage.Controls.Add(this.ucSchedulerSettings1);
            resources.ApplyResources(this.schedulerSettingsTabPage, "schedulerSettingsTabPage");
            this.schedulerSettingsTabPage.Name = "schedulerSettingsTabPage";
            this.schedulerSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // ucSchedulerSettings1
            // 
            this.ucSchedulerSettings1.AccountsID = 0;
            resources.ApplyResources(this.ucSchedulerSettings1, "ucSchedulerSettings1");
            this.ucSchedulerSettings1.Name = "ucSchedulerSettings1";
            this.ucSchedulerSettings1.Provider = null;
            // 
            // syncScheduleTaskComponent
            // 
            this.syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Information";
            resources.ApplyResources(this.syncScheduleTaskComponent, "syncScheduleTaskComponent");
            this.syncScheduleTaskComponent.Owner = this;
            this.syncScheduleTaskComponent.PaternCaption = null;
            this.syncScheduleTaskComponent.PaternMessage = null;
            this.syncScheduleTaskComponent.RestoreStateSchedulerTasks = false;
            this.syncScheduleTaskComponent.SyncType = DordeVel.Scheduling.SyncScheduleTaskType.Standard;
            this.syncScheduleTaskComponent.SyncScheduleTaskCloseForm += new DordeVel.Scheduling.SyncScheduleTaskCloseFormHandler(this.syncScheduleTaskComponent_SyncScheduleTaskCloseForm);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.saveExecuteButtonItem});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // saveExecuteButtonItem
            // 
            this.saveExecuteButtonItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.saveExecuteButtonItem, "saveExecuteButtonItem");
            this.saveExecuteButtonItem.Enabled = false;
            this.saveExecuteButtonItem.Id = 0;
            this.saveExecuteButtonItem.Name = "saveExecuteButtonItem";
            this.saveExecuteButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveExecuteButtonItem_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.saveExecuteButtonItem)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // butOK
            // 
            this.butOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.butOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butOK.DropDownControl = this.popupMenu1;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.ShowArrowButton = false;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // GeneralSettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.generalTabPage);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "GeneralSettingsForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ConnectorSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBoxQuotation.ResumeLayout(false);
            this.groupBoxQuotation.PerformLayout();
            this.orderProgressStatesGroupBox.ResumeLayout(false);
            this.orderProgressStatesGroupBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCommands)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.OpenScriptTabPage.ResumeLayout(false);
            this.schedulerSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion Windows Form Designed generated code
        
        #region Event

        #region ConnectorSettingsForm

        private void ConnectorSettingsForm_Load(object sender, EventArgs e)
        {
            // The script tab is removed when OpenScript is inactive and the six other script
            // counts are all zero, the same counts the constructor checks for bt_newScript.
            if (!InnerServicesHelper.OpenScriptIsActive
                                            && Misc.SageOneScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && InnerServicesHelper.ScriptsFacturaPlusCount == 0
                                            && Misc.TSRevisoScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && Misc.TSAlyanteScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && Misc.TSFattureInCloudScriptsCount(InnerServicesHelper.DataAccount.Id) == 0
                                            && Misc.TSMetodoScriptsCount(InnerServicesHelper.DataAccount.Id) == 0)
                this.generalTabPage.TabPages.Remove(this.OpenScriptTabPage);

            // Quotation group visibility is set before the tab is filled. refreshOpenScriptTabPage
            // binds the combos and restores the choices, then refreshDataGridScripts sorts and
            // colours the grid using the flags that call set.
            this.groupBoxQuotation.Visible = DataApplicationHelper.QuotationIsEnabled();
            this.refreshOpenScriptTabPage();
            this.refreshDataGridScripts();
        }
        #endregion ConnectorSettingsForm

        private void syncScheduleTaskComponent_SyncScheduleTaskCloseForm(object sender, SyncScheduleTaskCloseForm args)
        {
            // After a close that was not cancelled, and only when a connector setting is defined,
            // the runtime scheduler is switched on or off to match the stored ActiveScheduler
            // flag.
            if (!args.IsCancel && InnerServicesHelper.IsDefinedSettingConnector)
            {
                OxRuntimeScheduler.Enabled = ScriptHelper.OpenScriptSetting.ActiveScheduler;
            }
        }

        private void generalTabPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save-and-execute item and butOK's arrow are available only on the scheduler tab;
            // on the script tab butOK acts as a plain OK button.
            if (this.generalTabPage.SelectedTab == this.schedulerSettingsTabPage)
            {
                this.butOK.ShowArrowButton = this.saveExecuteButtonItem.Enabled = true;
            }
            else
            {
                this.butOK.ShowArrowButton = this.saveExecuteButtonItem.Enabled = false;
            }
        }

        private void saveExecuteButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Forwards its own sender so butOK_Click's BarManager test can tell the two entry
            // points apart; butOK_Click never reads the null event args.
            this.butOK_Click(sender, null);
        }
        #endregion Event

        #region Methodes

        private void UcSchedulerSettings1_AfterUpdatingSetting(object sender, EventArgs e)
        {
            // An account with no script settings yet gets them, as butOK_Click makes them.
            this._settings = ScriptHelper.OpenScriptSetting ?? new ScriptsSettings(InnerServicesHelper.Identity.AccountId);
            // ActiveScheduler starts false and becomes true if any provider task is active; it is
            // then forced false when OneDayActive is false. Example: two tasks, one active,
            // OneDayActive true → true; same tasks with OneDayActive false → false; no active task
            // → false.
            this._settings.ActiveScheduler = false;

            foreach (IOxScheduleTask t in this.ucSchedulerSettings1.Provider.AllTasks)
            {
                if (t.Setting.Active && !this._settings.ActiveScheduler)
                    this._settings.ActiveScheduler = true;
            }

            if (!this.ucSchedulerSettings1.OneDayActive)
                this._settings.ActiveScheduler = false;

            // Published at once; syncScheduleTaskComponent_SyncScheduleTaskCloseForm reads this
            // flag from ScriptHelper.OpenScriptSetting.
            ScriptHelper.OpenScriptSetting = this._settings;
        }

        private IResult CheckTask(IOxScheduleTask t)
        {
            // Inactive tasks, and tasks whose name matches none of the constants, pass unchecked.
            // For a known active task, the matching check may switch it off and add a message.
            StringBuilder error = new StringBuilder();

            if (t.Setting.Active)
            {
                switch (t.Name)
                {
                    case ImportUserTaskClient:
                        CheckTask_OpenScriptImportUserTaskClient(t.Setting, error);
                        break;

                    case ImportProductTaskClient:
                        CheckTask_OpenScriptProductTaskClient(t.Setting, error);
                        break;

                    case ExportOrdersTaskClient:
                        CheckTask_OpenScriptOrdersTaskClient(t.Setting, error);
                        break;

                    case ExportQuotationsTaskClient:
                        CheckTask_OpenScriptQuotationsTaskClient(t.Setting, error);
                        break;

                    case UpdateOrderProgressStateTaskClient:
                        CheckTask_OpenScriptOrderProgressStatesTaskClient(t.Setting, error);
                        break;
                }
            }

            // Any collected text turns the result into an error carrying every message; an empty
            // builder gives an OK result.
            if (error.Length > 0)
            {
                return ResultServiceHelper.NewError(error.ToString());
            }

            return ResultServiceHelper.NewResultOK();
        }

        private void CheckTask_OpenScriptImportUserTaskClient(IOxSettingScheduleTask taskDesign, StringBuilder error)
        {
            // Checks run in order and stop at the first failure. A users setting line must exist,
            // the users script must be active for the account, and the line must name both an
            // output file and a schema file. Finally, that schema must load, and each failure sets
            // the task inactive.
            var scriptSetting = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(ScriptTarget.Users);

            if (scriptSetting == null)
            {
                taskDesign.Active = false;

                // A blank line separates this message from any text already in the builder.
                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.UserScriptSettingsNotPresent);
            }
            else if (!Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Users, InnerServicesHelper.DataAccount.Id))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ActivateImportUsersScript);
            }
            else if (STRUtils.IsNullOrEmpty(scriptSetting.OutputFile) || STRUtils.IsNullOrEmpty(scriptSetting.SchemaFileName))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ExecuteImportUsersProcedure);
            }
            else
            {
                // The schema file name is resolved for the account and loaded as an Excel
                // connector schema; when loading reports an error, the stored user schema file is
                // deleted and the task switched off.
                var schemaImportResult = ConnectorHelper.LoadSchema<Ox.WinApplicationServices.IExcelConnector>(Misc.OpenScriptUserImportSchemaFileName(scriptSetting.SchemaFileName, InnerServicesHelper.DataAccount.Id));
                if (schemaImportResult != null && schemaImportResult.IsError)
                {
                    InnerServicesHelper.DeleteOpenScriptImportUserSchemaFileName();
                    taskDesign.Active = false;

                    if (error.Length > 0)
                    {
                        error.AppendLine();
                        error.AppendLine();
                    }
                }
            }
        }

        private void CheckTask_OpenScriptProductTaskClient(IOxSettingScheduleTask taskDesign, StringBuilder error)
        {
            // Same sequence as the users check, against the products setting line and product
            // schema.
            var scriptSetting = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(ScriptTarget.Products);

            if (scriptSetting == null)
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ProductScriptSettingsNotPresent);
            }
            else if (!Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Products, InnerServicesHelper.DataAccount.Id))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ActivateImportProductsScript);
            }
            else if (STRUtils.IsNullOrEmpty(scriptSetting.OutputFile) || STRUtils.IsNullOrEmpty(scriptSetting.SchemaFileName))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ExecuteImportProductsProcedure);
            }
            else
            {
                var schemaImportResult = ConnectorHelper.LoadSchema<Ox.WinApplicationServices.IExcelConnector>(Misc.OpenScriptProductImportSchemaFileName(scriptSetting.SchemaFileName, InnerServicesHelper.DataAccount.Id));
                if (schemaImportResult != null && schemaImportResult.IsError)
                {
                    // The task is switched off before the product schema file is deleted, so an
                    // exception from the deletion still leaves it inactive.
                    taskDesign.Active = false;
                    InnerServicesHelper.DeleteOpenScriptImportProductsSchemaFileName();

                    if (error.Length > 0)
                    {
                        error.AppendLine();
                        error.AppendLine();
                    }
                }
            }
        }

        private void CheckTask_OpenScriptOrdersTaskClient(IOxSettingScheduleTask taskDesign, StringBuilder error)
        {
            // The export check needs an existing orders line, an active orders script and an input
            // file; no schema is loaded here.
            var scriptSetting = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders);

            if (scriptSetting == null)
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.OrderScriptSettingsNotPresent);
            }
            else if (!Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Orders, InnerServicesHelper.DataAccount.Id))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ActivateExportOrdersScript);
            }
            else if (STRUtils.IsNullOrEmpty(scriptSetting.InputFile))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ExecuteExportOrdersProcedure);
            }
        }

		private void CheckTask_OpenScriptQuotationsTaskClient(IOxSettingScheduleTask taskDesign, StringBuilder error)
		{
			// Same checks as for orders, against the quotations setting line.
			var scriptSetting = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations);

			if (scriptSetting == null)
			{
				taskDesign.Active = false;

				if (error.Length > 0)
				{
					error.AppendLine();
					error.AppendLine();
				}
				error.AppendLine(SR.QuotationScriptSettingsNotPresent);
			}
			else if (!Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Quotations, InnerServicesHelper.DataAccount.Id))
			{
				taskDesign.Active = false;

				if (error.Length > 0)
				{
					error.AppendLine();
					error.AppendLine();
				}
				error.AppendLine(SR.ActivateExportQuotationsScript);
			}
			else if (STRUtils.IsNullOrEmpty(scriptSetting.InputFile))
			{
				taskDesign.Active = false;

				if (error.Length > 0)
				{
					error.AppendLine();
					error.AppendLine();
				}
				error.AppendLine(SR.ExecuteExportQuotationsProcedure);
			}
		}

        private void CheckTask_OpenScriptOrderProgressStatesTaskClient(IOxSettingScheduleTask taskDesign, StringBuilder error)
        {
            // Same checks as for orders, against the order progress states setting line.
            var scriptSetting = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates);

            if (scriptSetting == null)
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.OrderProgressStatesScriptSettingsNotPresent);
            }
            else if (!Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.OrderProgressStates, InnerServicesHelper.DataAccount.Id))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ActivateUpdateOrderProgressStatesScript);
            }
            else if (STRUtils.IsNullOrEmpty(scriptSetting.InputFile))
            {
                taskDesign.Active = false;

                if (error.Length > 0)
                {
                    error.AppendLine();
                    error.AppendLine();
                }
                error.AppendLine(SR.ExecuteUpdateOrderProgressStatesProcedure);
            }
        }
        #endregion Methodes
    }
}
