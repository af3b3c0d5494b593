namespace Ox.DataPlug.Application.UI.UC
{
    partial class SalesOrderDetailItemTaxesUserControl
    {
        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderDetailItemTaxesUserControl));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridItemTaxAmountControl = new DevExpress.XtraGrid.GridControl();
            this.gridItemTaxAmountView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.oxLabel25 = new DordeVel.UI.CommonControls.OxLabel();
            this.gridItemTaxPercentageControl = new DevExpress.XtraGrid.GridControl();
            this.gridItemTaxPercentageView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.oxLabel1 = new DordeVel.UI.CommonControls.OxLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxAmountControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxAmountView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxPercentageControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxPercentageView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridItemTaxAmountControl
            // 
            resources.ApplyResources(this.gridItemTaxAmountControl, "gridItemTaxAmountControl");
            this.gridItemTaxAmountControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridItemTaxAmountControl.EmbeddedNavigator.AccessibleDescription");
            this.gridItemTaxAmountControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridItemTaxAmountControl.EmbeddedNavigator.AccessibleName");
            this.gridItemTaxAmountControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.Anchor")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.BackgroundImage")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.ImeMode")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.MaximumSize")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.TextLocation")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.ToolTip = resources.GetString("gridItemTaxAmountControl.EmbeddedNavigator.ToolTip");
            this.gridItemTaxAmountControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridItemTaxAmountControl.EmbeddedNavigator.ToolTipIconType")));
            this.gridItemTaxAmountControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridItemTaxAmountControl.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.RelationName = "Level1";
            this.gridItemTaxAmountControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridItemTaxAmountControl.MainView = this.gridItemTaxAmountView;
            this.gridItemTaxAmountControl.Name = "gridItemTaxAmountControl";
            this.gridItemTaxAmountControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridItemTaxAmountView});
            // 
            // gridItemTaxAmountView
            // 
            resources.ApplyResources(this.gridItemTaxAmountView, "gridItemTaxAmountView");
            this.gridItemTaxAmountView.GridControl = this.gridItemTaxAmountControl;
            this.gridItemTaxAmountView.Name = "gridItemTaxAmountView";
            this.gridItemTaxAmountView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridItemTaxAmountView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridItemTaxAmountView.OptionsBehavior.Editable = false;
            this.gridItemTaxAmountView.OptionsBehavior.ReadOnly = true;
            this.gridItemTaxAmountView.OptionsCustomization.AllowFilter = false;
            this.gridItemTaxAmountView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridItemTaxAmountView.OptionsCustomization.AllowRowSizing = true;
            this.gridItemTaxAmountView.OptionsDetail.EnableMasterViewMode = false;
            this.gridItemTaxAmountView.OptionsLayout.StoreAllOptions = true;
            this.gridItemTaxAmountView.OptionsLayout.StoreAppearance = true;
            this.gridItemTaxAmountView.OptionsMenu.EnableColumnMenu = false;
            this.gridItemTaxAmountView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridItemTaxAmountView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridItemTaxAmountView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridItemTaxAmountView.OptionsView.EnableAppearanceOddRow = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            resources.ApplyResources(this.splitContainer3.Panel1, "splitContainer3.Panel1");
            this.splitContainer3.Panel1.Controls.Add(this.oxLabel25);
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.Controls.Add(this.gridItemTaxPercentageControl);
            // 
            // oxLabel25
            // 
            resources.ApplyResources(this.oxLabel25, "oxLabel25");
            this.oxLabel25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(57)))), ((int)(((byte)(95)))));
            this.oxLabel25.Name = "oxLabel25";
            // 
            // gridItemTaxPercentageControl
            // 
            resources.ApplyResources(this.gridItemTaxPercentageControl, "gridgridItemTaxPercentageControl");
            this.gridItemTaxPercentageControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridgridItemTaxPercentageControl.EmbeddedNavigator.AccessibleDescription");
            this.gridItemTaxPercentageControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridgridItemTaxPercentageControl.EmbeddedNavigator.AccessibleName");
            this.gridItemTaxPercentageControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.Anchor")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.BackgroundImage")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.ImeMode")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.MaximumSize")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.TextLocation")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.ToolTip = resources.GetString("gridgridItemTaxPercentageControl.EmbeddedNavigator.ToolTip");
            this.gridItemTaxPercentageControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridgridItemTaxPercentageControl.EmbeddedNavigator.ToolTipIconType")));
            this.gridItemTaxPercentageControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridgridItemTaxPercentageControl.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode2.RelationName = "Level1";
            this.gridItemTaxPercentageControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gridItemTaxPercentageControl.MainView = this.gridItemTaxPercentageView;
            this.gridItemTaxPercentageControl.Name = "gridgridItemTaxPercentageControl";
            this.gridItemTaxPercentageControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridItemTaxPercentageView});
            // 
            // gridItemTaxPercentageView
            // 
            resources.ApplyResources(this.gridItemTaxPercentageView, "gridItemTaxPercentageView");
            this.gridItemTaxPercentageView.GridControl = this.gridItemTaxPercentageControl;
            this.gridItemTaxPercentageView.Name = "gridItemTaxPercentageView";
            this.gridItemTaxPercentageView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridItemTaxPercentageView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridItemTaxPercentageView.OptionsBehavior.Editable = false;
            this.gridItemTaxPercentageView.OptionsBehavior.ReadOnly = true;
            this.gridItemTaxPercentageView.OptionsCustomization.AllowFilter = false;
            this.gridItemTaxPercentageView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridItemTaxPercentageView.OptionsCustomization.AllowRowSizing = true;
            this.gridItemTaxPercentageView.OptionsDetail.EnableMasterViewMode = false;
            this.gridItemTaxPercentageView.OptionsLayout.StoreAllOptions = true;
            this.gridItemTaxPercentageView.OptionsLayout.StoreAppearance = true;
            this.gridItemTaxPercentageView.OptionsMenu.EnableColumnMenu = false;
            this.gridItemTaxPercentageView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridItemTaxPercentageView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridItemTaxPercentageView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridItemTaxPercentageView.OptionsView.EnableAppearanceOddRow = true;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.oxLabel1);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.gridItemTaxAmountControl);
            // 
            // oxLabel1
            // 
            resources.ApplyResources(this.oxLabel1, "oxLabel1");
            this.oxLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(57)))), ((int)(((byte)(95)))));
            this.oxLabel1.Name = "oxLabel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Name = "OrderDetailItemTaxesUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxAmountControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxAmountView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxPercentageControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemTaxPercentageView)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridItemTaxAmountControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridItemTaxAmountView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraGrid.GridControl gridItemTaxPercentageControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridItemTaxPercentageView;
        private DordeVel.UI.CommonControls.OxLabel oxLabel25;
        private DordeVel.UI.CommonControls.OxLabel oxLabel1;
    }
}
