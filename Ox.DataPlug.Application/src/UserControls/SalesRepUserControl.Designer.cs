namespace Ox.DataPlug.Application.UserControls
{
    partial class SalesRepUserControl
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
        /// Méthode requise pour la prise en charge du concepteur.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesRepUserControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.searchLabel = new System.Windows.Forms.GroupBox();
            this.searchTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.filterTransfertSalesRepCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.SalesRepDataGridView = new DevExpress.XtraGrid.GridControl();
            this.salesRepBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesRepDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesRepDataSet = new Ox.DataPlug.Application.DataSet.SalesRepDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSENTTOVALNETIA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SentToValnetia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesRepTableAdapter = new Ox.DataPlug.Application.DataSet.SalesRepDataSetTableAdapters.SalesRepTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.searchLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SalesRepDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRepBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRepDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRepDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.searchLabel);
            this.splitContainer1.Panel1.Controls.Add(this.filterTransfertSalesRepCheckBox);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.SalesRepDataGridView);
            // 
            // searchLabel
            // 
            resources.ApplyResources(this.searchLabel, "searchLabel");
            this.searchLabel.BackColor = System.Drawing.Color.White;
            this.searchLabel.Controls.Add(this.searchTextBox);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.TabStop = false;
            // 
            // searchTextBox
            // 
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // 
            // filterTransfertSalesRepCheckBox
            // 
            resources.ApplyResources(this.filterTransfertSalesRepCheckBox, "filterTransfertSalesRepCheckBox");
            this.filterTransfertSalesRepCheckBox.BackColor = System.Drawing.Color.White;
            this.filterTransfertSalesRepCheckBox.Name = "filterTransfertSalesRepCheckBox";
            this.filterTransfertSalesRepCheckBox.UseVisualStyleBackColor = false;
            this.filterTransfertSalesRepCheckBox.CheckedChanged += new System.EventHandler(this.filterTransfertSalesRepCheckBox_CheckedChanged);
            // 
            // SalesRepDataGridView
            // 
            resources.ApplyResources(this.SalesRepDataGridView, "SalesRepDataGridView");
            this.SalesRepDataGridView.DataSource = this.salesRepBindingSource;
            this.SalesRepDataGridView.EmbeddedNavigator.AccessibleDescription = resources.GetString("SalesRepDataGridView.EmbeddedNavigator.AccessibleDescription");
            this.SalesRepDataGridView.EmbeddedNavigator.AccessibleName = resources.GetString("SalesRepDataGridView.EmbeddedNavigator.AccessibleName");
            this.SalesRepDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.SalesRepDataGridView.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.Anchor")));
            this.SalesRepDataGridView.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.BackgroundImage")));
            this.SalesRepDataGridView.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.BackgroundImageLayout")));
            this.SalesRepDataGridView.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.ImeMode")));
            this.SalesRepDataGridView.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.MaximumSize")));
            this.SalesRepDataGridView.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.TextLocation")));
            this.SalesRepDataGridView.EmbeddedNavigator.ToolTip = resources.GetString("SalesRepDataGridView.EmbeddedNavigator.ToolTip");
            this.SalesRepDataGridView.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("SalesRepDataGridView.EmbeddedNavigator.ToolTipIconType")));
            this.SalesRepDataGridView.EmbeddedNavigator.ToolTipTitle = resources.GetString("SalesRepDataGridView.EmbeddedNavigator.ToolTipTitle");
            this.SalesRepDataGridView.MainView = this.gridView1;
            this.SalesRepDataGridView.Name = "SalesRepDataGridView";
            this.SalesRepDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // salesRepBindingSource
            // 
            this.salesRepBindingSource.DataMember = "SalesRep";
            this.salesRepBindingSource.DataSource = this.salesRepDataSet;
            // 
            // salesRepDataSetBindingSource
            // 
            this.salesRepDataSetBindingSource.DataSource = this.salesRepDataSet;
            this.salesRepDataSetBindingSource.Position = 0;
            // 
            // salesRepDataSet
            // 
            this.salesRepDataSet.DataSetName = "SalesRepDataSet";
            this.salesRepDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colEmail,
            this.colFirstName,
            this.colLastName,
            this.colPassword,
            this.colSENTTOVALNETIA,
            this.colValnetiaID,
            this.colID,
            this.colAccountsID});
            this.gridView1.GridControl = this.SalesRepDataGridView;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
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
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colEmail
            // 
            resources.ApplyResources(this.colEmail, "colEmail");
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            // 
            // colFirstName
            // 
            resources.ApplyResources(this.colFirstName, "colFirstName");
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            // 
            // colLastName
            // 
            resources.ApplyResources(this.colLastName, "colLastName");
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            // 
            // colPassword
            // 
            resources.ApplyResources(this.colPassword, "colPassword");
            this.colPassword.FieldName = "Password";
            this.colPassword.Name = "colPassword";
            this.colPassword.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colSENTTOVALNETIA
            // 
            resources.ApplyResources(this.colSENTTOVALNETIA, "colSENTTOVALNETIA");
            this.colSENTTOVALNETIA.DisplayFormat.FormatString = "g";
            this.colSENTTOVALNETIA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSENTTOVALNETIA.FieldName = "SENTTOVALNETIA";
            this.colSENTTOVALNETIA.Name = "colSENTTOVALNETIA";
            this.colSENTTOVALNETIA.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colValnetiaID
            // 
            resources.ApplyResources(this.colValnetiaID, "colValnetiaID");
            this.colValnetiaID.FieldName = "ValnetiaID";
            this.colValnetiaID.Name = "colValnetiaID";
            this.colValnetiaID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // colAccountsID
            // 
            resources.ApplyResources(this.colAccountsID, "colAccountsID");
            this.colAccountsID.FieldName = "AccountsID";
            this.colAccountsID.Name = "colAccountsID";
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // OptionValueName1
            // 
            this.OptionValueName1.DataPropertyName = "Email";
            resources.ApplyResources(this.OptionValueName1, "OptionValueName1");
            this.OptionValueName1.Name = "OptionValueName1";
            this.OptionValueName1.ReadOnly = true;
            // 
            // OptionValueName2
            // 
            this.OptionValueName2.DataPropertyName = "FirstName";
            resources.ApplyResources(this.OptionValueName2, "OptionValueName2");
            this.OptionValueName2.Name = "OptionValueName2";
            this.OptionValueName2.ReadOnly = true;
            // 
            // OptionValueName3
            // 
            this.OptionValueName3.DataPropertyName = "LastName";
            resources.ApplyResources(this.OptionValueName3, "OptionValueName3");
            this.OptionValueName3.Name = "OptionValueName3";
            this.OptionValueName3.ReadOnly = true;
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Password";
            resources.ApplyResources(this.Quantity, "Quantity");
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            // 
            // SentToValnetia
            // 
            this.SentToValnetia.DataPropertyName = "SentToValnetia";
            resources.ApplyResources(this.SentToValnetia, "SentToValnetia");
            this.SentToValnetia.Name = "SentToValnetia";
            this.SentToValnetia.ReadOnly = true;
            // 
            // salesRepTableAdapter
            // 
            this.salesRepTableAdapter.ClearBeforeFill = true;
            // 
            // SalesRepUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "SalesRepUserControl";
            this.Load += new System.EventHandler(this.SalesRepControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.searchLabel.ResumeLayout(false);
            this.searchLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SalesRepDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRepBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRepDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRepDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DordeVel.UI.CommonControls.OxCheckBox filterTransfertSalesRepCheckBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox searchLabel;
        private DordeVel.UI.CommonControls.OxTextBox searchTextBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn SentToValnetia;
        private System.Windows.Forms.BindingSource salesRepBindingSource;
        private System.Windows.Forms.BindingSource salesRepDataSetBindingSource;
        private Ox.DataPlug.Application.DataSet.SalesRepDataSet salesRepDataSet;
        private Ox.DataPlug.Application.DataSet.SalesRepDataSetTableAdapters.SalesRepTableAdapter salesRepTableAdapter;
        private DevExpress.XtraGrid.GridControl SalesRepDataGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colPassword;
        private DevExpress.XtraGrid.Columns.GridColumn colSENTTOVALNETIA;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID;
    }
}
