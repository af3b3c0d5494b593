namespace Ox.SageMuranoConnector.UI.UC
{
    partial class SettingTasksSchedulerUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingTasksSchedulerUserControl));
            this.settingTasksDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
            this.scheduleTypeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.scheduleTypeComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.intervalLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.endTimeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.saturdayxCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.fridayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.thursdayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.wednesdayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.tuesdayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.mondayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.sundayCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.endTimeDateTimePicker = new DordeVel.UI.CommonControls.OxTimePicker();
            this.startTimeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.startTimeDateTimePicker = new DordeVel.UI.CommonControls.OxTimePicker();
            this.intervalNumericUpDown = new DordeVel.UI.CommonControls.OxNumericUpDown();
            this.viewHistoryButton = new DordeVel.UI.CommonControls.OxButton();
            this.minutesLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.TaskNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriorityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.settingTasksDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingTasksDataGridView
            // 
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
            resources.ApplyResources(this.settingTasksDataGridView, "settingTasksDataGridView");
            this.settingTasksDataGridView.Name = "settingTasksDataGridView";
            this.settingTasksDataGridView.RowHeadersVisible = false;
            this.settingTasksDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // scheduleTypeLabel
            // 
            resources.ApplyResources(this.scheduleTypeLabel, "scheduleTypeLabel");
            this.scheduleTypeLabel.Name = "scheduleTypeLabel";
            // 
            // scheduleTypeComboBox
            // 
            this.scheduleTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scheduleTypeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.scheduleTypeComboBox, "scheduleTypeComboBox");
            this.scheduleTypeComboBox.Name = "scheduleTypeComboBox";
            this.scheduleTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.scheduleTypeComboBox_SelectedIndexChanged);
            // 
            // intervalLabel
            // 
            resources.ApplyResources(this.intervalLabel, "intervalLabel");
            this.intervalLabel.Name = "intervalLabel";
            // 
            // endTimeLabel
            // 
            resources.ApplyResources(this.endTimeLabel, "endTimeLabel");
            this.endTimeLabel.Name = "endTimeLabel";
            // 
            // saturdayxCheckBox
            // 
            resources.ApplyResources(this.saturdayxCheckBox, "saturdayxCheckBox");
            this.saturdayxCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.saturdayxCheckBox.Name = "saturdayxCheckBox";
            this.saturdayxCheckBox.Tag = "6";
            this.saturdayxCheckBox.UseVisualStyleBackColor = false;
            // 
            // fridayCheckBox
            // 
            resources.ApplyResources(this.fridayCheckBox, "fridayCheckBox");
            this.fridayCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.fridayCheckBox.Name = "fridayCheckBox";
            this.fridayCheckBox.Tag = "5";
            this.fridayCheckBox.UseVisualStyleBackColor = false;
            // 
            // thursdayCheckBox
            // 
            resources.ApplyResources(this.thursdayCheckBox, "thursdayCheckBox");
            this.thursdayCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.thursdayCheckBox.Name = "thursdayCheckBox";
            this.thursdayCheckBox.Tag = "4";
            this.thursdayCheckBox.UseVisualStyleBackColor = false;
            // 
            // wednesdayCheckBox
            // 
            resources.ApplyResources(this.wednesdayCheckBox, "wednesdayCheckBox");
            this.wednesdayCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.wednesdayCheckBox.Name = "wednesdayCheckBox";
            this.wednesdayCheckBox.Tag = "3";
            this.wednesdayCheckBox.UseVisualStyleBackColor = false;
            // 
            // tuesdayCheckBox
            // 
            resources.ApplyResources(this.tuesdayCheckBox, "tuesdayCheckBox");
            this.tuesdayCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.tuesdayCheckBox.Name = "tuesdayCheckBox";
            this.tuesdayCheckBox.Tag = "2";
            this.tuesdayCheckBox.UseVisualStyleBackColor = false;
            // 
            // mondayCheckBox
            // 
            resources.ApplyResources(this.mondayCheckBox, "mondayCheckBox");
            this.mondayCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.mondayCheckBox.Name = "mondayCheckBox";
            this.mondayCheckBox.Tag = "1";
            this.mondayCheckBox.UseVisualStyleBackColor = false;
            // 
            // sundayCheckBox
            // 
            resources.ApplyResources(this.sundayCheckBox, "sundayCheckBox");
            this.sundayCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.sundayCheckBox.Name = "sundayCheckBox";
            this.sundayCheckBox.Tag = "0";
            this.sundayCheckBox.UseVisualStyleBackColor = false;
            // 
            // endTimeDateTimePicker
            // 
            resources.ApplyResources(this.endTimeDateTimePicker, "endTimeDateTimePicker");
            this.endTimeDateTimePicker.Name = "endTimeDateTimePicker";
            this.endTimeDateTimePicker.Value = new System.DateTime(2011, 4, 7, 0, 0, 0, 0);
            // 
            // startTimeLabel
            // 
            resources.ApplyResources(this.startTimeLabel, "startTimeLabel");
            this.startTimeLabel.Name = "startTimeLabel";
            // 
            // startTimeDateTimePicker
            // 
            resources.ApplyResources(this.startTimeDateTimePicker, "startTimeDateTimePicker");
            this.startTimeDateTimePicker.Name = "startTimeDateTimePicker";
            this.startTimeDateTimePicker.Value = new System.DateTime(2011, 4, 7, 0, 0, 0, 0);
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
            // viewHistoryButton
            // 
            this.viewHistoryButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.viewHistoryButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.viewHistoryButton, "viewHistoryButton");
            this.viewHistoryButton.Name = "viewHistoryButton";
            this.viewHistoryButton.UseVisualStyleBackColor = true;
            this.viewHistoryButton.Click += new System.EventHandler(this.viewHistoryButton_Click);
            // 
            // minutesLabel
            // 
            resources.ApplyResources(this.minutesLabel, "minutesLabel");
            this.minutesLabel.Name = "minutesLabel";
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl2.Appearance.BackColor")));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl2.Controls.Add(this.saturdayxCheckBox);
            this.groupControl2.Controls.Add(this.sundayCheckBox);
            this.groupControl2.Controls.Add(this.fridayCheckBox);
            this.groupControl2.Controls.Add(this.mondayCheckBox);
            this.groupControl2.Controls.Add(this.thursdayCheckBox);
            this.groupControl2.Controls.Add(this.tuesdayCheckBox);
            this.groupControl2.Controls.Add(this.wednesdayCheckBox);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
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
            // SettingTasksSchedulerUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.groupControl2.Controls.Add(this.minutesLabel);
            this.groupControl2.Controls.Add(this.viewHistoryButton);
            this.Controls.Add(this.settingTasksDataGridView);
            this.groupControl2.Controls.Add(this.scheduleTypeLabel);
            this.groupControl2.Controls.Add(this.scheduleTypeComboBox);
            this.groupControl2.Controls.Add(this.intervalLabel);
            this.groupControl2.Controls.Add(this.endTimeLabel);
            this.groupControl2.Controls.Add(this.endTimeDateTimePicker);
            this.groupControl2.Controls.Add(this.startTimeLabel);
            this.groupControl2.Controls.Add(this.startTimeDateTimePicker);
            this.groupControl2.Controls.Add(this.intervalNumericUpDown);
            this.Name = "SettingTasksSchedulerUserControl";
            this.Load += new System.EventHandler(this.SettingTasksSchedulerUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.settingTasksDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DordeVel.UI.CommonControls.OxLabel scheduleTypeLabel;
        private DordeVel.UI.CommonControls.OxComboBox scheduleTypeComboBox;
        private DordeVel.UI.CommonControls.OxLabel intervalLabel;
        private DordeVel.UI.CommonControls.OxLabel endTimeLabel;
        private DordeVel.UI.CommonControls.OxCheckBox saturdayxCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox fridayCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox thursdayCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox wednesdayCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox tuesdayCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox mondayCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox sundayCheckBox;
        private DordeVel.UI.CommonControls.OxTimePicker endTimeDateTimePicker;
        private DordeVel.UI.CommonControls.OxLabel startTimeLabel;
        private DordeVel.UI.CommonControls.OxTimePicker startTimeDateTimePicker;
        private DordeVel.UI.CommonControls.OxNumericUpDown intervalNumericUpDown;
        private DordeVel.UI.CommonControls.OxButton viewHistoryButton;
        private DordeVel.UI.CommonControls.MiroVanGridView settingTasksDataGridView;
        private DordeVel.UI.CommonControls.OxLabel minutesLabel;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriorityColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ActiveColumn;


    }
}
