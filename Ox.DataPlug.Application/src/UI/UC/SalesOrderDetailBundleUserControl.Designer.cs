namespace Ox.DataPlug.Application.UI.UC
{
    partial class SalesOrderDetailBundleUserControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderDetailBundleUserControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountsIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valnetiaIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundleItemOxIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundleItemSKUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemOxIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemSKUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrossPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemOptionName1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemOptionValue1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemOptionName2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemOptionValue2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemOptionName3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bundledItemOptionValue3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentToValnetiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDetailIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ordersBundleDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderDetailBundleDataSet = new Ox.DataPlug.Application.DataSet.OrderDetailBundleDataSet();
            this.ordersBundleDetailsTableAdapter = new Ox.DataPlug.Application.DataSet.OrderDetailBundleDataSetTableAdapters.OrdersBundleDetailsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersBundleDetailsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailBundleDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(57)))), ((int)(((byte)(95)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.accountsIDDataGridViewTextBoxColumn,
            this.valnetiaIDDataGridViewTextBoxColumn,
            this.bundleItemOxIDDataGridViewTextBoxColumn,
            this.bundleItemSKUDataGridViewTextBoxColumn,
            this.bundledItemOxIDDataGridViewTextBoxColumn,
            this.bundledItemSKUDataGridViewTextBoxColumn,
            this.bundledItemNameDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn,
            this.GrossPrice,
            this.bundledItemOptionName1DataGridViewTextBoxColumn,
            this.bundledItemOptionValue1DataGridViewTextBoxColumn,
            this.bundledItemOptionName2DataGridViewTextBoxColumn,
            this.bundledItemOptionValue2DataGridViewTextBoxColumn,
            this.bundledItemOptionName3DataGridViewTextBoxColumn,
            this.bundledItemOptionValue3DataGridViewTextBoxColumn,
            this.createdDataGridViewTextBoxColumn,
            this.modifiedDataGridViewTextBoxColumn,
            this.sentToValnetiaDataGridViewTextBoxColumn,
            this.orderDetailIDDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.ordersBundleDetailsBindingSource;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(57)))), ((int)(((byte)(95)))));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // accountsIDDataGridViewTextBoxColumn
            // 
            this.accountsIDDataGridViewTextBoxColumn.DataPropertyName = "AccountsID";
            resources.ApplyResources(this.accountsIDDataGridViewTextBoxColumn, "accountsIDDataGridViewTextBoxColumn");
            this.accountsIDDataGridViewTextBoxColumn.Name = "accountsIDDataGridViewTextBoxColumn";
            this.accountsIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valnetiaIDDataGridViewTextBoxColumn
            // 
            this.valnetiaIDDataGridViewTextBoxColumn.DataPropertyName = "ValnetiaID";
            resources.ApplyResources(this.valnetiaIDDataGridViewTextBoxColumn, "valnetiaIDDataGridViewTextBoxColumn");
            this.valnetiaIDDataGridViewTextBoxColumn.Name = "valnetiaIDDataGridViewTextBoxColumn";
            this.valnetiaIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundleItemOxIDDataGridViewTextBoxColumn
            // 
            this.bundleItemOxIDDataGridViewTextBoxColumn.DataPropertyName = "BundleItemOxID";
            resources.ApplyResources(this.bundleItemOxIDDataGridViewTextBoxColumn, "bundleItemOxIDDataGridViewTextBoxColumn");
            this.bundleItemOxIDDataGridViewTextBoxColumn.Name = "bundleItemOxIDDataGridViewTextBoxColumn";
            this.bundleItemOxIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundleItemSKUDataGridViewTextBoxColumn
            // 
            this.bundleItemSKUDataGridViewTextBoxColumn.DataPropertyName = "BundleItemSKU";
            resources.ApplyResources(this.bundleItemSKUDataGridViewTextBoxColumn, "bundleItemSKUDataGridViewTextBoxColumn");
            this.bundleItemSKUDataGridViewTextBoxColumn.Name = "bundleItemSKUDataGridViewTextBoxColumn";
            this.bundleItemSKUDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemOxIDDataGridViewTextBoxColumn
            // 
            this.bundledItemOxIDDataGridViewTextBoxColumn.DataPropertyName = "BundledItemOxID";
            resources.ApplyResources(this.bundledItemOxIDDataGridViewTextBoxColumn, "bundledItemOxIDDataGridViewTextBoxColumn");
            this.bundledItemOxIDDataGridViewTextBoxColumn.Name = "bundledItemOxIDDataGridViewTextBoxColumn";
            this.bundledItemOxIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemSKUDataGridViewTextBoxColumn
            // 
            this.bundledItemSKUDataGridViewTextBoxColumn.DataPropertyName = "BundledItemSKU";
            resources.ApplyResources(this.bundledItemSKUDataGridViewTextBoxColumn, "bundledItemSKUDataGridViewTextBoxColumn");
            this.bundledItemSKUDataGridViewTextBoxColumn.Name = "bundledItemSKUDataGridViewTextBoxColumn";
            this.bundledItemSKUDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemNameDataGridViewTextBoxColumn
            // 
            this.bundledItemNameDataGridViewTextBoxColumn.DataPropertyName = "BundledItemName";
            resources.ApplyResources(this.bundledItemNameDataGridViewTextBoxColumn, "bundledItemNameDataGridViewTextBoxColumn");
            this.bundledItemNameDataGridViewTextBoxColumn.Name = "bundledItemNameDataGridViewTextBoxColumn";
            this.bundledItemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.quantityDataGridViewTextBoxColumn, "quantityDataGridViewTextBoxColumn");
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // GrossPrice
            // 
            this.GrossPrice.DataPropertyName = "GrossPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.GrossPrice.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.GrossPrice, "GrossPrice");
            this.GrossPrice.Name = "GrossPrice";
            this.GrossPrice.ReadOnly = true;
            // 
            // bundledItemOptionName1DataGridViewTextBoxColumn
            // 
            this.bundledItemOptionName1DataGridViewTextBoxColumn.DataPropertyName = "BundledItemOptionName1";
            resources.ApplyResources(this.bundledItemOptionName1DataGridViewTextBoxColumn, "bundledItemOptionName1DataGridViewTextBoxColumn");
            this.bundledItemOptionName1DataGridViewTextBoxColumn.Name = "bundledItemOptionName1DataGridViewTextBoxColumn";
            this.bundledItemOptionName1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemOptionValue1DataGridViewTextBoxColumn
            // 
            this.bundledItemOptionValue1DataGridViewTextBoxColumn.DataPropertyName = "BundledItemOptionValue1";
            resources.ApplyResources(this.bundledItemOptionValue1DataGridViewTextBoxColumn, "bundledItemOptionValue1DataGridViewTextBoxColumn");
            this.bundledItemOptionValue1DataGridViewTextBoxColumn.Name = "bundledItemOptionValue1DataGridViewTextBoxColumn";
            this.bundledItemOptionValue1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemOptionName2DataGridViewTextBoxColumn
            // 
            this.bundledItemOptionName2DataGridViewTextBoxColumn.DataPropertyName = "BundledItemOptionName2";
            resources.ApplyResources(this.bundledItemOptionName2DataGridViewTextBoxColumn, "bundledItemOptionName2DataGridViewTextBoxColumn");
            this.bundledItemOptionName2DataGridViewTextBoxColumn.Name = "bundledItemOptionName2DataGridViewTextBoxColumn";
            this.bundledItemOptionName2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemOptionValue2DataGridViewTextBoxColumn
            // 
            this.bundledItemOptionValue2DataGridViewTextBoxColumn.DataPropertyName = "BundledItemOptionValue2";
            resources.ApplyResources(this.bundledItemOptionValue2DataGridViewTextBoxColumn, "bundledItemOptionValue2DataGridViewTextBoxColumn");
            this.bundledItemOptionValue2DataGridViewTextBoxColumn.Name = "bundledItemOptionValue2DataGridViewTextBoxColumn";
            this.bundledItemOptionValue2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemOptionName3DataGridViewTextBoxColumn
            // 
            this.bundledItemOptionName3DataGridViewTextBoxColumn.DataPropertyName = "BundledItemOptionName3";
            resources.ApplyResources(this.bundledItemOptionName3DataGridViewTextBoxColumn, "bundledItemOptionName3DataGridViewTextBoxColumn");
            this.bundledItemOptionName3DataGridViewTextBoxColumn.Name = "bundledItemOptionName3DataGridViewTextBoxColumn";
            this.bundledItemOptionName3DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bundledItemOptionValue3DataGridViewTextBoxColumn
            // 
            this.bundledItemOptionValue3DataGridViewTextBoxColumn.DataPropertyName = "BundledItemOptionValue3";
            resources.ApplyResources(this.bundledItemOptionValue3DataGridViewTextBoxColumn, "bundledItemOptionValue3DataGridViewTextBoxColumn");
            this.bundledItemOptionValue3DataGridViewTextBoxColumn.Name = "bundledItemOptionValue3DataGridViewTextBoxColumn";
            this.bundledItemOptionValue3DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // createdDataGridViewTextBoxColumn
            // 
            this.createdDataGridViewTextBoxColumn.DataPropertyName = "Created";
            resources.ApplyResources(this.createdDataGridViewTextBoxColumn, "createdDataGridViewTextBoxColumn");
            this.createdDataGridViewTextBoxColumn.Name = "createdDataGridViewTextBoxColumn";
            this.createdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // modifiedDataGridViewTextBoxColumn
            // 
            this.modifiedDataGridViewTextBoxColumn.DataPropertyName = "Modified";
            resources.ApplyResources(this.modifiedDataGridViewTextBoxColumn, "modifiedDataGridViewTextBoxColumn");
            this.modifiedDataGridViewTextBoxColumn.Name = "modifiedDataGridViewTextBoxColumn";
            this.modifiedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sentToValnetiaDataGridViewTextBoxColumn
            // 
            this.sentToValnetiaDataGridViewTextBoxColumn.DataPropertyName = "SentToValnetia";
            resources.ApplyResources(this.sentToValnetiaDataGridViewTextBoxColumn, "sentToValnetiaDataGridViewTextBoxColumn");
            this.sentToValnetiaDataGridViewTextBoxColumn.Name = "sentToValnetiaDataGridViewTextBoxColumn";
            this.sentToValnetiaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // orderDetailIDDataGridViewTextBoxColumn
            // 
            this.orderDetailIDDataGridViewTextBoxColumn.DataPropertyName = "OrderDetailID";
            resources.ApplyResources(this.orderDetailIDDataGridViewTextBoxColumn, "orderDetailIDDataGridViewTextBoxColumn");
            this.orderDetailIDDataGridViewTextBoxColumn.Name = "orderDetailIDDataGridViewTextBoxColumn";
            this.orderDetailIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ordersBundleDetailsBindingSource
            // 
            this.ordersBundleDetailsBindingSource.DataMember = "OrdersBundleDetails";
            this.ordersBundleDetailsBindingSource.DataSource = this.orderDetailBundleDataSet;
            // 
            // orderDetailBundleDataSet
            // 
            this.orderDetailBundleDataSet.DataSetName = "OrderDetailBundleDataSet";
            this.orderDetailBundleDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ordersBundleDetailsTableAdapter
            // 
            this.ordersBundleDetailsTableAdapter.ClearBeforeFill = true;
            // 
            // SalesOrderDetailBundleUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "SalesOrderDetailBundleUserControl";
            this.Load += new System.EventHandler(this.OrderDetailBundleUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersBundleDetailsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailBundleDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ordersBundleDetailsBindingSource;
        private DataSet.OrderDetailBundleDataSet orderDetailBundleDataSet;
        private DataSet.OrderDetailBundleDataSetTableAdapters.OrdersBundleDetailsTableAdapter ordersBundleDetailsTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountsIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundleItemOxIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundleItemSKUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemOxIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemSKUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrossPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemOptionName1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemOptionValue1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemOptionName2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemOptionValue2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemOptionName3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bundledItemOptionValue3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDetailIDDataGridViewTextBoxColumn;
    }
}
