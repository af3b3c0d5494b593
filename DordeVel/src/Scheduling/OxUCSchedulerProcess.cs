/*
 * Shows the scheduler's tasks in a read-only grid. The designer-built binding component builds its
 * task list at EndInit. Once the control's handle exists, the component and the grid are given the
 * same BindingSource. Scheduler start and completion events then reset the matching row, and
 * RefreshItem repaints the grid. The columns bind the task wrapper's Libelle, IsBusy and IsBusyImg
 * properties by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DordeVel.Scheduling {
    [ToolboxItem(true)]
    public class OxUCSchedulerProcess : DordeVel.UI.OxUserControl {

        private BindingSource bSource;
        private IContainer components ;
        private DordeVel.UI.CommonControls.MiroVanGridView Process_MiroVanGridView;
        private DordeVel.Scheduling.OxBindingScheduledTaskDesign BindingScheduledTaskDesign;
        private  DataGridViewTextBoxColumn TaskNameColumn;
        private DataGridViewTextBoxColumn IsBusyColumn;
        private DataGridViewImageColumn OnOffColumn;
        

        public OxUCSchedulerProcess() {
            InitializeComponent();
            // InitializeComponent creates no container, so one is made here. bSource is then added
            // to it and is disposed along with it in Dispose.
            if (components == null) {
                components = new Container();
            }
            bSource = new BindingSource(components);
            // The grid is repainted after each row reset so the busy image updates.
            this.BindingScheduledTaskDesign.RefreshItem += new EventHandler(BindingScheduledTaskDesign_RefreshItem);
        }

        #region Event

        private void BindingScheduledTaskDesign_RefreshItem(object sender, EventArgs e) {
            this.Process_MiroVanGridView.Refresh();
        }

        #endregion

        /// <summary>
        /// The source is bound when the handle exists and only at run time; the component is bound
        /// first so its list is attached before the grid reads it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            try {
                if (!DesignMode) {
                    BindingScheduledTaskDesign.Source = bSource;

                    this.Process_MiroVanGridView.DataSource = bSource;
                }
            } finally {
                base.OnHandleCreated(e);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The binding component is made outside components; disposing it unhooks it from the
            // scheduler's events.
            if (disposing && (BindingScheduledTaskDesign != null)) {
                BindingScheduledTaskDesign.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// EndInit on the binding component builds the list and subscribes to the scheduler. Source
        /// stays null until OnHandleCreated binds it.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OxUCSchedulerProcess));
            this.Process_MiroVanGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
            this.TaskNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsBusyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OnOffColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.BindingScheduledTaskDesign = new DordeVel.Scheduling.OxBindingScheduledTaskDesign();
            ((System.ComponentModel.ISupportInitialize)(this.Process_MiroVanGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingScheduledTaskDesign)).BeginInit();
            this.SuspendLayout();
            // 
            // Process_MiroVanGridView
            // 
            this.Process_MiroVanGridView.AllowUserToAddRows = false;
            this.Process_MiroVanGridView.AllowUserToDeleteRows = false;
            this.Process_MiroVanGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.Process_MiroVanGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Process_MiroVanGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Process_MiroVanGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.Process_MiroVanGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Process_MiroVanGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Process_MiroVanGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Process_MiroVanGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaskNameColumn,
            this.IsBusyColumn,
            this.OnOffColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Process_MiroVanGridView.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Process_MiroVanGridView, "Process_MiroVanGridView");
            this.Process_MiroVanGridView.MultiSelect = false;
            this.Process_MiroVanGridView.Name = "Process_MiroVanGridView";
            this.Process_MiroVanGridView.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Process_MiroVanGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Process_MiroVanGridView.RowHeadersVisible = false;
            this.Process_MiroVanGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.Process_MiroVanGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.Process_MiroVanGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // TaskNameColumn
            // 
            this.TaskNameColumn.DataPropertyName = "Libelle";
            resources.ApplyResources(this.TaskNameColumn, "TaskNameColumn");
            this.TaskNameColumn.Name = "TaskNameColumn";
            this.TaskNameColumn.ReadOnly = true;
            // 
            // IsBusyColumn
            // 
            this.IsBusyColumn.DataPropertyName = "IsBusy";
            resources.ApplyResources(this.IsBusyColumn, "IsBusyColumn");
            this.IsBusyColumn.Name = "IsBusyColumn";
            this.IsBusyColumn.ReadOnly = true;
            // 
            // OnOffColumn
            // 
            this.OnOffColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OnOffColumn.DataPropertyName = "IsBusyImg";
            this.OnOffColumn.Description = "Nel processo di esecuzione ...";
            resources.ApplyResources(this.OnOffColumn, "OnOffColumn");
            this.OnOffColumn.Name = "OnOffColumn";
            this.OnOffColumn.ReadOnly = true;
            // 
            // BindingScheduledTaskDesign
            // 
            this.BindingScheduledTaskDesign.Source = null;
            // 
            // OxUCSchedulerProcess
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Process_MiroVanGridView);
            this.Name = "OxUCSchedulerProcess";
            ((System.ComponentModel.ISupportInitialize)(this.Process_MiroVanGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingScheduledTaskDesign)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
