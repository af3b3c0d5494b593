namespace Ox.DataPlug.Application.UserControls
{
    partial class UserTaxClassUserControl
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

        #region Composant Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTaxClassUserControl));
            this.UserTaxClassesDataGridView = new DevExpress.XtraGrid.GridControl();
            this.UserTaxClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.UserTaxClassesDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.UserTaxClassesDataSet = new Ox.DataPlug.Application.DataSet.UserTaxClassesDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAccountsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentToValnetia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UserTaxClassesTableAdapter = new Ox.DataPlug.Application.DataSet.UserTaxClassesDataSetTableAdapters.UserTaxClassesTableAdapter();
            this.SentToValnetia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassesDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassesDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // UserTaxClassesDataGridView
            // 
            resources.ApplyResources(this.UserTaxClassesDataGridView, "UserTaxClassesDataGridView");
            this.UserTaxClassesDataGridView.DataSource = this.UserTaxClassBindingSource;
            // 
            // UserTaxClassesDataGridView.EmbeddedNavigator
            // 
            this.UserTaxClassesDataGridView.EmbeddedNavigator.AccessibleDescription = resources.GetString("UserTaxClassesDataGridView.EmbeddedNavigator.AccessibleDescription");
            this.UserTaxClassesDataGridView.EmbeddedNavigator.AccessibleName = resources.GetString("UserTaxClassesDataGridView.EmbeddedNavigator.AccessibleName");
            this.UserTaxClassesDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.Anchor")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.BackgroundImage")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.BackgroundImageLayout")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.ImeMode")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.MaximumSize")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.TextLocation")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.ToolTip = resources.GetString("UserTaxClassesDataGridView.EmbeddedNavigator.ToolTip");
            this.UserTaxClassesDataGridView.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("UserTaxClassesDataGridView.EmbeddedNavigator.ToolTipIconType")));
            this.UserTaxClassesDataGridView.EmbeddedNavigator.ToolTipTitle = resources.GetString("UserTaxClassesDataGridView.EmbeddedNavigator.ToolTipTitle");
            this.UserTaxClassesDataGridView.MainView = this.gridView1;
            this.UserTaxClassesDataGridView.Name = "UserTaxClassesDataGridView";
            this.UserTaxClassesDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // UserTaxClassBindingSource
            // 
            this.UserTaxClassBindingSource.DataMember = "UserTaxClasses";
            this.UserTaxClassBindingSource.DataSource = this.UserTaxClassesDataSet;
            // 
            // UserTaxClassesDataSetBindingSource
            // 
            this.UserTaxClassesDataSetBindingSource.DataSource = this.UserTaxClassesDataSet;
            this.UserTaxClassesDataSetBindingSource.Position = 0;
            // 
            // UserTaxClassesDataSet
            // 
            this.UserTaxClassesDataSet.DataSetName = "UserTaxClassesDataSet";
            this.UserTaxClassesDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAccountsID,
            this.colCreated,
            this.colID,
            this.colModified,
            this.colName,
            this.colValnetiaID,
            this.colSentToValnetia});
            this.gridView1.GridControl = this.UserTaxClassesDataGridView;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowRowSizing = true;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsLayout.StoreAllOptions = true;
            this.gridView1.OptionsLayout.StoreAppearance = true;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            // 
            // colAccountsID
            // 
            resources.ApplyResources(this.colAccountsID, "colAccountsID");
            this.colAccountsID.FieldName = "AccountsID";
            this.colAccountsID.Name = "colAccountsID";
            this.colAccountsID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colCreated
            // 
            resources.ApplyResources(this.colCreated, "colCreated");
            this.colCreated.FieldName = "Created";
            this.colCreated.Name = "colCreated";
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colModified
            // 
            resources.ApplyResources(this.colModified, "colModified");
            this.colModified.FieldName = "Modified";
            this.colModified.Name = "colModified";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colValnetiaID
            // 
            resources.ApplyResources(this.colValnetiaID, "colValnetiaID");
            this.colValnetiaID.FieldName = "ValnetiaID";
            this.colValnetiaID.Name = "colValnetiaID";
            // 
            // colSentToValnetia
            // 
            resources.ApplyResources(this.colSentToValnetia, "colSentToValnetia");
            this.colSentToValnetia.DisplayFormat.FormatString = "g";
            this.colSentToValnetia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSentToValnetia.FieldName = "SentToValnetia";
            this.colSentToValnetia.Name = "colSentToValnetia";
            this.colSentToValnetia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // UserTaxClassesTableAdapter
            // 
            this.UserTaxClassesTableAdapter.ClearBeforeFill = true;
            // 
            // SentToValnetia
            // 
            this.SentToValnetia.DataPropertyName = "SentToValnetia";
            resources.ApplyResources(this.SentToValnetia, "SentToValnetia");
            this.SentToValnetia.Name = "SentToValnetia";
            this.SentToValnetia.ReadOnly = true;
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Password";
            resources.ApplyResources(this.Quantity, "Quantity");
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            // 
            // OptionValueName3
            // 
            this.OptionValueName3.DataPropertyName = "LastName";
            resources.ApplyResources(this.OptionValueName3, "OptionValueName3");
            this.OptionValueName3.Name = "OptionValueName3";
            this.OptionValueName3.ReadOnly = true;
            // 
            // OptionValueName2
            // 
            this.OptionValueName2.DataPropertyName = "FirstName";
            resources.ApplyResources(this.OptionValueName2, "OptionValueName2");
            this.OptionValueName2.Name = "OptionValueName2";
            this.OptionValueName2.ReadOnly = true;
            // 
            // OptionValueName1
            // 
            this.OptionValueName1.DataPropertyName = "Email";
            resources.ApplyResources(this.OptionValueName1, "OptionValueName1");
            this.OptionValueName1.Name = "OptionValueName1";
            this.OptionValueName1.ReadOnly = true;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // UserTaxClassUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UserTaxClassesDataGridView);
            this.Name = "UserTaxClassUserControl";
            this.Load += new System.EventHandler(this.UserTaxClassControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassesDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserTaxClassesDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.BindingSource UserTaxClassBindingSource;
        private System.Windows.Forms.BindingSource UserTaxClassesDataSetBindingSource;
        private Ox.DataPlug.Application.DataSet.UserTaxClassesDataSet UserTaxClassesDataSet;
        private Ox.DataPlug.Application.DataSet.UserTaxClassesDataSetTableAdapters.UserTaxClassesTableAdapter UserTaxClassesTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn SentToValnetia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName3;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private DevExpress.XtraGrid.GridControl UserTaxClassesDataGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colModified;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID;
        private DevExpress.XtraGrid.Columns.GridColumn colSentToValnetia;
    }
}
