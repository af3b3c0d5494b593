namespace Ox.DataPlug.Application.UserControls
{
    partial class ImageUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageUserControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.imageGalleryDataGridView = new DevExpress.XtraGrid.GridControl();
            this.imageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageGalleryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imagesGalleryDataSet = new Ox.DataPlug.Application.MiroVanSet.ImagesGalleryDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrgFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentToValnetia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.searchLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.imagePictureBox = new DordeVel.UI.CommonControls.OxPictureBox();
            this.pictureBoxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strechImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autosizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centerImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orgFileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountsIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valnetiaIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentToValnetiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imagesGalleryDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageGalleryTableAdapter = new Ox.DataPlug.Application.MiroVanSet.ImagesGalleryDataSetTableAdapters.ImageGalleryTableAdapter();
            this.imageToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageGalleryDataGridView)).BeginInit();
            this.imageContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageGalleryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGalleryDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.pictureBoxContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGalleryDataSetBindingSource)).BeginInit();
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
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.imageGalleryDataGridView);
            this.splitContainer1.Panel1.Controls.Add(this.searchTextBox);
            this.splitContainer1.Panel1.Controls.Add(this.searchLabel);
            this.imageToolTip.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.imagePictureBox);
            this.imageToolTip.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.imageToolTip.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // imageGalleryDataGridView
            // 
            resources.ApplyResources(this.imageGalleryDataGridView, "imageGalleryDataGridView");
            this.imageGalleryDataGridView.ContextMenuStrip = this.imageContextMenuStrip;
            this.imageGalleryDataGridView.DataSource = this.imageGalleryBindingSource;
            // 
            // imageGalleryDataGridView.EmbeddedNavigator
            // 
            this.imageGalleryDataGridView.EmbeddedNavigator.AccessibleDescription = resources.GetString("imageGalleryDataGridView.EmbeddedNavigator.AccessibleDescription");
            this.imageGalleryDataGridView.EmbeddedNavigator.AccessibleName = resources.GetString("imageGalleryDataGridView.EmbeddedNavigator.AccessibleName");
            this.imageGalleryDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.imageGalleryDataGridView.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.Anchor")));
            this.imageGalleryDataGridView.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.BackgroundImage")));
            this.imageGalleryDataGridView.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.BackgroundImageLayout")));
            this.imageGalleryDataGridView.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.ImeMode")));
            this.imageGalleryDataGridView.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.MaximumSize")));
            this.imageGalleryDataGridView.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.TextLocation")));
            this.imageGalleryDataGridView.EmbeddedNavigator.ToolTip = resources.GetString("imageGalleryDataGridView.EmbeddedNavigator.ToolTip");
            this.imageGalleryDataGridView.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("imageGalleryDataGridView.EmbeddedNavigator.ToolTipIconType")));
            this.imageGalleryDataGridView.EmbeddedNavigator.ToolTipTitle = resources.GetString("imageGalleryDataGridView.EmbeddedNavigator.ToolTipTitle");
            this.imageGalleryDataGridView.MainView = this.gridView1;
            this.imageGalleryDataGridView.Name = "imageGalleryDataGridView";
            this.imageToolTip.SetToolTip(this.imageGalleryDataGridView, resources.GetString("imageGalleryDataGridView.ToolTip"));
            this.imageGalleryDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // imageContextMenuStrip
            // 
            resources.ApplyResources(this.imageContextMenuStrip, "imageContextMenuStrip");
            this.imageContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.imageContextMenuStrip.Name = "userContextMenuStrip";
            this.imageToolTip.SetToolTip(this.imageContextMenuStrip, resources.GetString("imageContextMenuStrip.ToolTip"));
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // imageGalleryBindingSource
            // 
            this.imageGalleryBindingSource.DataMember = "ImageGallery";
            this.imageGalleryBindingSource.DataSource = this.imagesGalleryDataSet;
            // 
            // imagesGalleryDataSet
            // 
            this.imagesGalleryDataSet.DataSetName = "ImagesGalleryDataSet";
            this.imagesGalleryDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colOrgFileName,
            this.colCategoryName,
            this.colID,
            this.colAccountsID,
            this.colValnetiaID,
            this.colCreated,
            this.colModified,
            this.colSentToValnetia});
            this.gridView1.GridControl = this.imageGalleryDataGridView;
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
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // colOrgFileName
            // 
            resources.ApplyResources(this.colOrgFileName, "colOrgFileName");
            this.colOrgFileName.FieldName = "OrgFileName";
            this.colOrgFileName.Name = "colOrgFileName";
            this.colOrgFileName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colCategoryName
            // 
            resources.ApplyResources(this.colCategoryName, "colCategoryName");
            this.colCategoryName.FieldName = "CategoryName";
            this.colCategoryName.Name = "colCategoryName";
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
            // colValnetiaID
            // 
            resources.ApplyResources(this.colValnetiaID, "colValnetiaID");
            this.colValnetiaID.FieldName = "ValnetiaID";
            this.colValnetiaID.Name = "colValnetiaID";
            // 
            // colCreated
            // 
            resources.ApplyResources(this.colCreated, "colCreated");
            this.colCreated.DisplayFormat.FormatString = "g";
            this.colCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreated.FieldName = "Created";
            this.colCreated.Name = "colCreated";
            this.colCreated.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colModified
            // 
            resources.ApplyResources(this.colModified, "colModified");
            this.colModified.DisplayFormat.FormatString = "g";
            this.colModified.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colModified.FieldName = "Modified";
            this.colModified.Name = "colModified";
            this.colModified.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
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
            // searchTextBox
            // 
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchTextBox.Name = "searchTextBox";
            this.imageToolTip.SetToolTip(this.searchTextBox, resources.GetString("searchTextBox.ToolTip"));
            this.searchTextBox.TextChanged += new System.EventHandler(this.oxTextBox1_TextChanged);
            // 
            // searchLabel
            // 
            resources.ApplyResources(this.searchLabel, "searchLabel");
            this.searchLabel.Name = "searchLabel";
            this.imageToolTip.SetToolTip(this.searchLabel, resources.GetString("searchLabel.ToolTip"));
            // 
            // imagePictureBox
            // 
            resources.ApplyResources(this.imagePictureBox, "imagePictureBox");
            this.imagePictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.imagePictureBox.CloneImage = true;
            this.imagePictureBox.ContextMenuStrip = this.pictureBoxContextMenuStrip;
            this.imagePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.imagePictureBox, resources.GetString("imagePictureBox.ToolTip"));
            // 
            // pictureBoxContextMenuStrip
            // 
            resources.ApplyResources(this.pictureBoxContextMenuStrip, "pictureBoxContextMenuStrip");
            this.pictureBoxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.pictureBoxContextMenuStrip.Name = "contextMenuStrip1";
            this.imageToolTip.SetToolTip(this.pictureBoxContextMenuStrip, resources.GetString("pictureBoxContextMenuStrip.ToolTip"));
            this.pictureBoxContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.pictureBoxContextMenuStrip_Opening);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalToolStripMenuItem,
            this.strechImageToolStripMenuItem,
            this.autosizeToolStripMenuItem,
            this.centerImageToolStripMenuItem,
            this.zoomToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // normalToolStripMenuItem
            // 
            resources.ApplyResources(this.normalToolStripMenuItem, "normalToolStripMenuItem");
            this.normalToolStripMenuItem.Checked = true;
            this.normalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // strechImageToolStripMenuItem
            // 
            resources.ApplyResources(this.strechImageToolStripMenuItem, "strechImageToolStripMenuItem");
            this.strechImageToolStripMenuItem.Checked = true;
            this.strechImageToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.strechImageToolStripMenuItem.Name = "strechImageToolStripMenuItem";
            this.strechImageToolStripMenuItem.Click += new System.EventHandler(this.strechImageToolStripMenuItem_Click);
            // 
            // autosizeToolStripMenuItem
            // 
            resources.ApplyResources(this.autosizeToolStripMenuItem, "autosizeToolStripMenuItem");
            this.autosizeToolStripMenuItem.Checked = true;
            this.autosizeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autosizeToolStripMenuItem.Name = "autosizeToolStripMenuItem";
            this.autosizeToolStripMenuItem.Click += new System.EventHandler(this.autosizeToolStripMenuItem_Click);
            // 
            // centerImageToolStripMenuItem
            // 
            resources.ApplyResources(this.centerImageToolStripMenuItem, "centerImageToolStripMenuItem");
            this.centerImageToolStripMenuItem.Checked = true;
            this.centerImageToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.centerImageToolStripMenuItem.Name = "centerImageToolStripMenuItem";
            this.centerImageToolStripMenuItem.Click += new System.EventHandler(this.centerImageToolStripMenuItem_Click);
            // 
            // zoomToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomToolStripMenuItem, "zoomToolStripMenuItem");
            this.zoomToolStripMenuItem.Checked = true;
            this.zoomToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ImageSource
            // 
            this.ImageSource.DataPropertyName = "ImageSource";
            resources.ApplyResources(this.ImageSource, "ImageSource");
            this.ImageSource.Name = "ImageSource";
            this.ImageSource.ReadOnly = true;
            // 
            // orgFileNameDataGridViewTextBoxColumn
            // 
            this.orgFileNameDataGridViewTextBoxColumn.DataPropertyName = "OrgFileName";
            resources.ApplyResources(this.orgFileNameDataGridViewTextBoxColumn, "orgFileNameDataGridViewTextBoxColumn");
            this.orgFileNameDataGridViewTextBoxColumn.Name = "orgFileNameDataGridViewTextBoxColumn";
            this.orgFileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // accountsIDDataGridViewTextBoxColumn
            // 
            this.accountsIDDataGridViewTextBoxColumn.DataPropertyName = "AccountsID";
            resources.ApplyResources(this.accountsIDDataGridViewTextBoxColumn, "accountsIDDataGridViewTextBoxColumn");
            this.accountsIDDataGridViewTextBoxColumn.Name = "accountsIDDataGridViewTextBoxColumn";
            this.accountsIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // categoryNameDataGridViewTextBoxColumn
            // 
            this.categoryNameDataGridViewTextBoxColumn.DataPropertyName = "CategoryName";
            resources.ApplyResources(this.categoryNameDataGridViewTextBoxColumn, "categoryNameDataGridViewTextBoxColumn");
            this.categoryNameDataGridViewTextBoxColumn.Name = "categoryNameDataGridViewTextBoxColumn";
            this.categoryNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valnetiaIDDataGridViewTextBoxColumn
            // 
            this.valnetiaIDDataGridViewTextBoxColumn.DataPropertyName = "ValnetiaID";
            resources.ApplyResources(this.valnetiaIDDataGridViewTextBoxColumn, "valnetiaIDDataGridViewTextBoxColumn");
            this.valnetiaIDDataGridViewTextBoxColumn.Name = "valnetiaIDDataGridViewTextBoxColumn";
            this.valnetiaIDDataGridViewTextBoxColumn.ReadOnly = true;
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
            // imagesGalleryDataSetBindingSource
            // 
            this.imagesGalleryDataSetBindingSource.DataSource = this.imagesGalleryDataSet;
            this.imagesGalleryDataSetBindingSource.Position = 0;
            // 
            // imageGalleryTableAdapter
            // 
            this.imageGalleryTableAdapter.ClearBeforeFill = true;
            // 
            // imageToolTip
            // 
            this.imageToolTip.IsBalloon = true;
            this.imageToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.imageToolTip.ToolTipTitle = "Image";
            // 
            // ImageUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ImageUserControl";
            this.imageToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.ImageUserControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageGalleryDataGridView)).EndInit();
            this.imageContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageGalleryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGalleryDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.pictureBoxContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagesGalleryDataSetBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DordeVel.UI.CommonControls.OxPictureBox imagePictureBox;
        private System.Windows.Forms.BindingSource imageGalleryBindingSource;
        private Ox.DataPlug.Application.MiroVanSet.ImagesGalleryDataSet imagesGalleryDataSet;
        private System.Windows.Forms.BindingSource imagesGalleryDataSetBindingSource;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Ox.DataPlug.Application.MiroVanSet.ImagesGalleryDataSetTableAdapters.ImageGalleryTableAdapter imageGalleryTableAdapter;
        private System.Windows.Forms.ContextMenuStrip imageContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private DevExpress.XtraGrid.GridControl imageGalleryDataGridView;
        private DordeVel.UI.CommonControls.OxTextBox searchTextBox;
        private DordeVel.UI.CommonControls.OxLabel searchLabel;
        private System.Windows.Forms.ContextMenuStrip pictureBoxContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem strechImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autosizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centerImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolTip imageToolTip;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgFileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountsIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colModified;
        private DevExpress.XtraGrid.Columns.GridColumn colSentToValnetia;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgFileName;
    }
}
