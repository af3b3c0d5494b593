#pragma warning disable 1591

namespace Ox.WinApplicationServices.Scheduling.UC
{
    partial class UCSchedulerSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources that are being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSchedulerSettings));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grcSchedulerSettings = new DevExpress.XtraEditors.GroupControl();
            this.ckbAdvanceSettings = new System.Windows.Forms.CheckBox();
            this.obutApplySettings = new DordeVel.UI.CommonControls.OxButton();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblSep = new System.Windows.Forms.Label();
            this.lblEndHour = new System.Windows.Forms.Label();
            this.lblStartHour = new System.Windows.Forms.Label();
            this.endTimeDateTimePicker = new DordeVel.UI.CommonControls.OxTimePicker();
            this.startTimeDateTimePicker = new DordeVel.UI.CommonControls.OxTimePicker();
            this.nupStepMin = new DordeVel.UI.CommonControls.OxNumericUpDown();
            this.lblSchedulerBehavior = new System.Windows.Forms.Label();
            this.cbbSchedulerType = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbMonday = new System.Windows.Forms.CheckBox();
            this.ckbTuesday = new System.Windows.Forms.CheckBox();
            this.ckbWednesday = new System.Windows.Forms.CheckBox();
            this.ckbThursday = new System.Windows.Forms.CheckBox();
            this.ckbFriday = new System.Windows.Forms.CheckBox();
            this.ckbSaturday = new System.Windows.Forms.CheckBox();
            this.ckbSunday = new System.Windows.Forms.CheckBox();
            this.dgvTasks = new System.Windows.Forms.DataGridView();
            this.TaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNextExecution = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentSource = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.grcSchedulerSettings)).BeginInit();
            this.grcSchedulerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupStepMin)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grcSchedulerSettings
            // 
            resources.ApplyResources(this.grcSchedulerSettings, "grcSchedulerSettings");
            this.grcSchedulerSettings.Controls.Add(this.ckbAdvanceSettings);
            this.grcSchedulerSettings.Controls.Add(this.obutApplySettings);
            this.grcSchedulerSettings.Controls.Add(this.lblMinutes);
            this.grcSchedulerSettings.Controls.Add(this.lblSep);
            this.grcSchedulerSettings.Controls.Add(this.lblEndHour);
            this.grcSchedulerSettings.Controls.Add(this.lblStartHour);
            this.grcSchedulerSettings.Controls.Add(this.endTimeDateTimePicker);
            this.grcSchedulerSettings.Controls.Add(this.startTimeDateTimePicker);
            this.grcSchedulerSettings.Controls.Add(this.nupStepMin);
            this.grcSchedulerSettings.Controls.Add(this.lblSchedulerBehavior);
            this.grcSchedulerSettings.Controls.Add(this.cbbSchedulerType);
            this.grcSchedulerSettings.Controls.Add(this.flowLayoutPanel1);
            this.grcSchedulerSettings.Name = "grcSchedulerSettings";
            // 
            // ckbAdvanceSettings
            // 
            resources.ApplyResources(this.ckbAdvanceSettings, "ckbAdvanceSettings");
            this.ckbAdvanceSettings.BackColor = System.Drawing.Color.Transparent;
            this.ckbAdvanceSettings.Name = "ckbAdvanceSettings";
            this.ckbAdvanceSettings.UseVisualStyleBackColor = false;
            // 
            // obutApplySettings
            // 
            this.obutApplySettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.obutApplySettings, "obutApplySettings");
            this.obutApplySettings.Name = "obutApplySettings";
            this.obutApplySettings.UseVisualStyleBackColor = false;
            this.obutApplySettings.Click += new System.EventHandler(this.obutApplySettings_Click);
            // 
            // lblMinutes
            // 
            resources.ApplyResources(this.lblMinutes, "lblMinutes");
            this.lblMinutes.Name = "lblMinutes";
            // 
            // lblSep
            // 
            resources.ApplyResources(this.lblSep, "lblSep");
            this.lblSep.Name = "lblSep";
            // 
            // lblEndHour
            // 
            resources.ApplyResources(this.lblEndHour, "lblEndHour");
            this.lblEndHour.Name = "lblEndHour";
            // 
            // lblStartHour
            // 
            resources.ApplyResources(this.lblStartHour, "lblStartHour");
            this.lblStartHour.Name = "lblStartHour";
            // 
            // endTimeDateTimePicker
            // 
            resources.ApplyResources(this.endTimeDateTimePicker, "endTimeDateTimePicker");
            this.endTimeDateTimePicker.Name = "endTimeDateTimePicker";
            this.endTimeDateTimePicker.Value = new System.DateTime(2011, 4, 7, 0, 0, 0, 0);
            // 
            // startTimeDateTimePicker
            // 
            resources.ApplyResources(this.startTimeDateTimePicker, "startTimeDateTimePicker");
            this.startTimeDateTimePicker.Name = "startTimeDateTimePicker";
            this.startTimeDateTimePicker.Value = new System.DateTime(2011, 4, 7, 0, 0, 0, 0);
            // 
            // nupStepMin
            // 
            resources.ApplyResources(this.nupStepMin, "nupStepMin");
            this.nupStepMin.Maximum = new decimal(new int[] {
            1439,
            0,
            0,
            0});
            this.nupStepMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupStepMin.Name = "nupStepMin";
            this.nupStepMin.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblSchedulerBehavior
            // 
            resources.ApplyResources(this.lblSchedulerBehavior, "lblSchedulerBehavior");
            this.lblSchedulerBehavior.Name = "lblSchedulerBehavior";
            // 
            // cbbSchedulerType
            // 
            this.cbbSchedulerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSchedulerType.FormattingEnabled = true;
            resources.ApplyResources(this.cbbSchedulerType, "cbbSchedulerType");
            this.cbbSchedulerType.Name = "cbbSchedulerType";
            this.cbbSchedulerType.SelectedIndexChanged += new System.EventHandler(this.cbbSchedulerType_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ckbMonday);
            this.flowLayoutPanel1.Controls.Add(this.ckbTuesday);
            this.flowLayoutPanel1.Controls.Add(this.ckbWednesday);
            this.flowLayoutPanel1.Controls.Add(this.ckbThursday);
            this.flowLayoutPanel1.Controls.Add(this.ckbFriday);
            this.flowLayoutPanel1.Controls.Add(this.ckbSaturday);
            this.flowLayoutPanel1.Controls.Add(this.ckbSunday);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ckbMonday
            // 
            resources.ApplyResources(this.ckbMonday, "ckbMonday");
            this.ckbMonday.Name = "ckbMonday";
            this.ckbMonday.UseVisualStyleBackColor = true;
            // 
            // ckbTuesday
            // 
            resources.ApplyResources(this.ckbTuesday, "ckbTuesday");
            this.ckbTuesday.Name = "ckbTuesday";
            this.ckbTuesday.UseVisualStyleBackColor = true;
            // 
            // ckbWednesday
            // 
            resources.ApplyResources(this.ckbWednesday, "ckbWednesday");
            this.ckbWednesday.Name = "ckbWednesday";
            this.ckbWednesday.UseVisualStyleBackColor = true;
            // 
            // ckbThursday
            // 
            resources.ApplyResources(this.ckbThursday, "ckbThursday");
            this.ckbThursday.Name = "ckbThursday";
            this.ckbThursday.UseVisualStyleBackColor = true;
            // 
            // ckbFriday
            // 
            resources.ApplyResources(this.ckbFriday, "ckbFriday");
            this.ckbFriday.Name = "ckbFriday";
            this.ckbFriday.UseVisualStyleBackColor = true;
            // 
            // ckbSaturday
            // 
            resources.ApplyResources(this.ckbSaturday, "ckbSaturday");
            this.ckbSaturday.Name = "ckbSaturday";
            this.ckbSaturday.UseVisualStyleBackColor = true;
            // 
            // ckbSunday
            // 
            resources.ApplyResources(this.ckbSunday, "ckbSunday");
            this.ckbSunday.Name = "ckbSunday";
            this.ckbSunday.UseVisualStyleBackColor = true;
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvTasks, "dgvTasks");
            this.dgvTasks.AutoGenerateColumns = false;
            this.dgvTasks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTasks.BackgroundColor = System.Drawing.Color.White;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaskName,
            this.colTableName,
            this.colActive,
            this.colNextExecution});
            this.dgvTasks.DataSource = this.currentSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTasks.MultiSelect = false;
            this.dgvTasks.Name = "dgvTasks";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTasks.RowHeadersVisible = false;
            this.dgvTasks.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTasks.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTasks_DataBindingComplete);
            // 
            // TaskName
            // 
            this.TaskName.DataPropertyName = "TaskName";
            this.TaskName.FillWeight = 200F;
            resources.ApplyResources(this.TaskName, "TaskName");
            this.TaskName.Name = "TaskName";
            this.TaskName.ReadOnly = true;
            // 
            // colTableName
            // 
            this.colTableName.FillWeight = 300F;
            resources.ApplyResources(this.colTableName, "colTableName");
            this.colTableName.Name = "colTableName";
            this.colTableName.ReadOnly = true;
            // 
            // colActive
            // 
            this.colActive.DataPropertyName = "Active";
            this.colActive.FillWeight = 50F;
            resources.ApplyResources(this.colActive, "colActive");
            this.colActive.Name = "colActive";
            // 
            // colNextExecution
            // 
            this.colNextExecution.FillWeight = 150F;
            resources.ApplyResources(this.colNextExecution, "colNextExecution");
            this.colNextExecution.Name = "colNextExecution";
            this.colNextExecution.ReadOnly = true;
            // 
            // UCSchedulerSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvTasks);
            this.Controls.Add(this.grcSchedulerSettings);
            this.Name = "UCSchedulerSettings";
            this.Load += new System.EventHandler(this.UCSchedulerSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grcSchedulerSettings)).EndInit();
            this.grcSchedulerSettings.ResumeLayout(false);
            this.grcSchedulerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupStepMin)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grcSchedulerSettings;
        private System.Windows.Forms.DataGridView dgvTasks;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox ckbMonday;
        private System.Windows.Forms.CheckBox ckbTuesday;
        private System.Windows.Forms.CheckBox ckbWednesday;
        private System.Windows.Forms.CheckBox ckbThursday;
        private System.Windows.Forms.CheckBox ckbFriday;
        private System.Windows.Forms.CheckBox ckbSaturday;
        private System.Windows.Forms.CheckBox ckbSunday;
        private System.Windows.Forms.Label lblSchedulerBehavior;
        private System.Windows.Forms.ComboBox cbbSchedulerType;
        private DordeVel.UI.CommonControls.OxTimePicker endTimeDateTimePicker;
        private DordeVel.UI.CommonControls.OxTimePicker startTimeDateTimePicker;
        private DordeVel.UI.CommonControls.OxNumericUpDown nupStepMin;
        private System.Windows.Forms.Label lblStartHour;
        private System.Windows.Forms.Label lblEndHour;
        private System.Windows.Forms.Label lblSep;
        private System.Windows.Forms.Label lblMinutes;
        private DordeVel.UI.CommonControls.OxButton obutApplySettings;
        private System.Windows.Forms.CheckBox ckbAdvanceSettings;
        private System.Windows.Forms.BindingSource currentSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTableName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextExecution;
    }
}

#pragma warning restore 1591
