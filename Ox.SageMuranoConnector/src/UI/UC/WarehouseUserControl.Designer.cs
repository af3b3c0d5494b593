namespace Ox.SageMuranoConnector.UI.UC
{
    partial class WarehouseUserControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseUserControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.wareHousesDataGridView = new System.Windows.Forms.DataGridView();
            this.SageMuranoWarehousesBindingSource = new System.Windows.Forms.BindingSource();
            this.warehouseDataSet = new Ox.SageMuranoConnector.DataSet.WarehouseDataSet();
            this.SageMuranoWarehousesTableAdapter = new Ox.SageMuranoConnector.DataSet.WarehouseDataSetTableAdapters.SageMuranoWarehousesTableAdapter();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Language = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountsIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wareHouseIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wareHouseNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toDeleteDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentToValnetiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valnetiaIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.wareHousesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SageMuranoWarehousesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // wareHousesDataGridView
            // 
            this.wareHousesDataGridView.AllowUserToAddRows = false;
            this.wareHousesDataGridView.AllowUserToDeleteRows = false;
            this.wareHousesDataGridView.AutoGenerateColumns = false;
            this.wareHousesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.wareHousesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.wareHousesDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.wareHousesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.wareHousesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.Language,
            this.accountsIDDataGridViewTextBoxColumn,
            this.wareHouseIDDataGridViewTextBoxColumn,
            this.selectedDataGridViewCheckBoxColumn,
            this.wareHouseNameDataGridViewTextBoxColumn,
            this.toDeleteDataGridViewCheckBoxColumn,
            this.createdDataGridViewTextBoxColumn,
            this.modifiedDataGridViewTextBoxColumn,
            this.sentToValnetiaDataGridViewTextBoxColumn,
            this.valnetiaIDDataGridViewTextBoxColumn});
            this.wareHousesDataGridView.DataSource = this.SageMuranoWarehousesBindingSource;
            resources.ApplyResources(this.wareHousesDataGridView, "wareHousesDataGridView");
            this.wareHousesDataGridView.Name = "wareHousesDataGridView";
            this.wareHousesDataGridView.RowHeadersVisible = false;
            this.wareHousesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.wareHousesDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.wareHousesDataGridView_CellValueChanged);
            // 
            // SageMuranoWarehousesBindingSource
            // 
            this.SageMuranoWarehousesBindingSource.DataMember = "SageMuranoWarehouses";
            this.SageMuranoWarehousesBindingSource.DataSource = this.warehouseDataSet;
            // 
            // warehouseDataSet
            // 
            this.warehouseDataSet.DataSetName = "WarehouseDataSet";
            this.warehouseDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // SageMuranoWarehousesTableAdapter
            // 
            this.SageMuranoWarehousesTableAdapter.ClearBeforeFill = true;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Language
            // 
            this.Language.DataPropertyName = "Language";
            resources.ApplyResources(this.Language, "Language");
            this.Language.Name = "Language";
            // 
            // accountsIDDataGridViewTextBoxColumn
            // 
            this.accountsIDDataGridViewTextBoxColumn.DataPropertyName = "AccountsID";
            resources.ApplyResources(this.accountsIDDataGridViewTextBoxColumn, "accountsIDDataGridViewTextBoxColumn");
            this.accountsIDDataGridViewTextBoxColumn.Name = "accountsIDDataGridViewTextBoxColumn";
            // 
            // wareHouseIDDataGridViewTextBoxColumn
            // 
            this.wareHouseIDDataGridViewTextBoxColumn.DataPropertyName = "WareHouseID";
            resources.ApplyResources(this.wareHouseIDDataGridViewTextBoxColumn, "wareHouseIDDataGridViewTextBoxColumn");
            this.wareHouseIDDataGridViewTextBoxColumn.Name = "wareHouseIDDataGridViewTextBoxColumn";
            // 
            // selectedDataGridViewCheckBoxColumn
            // 
            this.selectedDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.selectedDataGridViewCheckBoxColumn.DataPropertyName = "Selected";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            this.selectedDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.selectedDataGridViewCheckBoxColumn, "selectedDataGridViewCheckBoxColumn");
            this.selectedDataGridViewCheckBoxColumn.Name = "selectedDataGridViewCheckBoxColumn";
            // 
            // wareHouseNameDataGridViewTextBoxColumn
            // 
            this.wareHouseNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.wareHouseNameDataGridViewTextBoxColumn.DataPropertyName = "WareHouseName";
            resources.ApplyResources(this.wareHouseNameDataGridViewTextBoxColumn, "wareHouseNameDataGridViewTextBoxColumn");
            this.wareHouseNameDataGridViewTextBoxColumn.Name = "wareHouseNameDataGridViewTextBoxColumn";
            this.wareHouseNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // toDeleteDataGridViewCheckBoxColumn
            // 
            this.toDeleteDataGridViewCheckBoxColumn.DataPropertyName = "ToDelete";
            resources.ApplyResources(this.toDeleteDataGridViewCheckBoxColumn, "toDeleteDataGridViewCheckBoxColumn");
            this.toDeleteDataGridViewCheckBoxColumn.Name = "toDeleteDataGridViewCheckBoxColumn";
            // 
            // createdDataGridViewTextBoxColumn
            // 
            this.createdDataGridViewTextBoxColumn.DataPropertyName = "Created";
            resources.ApplyResources(this.createdDataGridViewTextBoxColumn, "createdDataGridViewTextBoxColumn");
            this.createdDataGridViewTextBoxColumn.Name = "createdDataGridViewTextBoxColumn";
            // 
            // modifiedDataGridViewTextBoxColumn
            // 
            this.modifiedDataGridViewTextBoxColumn.DataPropertyName = "Modified";
            resources.ApplyResources(this.modifiedDataGridViewTextBoxColumn, "modifiedDataGridViewTextBoxColumn");
            this.modifiedDataGridViewTextBoxColumn.Name = "modifiedDataGridViewTextBoxColumn";
            // 
            // sentToValnetiaDataGridViewTextBoxColumn
            // 
            this.sentToValnetiaDataGridViewTextBoxColumn.DataPropertyName = "SentToValnetia";
            resources.ApplyResources(this.sentToValnetiaDataGridViewTextBoxColumn, "sentToValnetiaDataGridViewTextBoxColumn");
            this.sentToValnetiaDataGridViewTextBoxColumn.Name = "sentToValnetiaDataGridViewTextBoxColumn";
            // 
            // valnetiaIDDataGridViewTextBoxColumn
            // 
            this.valnetiaIDDataGridViewTextBoxColumn.DataPropertyName = "ValnetiaID";
            resources.ApplyResources(this.valnetiaIDDataGridViewTextBoxColumn, "valnetiaIDDataGridViewTextBoxColumn");
            this.valnetiaIDDataGridViewTextBoxColumn.Name = "valnetiaIDDataGridViewTextBoxColumn";
            // 
            // WarehouseUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wareHousesDataGridView);
            this.Name = "WarehouseUserControl";
            this.Load += new System.EventHandler(this.WarehouseUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wareHousesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SageMuranoWarehousesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView wareHousesDataGridView;
        private System.Windows.Forms.BindingSource SageMuranoWarehousesBindingSource;
        private Ox.SageMuranoConnector.DataSet.WarehouseDataSet warehouseDataSet;
        private Ox.SageMuranoConnector.DataSet.WarehouseDataSetTableAdapters.SageMuranoWarehousesTableAdapter SageMuranoWarehousesTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Language;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountsIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wareHouseIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wareHouseNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn toDeleteDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn;
    }
}
