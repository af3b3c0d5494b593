namespace Ox.DataPlug.Application.UserControls
{
    partial class AccountUserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountUserControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.AccountDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tokenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.deleteSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountsBindingSource1 = new System.Windows.Forms.BindingSource();
            this.accountsDataSetBindingSource = new System.Windows.Forms.BindingSource();
            this.accountsDataSet = new Ox.DataPlug.Application.DataSet.AccountsDataSet();
            this.accountsTableAdapter = new Ox.DataPlug.Application.DataSet.AccountsDataSetTableAdapters.AccountsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.AccountDataGridView)).BeginInit();
            this.accountContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // AccountDataGridView
            // 
            resources.ApplyResources(this.AccountDataGridView, "AccountDataGridView");
            this.AccountDataGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(27, 57, 95);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.AccountDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.AccountDataGridView.AutoGenerateColumns = false;
            this.AccountDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AccountDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.AccountDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AccountDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AccountDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.tokenDataGridViewTextBoxColumn,
            this.passwordDataGridViewTextBoxColumn});
            this.AccountDataGridView.ContextMenuStrip = this.accountContextMenuStrip;
            this.AccountDataGridView.DataSource = this.accountsBindingSource1;
            this.AccountDataGridView.MultiSelect = false;
            this.AccountDataGridView.Name = "AccountDataGridView";
            this.AccountDataGridView.ReadOnly = true;
            this.AccountDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(27, 57, 95);
            this.AccountDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.AccountDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AccountDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AccountDataGridView_CellDoubleClick);
            this.AccountDataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.AccountDataGridView_UserDeletingRow);
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tokenDataGridViewTextBoxColumn
            // 
            this.tokenDataGridViewTextBoxColumn.DataPropertyName = "Token";
            resources.ApplyResources(this.tokenDataGridViewTextBoxColumn, "tokenDataGridViewTextBoxColumn");
            this.tokenDataGridViewTextBoxColumn.Name = "tokenDataGridViewTextBoxColumn";
            this.tokenDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // passwordDataGridViewTextBoxColumn
            // 
            this.passwordDataGridViewTextBoxColumn.DataPropertyName = "Password";
            resources.ApplyResources(this.passwordDataGridViewTextBoxColumn, "passwordDataGridViewTextBoxColumn");
            this.passwordDataGridViewTextBoxColumn.Name = "passwordDataGridViewTextBoxColumn";
            this.passwordDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // accountContextMenuStrip
            // 
            resources.ApplyResources(this.accountContextMenuStrip, "accountContextMenuStrip");
            this.accountContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSiteToolStripMenuItem});
            this.accountContextMenuStrip.Name = "accountContextMenuStrip";
            // 
            // deleteSiteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteSiteToolStripMenuItem, "deleteSiteToolStripMenuItem");
            this.deleteSiteToolStripMenuItem.Name = "deleteSiteToolStripMenuItem";
            this.deleteSiteToolStripMenuItem.Click += new System.EventHandler(this.deleteSiteToolStripMenuItem_Click);
            // 
            // accountsBindingSource1
            // 
            this.accountsBindingSource1.DataMember = "Accounts";
            this.accountsBindingSource1.DataSource = this.accountsDataSet;
            // 
            // accountsDataSetBindingSource
            // 
            this.accountsDataSetBindingSource.DataSource = this.accountsDataSet;
            this.accountsDataSetBindingSource.Position = 0;
            // 
            // accountsDataSet
            // 
            this.accountsDataSet.DataSetName = "AccountsDataSet";
            this.accountsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // accountsTableAdapter
            // 
            this.accountsTableAdapter.ClearBeforeFill = true;
            // 
            // AccountUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AccountDataGridView);
            this.Name = "AccountUserControl";
            this.Load += new System.EventHandler(this.AccountUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AccountDataGridView)).EndInit();
            this.accountContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accountsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DordeVel.UI.CommonControls.MiroVanGridView AccountDataGridView;
        private System.Windows.Forms.ContextMenuStrip accountContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteSiteToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tokenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwordDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource accountsBindingSource1;
        private System.Windows.Forms.BindingSource accountsDataSetBindingSource;
        private Ox.DataPlug.Application.DataSet.AccountsDataSet accountsDataSet;
        private Ox.DataPlug.Application.DataSet.AccountsDataSetTableAdapters.AccountsTableAdapter accountsTableAdapter;
    }
}
