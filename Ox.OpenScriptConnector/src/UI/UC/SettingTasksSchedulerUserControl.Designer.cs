namespace Ox.OpenScript.UI.UC
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using DordeVel.UI.CommonControls;
	using IxdeNia.Sys.Utils;
	using DordeVel.UI;

	partial class SettingTasksSchedulerUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingTasksSchedulerUserControl));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.settingTasksDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
			this.TaskNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PriorityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.weekDayGroupBox = new DordeVel.UI.CommonControls.OxGroupBox();
			this.saturdayxCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.fridayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.thursdayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.wednesdayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.tuesdayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.mondayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.sundayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.viewHistoryButton = new DordeVel.UI.CommonControls.OxButton();
			this.endTime1DateTimePicker = new DordeVel.UI.CommonControls.OxTimePicker();
			this.startTimeLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.endTimeLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.intervalNumericUpDown = new DordeVel.UI.CommonControls.OxNumericUpDown();
			this.intervalLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.startTime1DateTimePicker = new DordeVel.UI.CommonControls.OxTimePicker();
			this.scheduleTypeLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.scheduleTypeComboBox = new DordeVel.UI.CommonControls.OxComboBox();
			this.minutesLabel = new DordeVel.UI.CommonControls.OxLabel();
			((System.ComponentModel.ISupportInitialize)(this.settingTasksDataGridView)).BeginInit();
			this.weekDayGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.endTime1DateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startTime1DateTimePicker.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// settingTasksDataGridView
			// 
			resources.ApplyResources(this.settingTasksDataGridView, "settingTasksDataGridView");
			this.settingTasksDataGridView.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.settingTasksDataGridView.AllowDrop = true;
			this.settingTasksDataGridView.AllowUserToAddRows = false;
			this.settingTasksDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
			this.settingTasksDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.settingTasksDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.settingTasksDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.settingTasksDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.settingTasksDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaskNameColumn,
            this.PriorityColumn,
            this.ActiveColumn});
			this.settingTasksDataGridView.Name = "settingTasksDataGridView";
			this.settingTasksDataGridView.RowHeadersVisible = false;
			this.settingTasksDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// TaskNameColumn
			// 
			this.TaskNameColumn.DataPropertyName = "Libelle";
			resources.ApplyResources(this.TaskNameColumn, "TaskNameColumn");
			this.TaskNameColumn.Name = "TaskNameColumn";
			this.TaskNameColumn.ReadOnly = true;
			// 
			// PriorityColumn
			// 
			this.PriorityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.PriorityColumn.DataPropertyName = "Order";
			resources.ApplyResources(this.PriorityColumn, "PriorityColumn");
			this.PriorityColumn.Name = "PriorityColumn";
			// 
			// ActiveColumn
			// 
			this.ActiveColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.ActiveColumn.DataPropertyName = "Actif";
			resources.ApplyResources(this.ActiveColumn, "ActiveColumn");
			this.ActiveColumn.Name = "ActiveColumn";
			// 
			// weekDayGroupBox
			// 
			resources.ApplyResources(this.weekDayGroupBox, "weekDayGroupBox");
			this.weekDayGroupBox.Controls.Add(this.saturdayxCheckBox);
			this.weekDayGroupBox.Controls.Add(this.fridayCheckBox);
			this.weekDayGroupBox.Controls.Add(this.thursdayCheckBox);
			this.weekDayGroupBox.Controls.Add(this.wednesdayCheckBox);
			this.weekDayGroupBox.Controls.Add(this.tuesdayCheckBox);
			this.weekDayGroupBox.Controls.Add(this.mondayCheckBox);
			this.weekDayGroupBox.Controls.Add(this.sundayCheckBox);
			this.weekDayGroupBox.CurrentIndex = 0;
			this.weekDayGroupBox.Name = "weekDayGroupBox";
			this.weekDayGroupBox.TabStop = false;
			// 
			// saturdayxCheckBox
			// 
			resources.ApplyResources(this.saturdayxCheckBox, "saturdayxCheckBox");
			this.saturdayxCheckBox.Name = "saturdayxCheckBox";
			this.saturdayxCheckBox.Tag = "6";
			this.saturdayxCheckBox.UseVisualStyleBackColor = true;
			// 
			// fridayCheckBox
			// 
			resources.ApplyResources(this.fridayCheckBox, "fridayCheckBox");
			this.fridayCheckBox.Name = "fridayCheckBox";
			this.fridayCheckBox.Tag = "5";
			this.fridayCheckBox.UseVisualStyleBackColor = true;
			// 
			// thursdayCheckBox
			// 
			resources.ApplyResources(this.thursdayCheckBox, "thursdayCheckBox");
			this.thursdayCheckBox.Name = "thursdayCheckBox";
			this.thursdayCheckBox.Tag = "4";
			this.thursdayCheckBox.UseVisualStyleBackColor = true;
			// 
			// wednesdayCheckBox
			// 
			resources.ApplyResources(this.wednesdayCheckBox, "wednesdayCheckBox");
			this.wednesdayCheckBox.Name = "wednesdayCheckBox";
			this.wednesdayCheckBox.Tag = "3";
			this.wednesdayCheckBox.UseVisualStyleBackColor = true;
			// 
			// tuesdayCheckBox
			// 
			resources.ApplyResources(this.tuesdayCheckBox, "tuesdayCheckBox");
			this.tuesdayCheckBox.Name = "tuesdayCheckBox";
			this.tuesdayCheckBox.Tag = "2";
			this.tuesdayCheckBox.UseVisualStyleBackColor = true;
			// 
			// mondayCheckBox
			// 
			resources.ApplyResources(this.mondayCheckBox, "mondayCheckBox");
			this.mondayCheckBox.Name = "mondayCheckBox";
			this.mondayCheckBox.Tag = "1";
			this.mondayCheckBox.UseVisualStyleBackColor = true;
			// 
			// sundayCheckBox
			// 
			resources.ApplyResources(this.sundayCheckBox, "sundayCheckBox");
			this.sundayCheckBox.Name = "sundayCheckBox";
			this.sundayCheckBox.Tag = "0";
			this.sundayCheckBox.UseVisualStyleBackColor = true;
			// 
			// viewHistoryButton
			// 
			resources.ApplyResources(this.viewHistoryButton, "viewHistoryButton");
			this.viewHistoryButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.viewHistoryButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.viewHistoryButton.Name = "viewHistoryButton";
			this.viewHistoryButton.UseVisualStyleBackColor = true;
			this.viewHistoryButton.Click += new System.EventHandler(this.viewHistoryButton_Click);
			// 
			// endTime1DateTimePicker
			// 
			resources.ApplyResources(this.endTime1DateTimePicker, "endTime1DateTimePicker");
			this.endTime1DateTimePicker.Name = "endTime1DateTimePicker";
			this.endTime1DateTimePicker.Properties.AccessibleDescription = resources.GetString("endTime1DateTimePicker.Properties.AccessibleDescription");
			this.endTime1DateTimePicker.Properties.AccessibleName = resources.GetString("endTime1DateTimePicker.Properties.AccessibleName");
			this.endTime1DateTimePicker.Properties.AutoHeight = ((bool)(resources.GetObject("endTime1DateTimePicker.Properties.AutoHeight")));
			this.endTime1DateTimePicker.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.AutoComplete")));
			this.endTime1DateTimePicker.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.BeepOnError")));
			this.endTime1DateTimePicker.Properties.Mask.EditMask = resources.GetString("endTime1DateTimePicker.Properties.Mask.EditMask");
			this.endTime1DateTimePicker.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.IgnoreMaskBlank")));
			this.endTime1DateTimePicker.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.MaskType")));
			this.endTime1DateTimePicker.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.PlaceHolder")));
			this.endTime1DateTimePicker.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.SaveLiteral")));
			this.endTime1DateTimePicker.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.ShowPlaceHolders")));
			this.endTime1DateTimePicker.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("endTime1DateTimePicker.Properties.Mask.UseMaskAsDisplayFormat")));
			this.endTime1DateTimePicker.Properties.NullValuePrompt = resources.GetString("endTime1DateTimePicker.Properties.NullValuePrompt");
			this.endTime1DateTimePicker.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("endTime1DateTimePicker.Properties.NullValuePromptShowForEmptyValue")));
			this.endTime1DateTimePicker.Value = new System.DateTime(2011, 4, 7, 0, 0, 0, 0);
			// 
			// startTimeLabel
			// 
			resources.ApplyResources(this.startTimeLabel, "startTimeLabel");
			this.startTimeLabel.Name = "startTimeLabel";
			// 
			// endTimeLabel
			// 
			resources.ApplyResources(this.endTimeLabel, "endTimeLabel");
			this.endTimeLabel.Name = "endTimeLabel";
			// 
			// intervalNumericUpDown
			// 
			resources.ApplyResources(this.intervalNumericUpDown, "intervalNumericUpDown");
			this.intervalNumericUpDown.Maximum = new decimal(new int[] {
            1439,
            0,
            0,
            0});
			this.intervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.intervalNumericUpDown.Name = "intervalNumericUpDown";
			this.intervalNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// intervalLabel
			// 
			resources.ApplyResources(this.intervalLabel, "intervalLabel");
			this.intervalLabel.Name = "intervalLabel";
			// 
			// startTime1DateTimePicker
			// 
			resources.ApplyResources(this.startTime1DateTimePicker, "startTime1DateTimePicker");
			this.startTime1DateTimePicker.Name = "startTime1DateTimePicker";
			this.startTime1DateTimePicker.Properties.AccessibleDescription = resources.GetString("startTime1DateTimePicker.Properties.AccessibleDescription");
			this.startTime1DateTimePicker.Properties.AccessibleName = resources.GetString("startTime1DateTimePicker.Properties.AccessibleName");
			this.startTime1DateTimePicker.Properties.AutoHeight = ((bool)(resources.GetObject("startTime1DateTimePicker.Properties.AutoHeight")));
			this.startTime1DateTimePicker.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.AutoComplete")));
			this.startTime1DateTimePicker.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.BeepOnError")));
			this.startTime1DateTimePicker.Properties.Mask.EditMask = resources.GetString("startTime1DateTimePicker.Properties.Mask.EditMask");
			this.startTime1DateTimePicker.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.IgnoreMaskBlank")));
			this.startTime1DateTimePicker.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.MaskType")));
			this.startTime1DateTimePicker.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.PlaceHolder")));
			this.startTime1DateTimePicker.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.SaveLiteral")));
			this.startTime1DateTimePicker.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.ShowPlaceHolders")));
			this.startTime1DateTimePicker.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("startTime1DateTimePicker.Properties.Mask.UseMaskAsDisplayFormat")));
			this.startTime1DateTimePicker.Properties.NullValuePrompt = resources.GetString("startTime1DateTimePicker.Properties.NullValuePrompt");
			this.startTime1DateTimePicker.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("startTime1DateTimePicker.Properties.NullValuePromptShowForEmptyValue")));
			this.startTime1DateTimePicker.Value = new System.DateTime(2011, 4, 7, 0, 0, 0, 0);
			// 
			// scheduleTypeLabel
			// 
			resources.ApplyResources(this.scheduleTypeLabel, "scheduleTypeLabel");
			this.scheduleTypeLabel.Name = "scheduleTypeLabel";
			// 
			// scheduleTypeComboBox
			// 
			resources.ApplyResources(this.scheduleTypeComboBox, "scheduleTypeComboBox");
			this.scheduleTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.scheduleTypeComboBox.FormattingEnabled = true;
			this.scheduleTypeComboBox.Name = "scheduleTypeComboBox";
			this.scheduleTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.scheduleTypeComboBox_SelectedIndexChanged);
			// 
			// minutesLabel
			// 
			resources.ApplyResources(this.minutesLabel, "minutesLabel");
			this.minutesLabel.Name = "minutesLabel";
			// 
			// SettingTasksSchedulerUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.minutesLabel);
			this.Controls.Add(this.scheduleTypeComboBox);
			this.Controls.Add(this.viewHistoryButton);
			this.Controls.Add(this.scheduleTypeLabel);
			this.Controls.Add(this.settingTasksDataGridView);
			this.Controls.Add(this.startTime1DateTimePicker);
			this.Controls.Add(this.weekDayGroupBox);
			this.Controls.Add(this.intervalLabel);
			this.Controls.Add(this.intervalNumericUpDown);
			this.Controls.Add(this.endTimeLabel);
			this.Controls.Add(this.endTime1DateTimePicker);
			this.Controls.Add(this.startTimeLabel);
			this.Name = "SettingTasksSchedulerUserControl";
			this.Load += new System.EventHandler(this.SettingTasksSchedulerUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.settingTasksDataGridView)).EndInit();
			this.weekDayGroupBox.ResumeLayout(false);
			this.weekDayGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.endTime1DateTimePicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startTime1DateTimePicker.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private MiroVanGridView settingTasksDataGridView;
		private DataGridViewTextBoxColumn TaskNameColumn;
		private DataGridViewTextBoxColumn PriorityColumn;
		private DataGridViewCheckBoxColumn ActiveColumn;
		private OxGroupBox weekDayGroupBox;
		private OxCheckBox saturdayxCheckBox;
		private OxCheckBox fridayCheckBox;
		private OxCheckBox thursdayCheckBox;
		private OxCheckBox wednesdayCheckBox;
		private OxCheckBox tuesdayCheckBox;
		private OxCheckBox mondayCheckBox;
		private OxCheckBox sundayCheckBox;
		private OxButton viewHistoryButton;
		private OxTimePicker endTime1DateTimePicker;
		private OxLabel startTimeLabel;
		private OxLabel endTimeLabel;
		private OxNumericUpDown intervalNumericUpDown;
		private OxLabel intervalLabel;
		private OxTimePicker startTime1DateTimePicker;
		private OxLabel scheduleTypeLabel;
		private OxComboBox scheduleTypeComboBox;
		private OxLabel minutesLabel;
	}
}
