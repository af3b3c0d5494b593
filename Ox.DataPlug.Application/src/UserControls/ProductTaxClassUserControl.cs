/*
 * Shows the current account's product tax classes in a read-only DevExpress grid and keeps that
 * grid's layout in an XML file per account and default language. The designer code binds the grid
 * to the ProductTaxClasses table through a binding source. Nothing is read at construction: the
 * Load handler first restores any saved layout, then sets the menu and filter options from tech
 * mode, then fills the table with only this account's rows. SaveLayout writes to the path
 * LoadLayout reads, but it runs only when outside code calls it.
 */
#region "Using Directives"

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using Ox.Sys.OxServices.Data;
using DordeVel.UI;
using Ox.WinCRUDServices.Helpers;

using Ox.DataPlug.Application.Helper;
using Ox.CommonApplicationServices.Helper;
# endregion

namespace Ox.DataPlug.Application.UserControls
{
    /// <summary>
    /// The control can be placed from the designer toolbox. It relies on
    /// InnerServicesHelper.Identity having an account at run time.
    /// </summary>
    [ToolboxItem(true)]
    public class ProductTaxClassUserControl : OxUserControl
    {
        #region Private Constants

        /// <summary>
        /// AccountsID narrows every read to one account.
        /// </summary>
        private const string cst_Req = @"SELECT * FROM ProductTaxClasses WHERE (AccountsID = @AccountID)";
        
        #endregion

        #region Designer Fields

        /// <summary>
        /// Owns the two binding sources created with it, so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource ProductTaxClassBindingSource;
        private System.Windows.Forms.BindingSource ProductTaxClassesDataSetBindingSource;
        /// <summary>
        /// Filled by ProductTaxClassControl_Load with EnforceConstraints off. The grid reads its
        /// ProductTaxClasses table through ProductTaxClassBindingSource.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.ProductTaxClassesDataSet ProductTaxClassesDataSet;
        private Ox.DataPlug.Application.DataSet.ProductTaxClassesDataSetTableAdapters.ProductTaxClassesTableAdapter ProductTaxClassesTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn SentToValnetia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName3;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private DevExpress.XtraGrid.GridControl ProductTaxClassesDataGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colModified;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID;
        private DevExpress.XtraGrid.Columns.GridColumn colSentToValnetia;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls only. The query and the layout restore wait for the Load event, so
        /// no data is read until the control is first shown.
        /// </summary>
        public ProductTaxClassUserControl()
        {
            InitializeComponent();
        }

        #endregion
        
        #region Event Handling

        private void ProductTaxClassControl_Load(object sender, EventArgs e)
        {
            // Nothing is loaded in the designer, where the identity and data services are not
            // available.
            if (!DesignMode)
            {
                // The saved layout is restored before the options below are set, so the
                // technical-mode flags override any menu or filter settings stored in the XML.
                LoadLayout();
                // Constraints are turned off before the fill so rows that break the typed
                // dataset's keys or nullability still load rather than throwing.
                ProductTaxClassesDataSet.EnforceConstraints = false;

                // Filtering, the column, footer and group-panel menus, quick column hiding, the
                // group panel and the group menu items all take the single IsTechMode result, so
                // they are either all on or all off.
                gridView1.OptionsCustomization.AllowFilter = gridView1.OptionsMenu.EnableColumnMenu =
                    gridView1.OptionsMenu.EnableFooterMenu = gridView1.OptionsMenu.EnableGroupPanelMenu = gridView1.OptionsCustomization.AllowQuickHideColumns =
                    gridView1.OptionsView.ShowGroupPanel = gridView1.OptionsMenu.ShowGroupSummaryEditorItem = gridView1.OptionsMenu.ShowGroupSortSummaryItems =
                    gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = DataApplicationHelper.IsTechMode();

                // Only rows whose AccountsID matches the current identity's account are loaded,
                // passed as the @AccountID parameter.
                DataHelper.LoadDataTable(this, cst_Req, ProductTaxClassesDataSet.ProductTaxClasses, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called before the options and the fill in the Load handler, so the tech-mode flags set
        /// there win over the stored menu and filter options.
        /// </summary>
        private void LoadLayout()
        {
            // The layout file is keyed by account and default language; when none exists yet, the
            // designer layout stays in effect.
            if (File.Exists(Misc.ProductTaxClassesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString())))
            {
                // The view stores all options and appearance when saving, so this restores those
                // as well as the columns.
                gridView1.RestoreLayoutFromXml(Misc.ProductTaxClassesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            }
        }

        /// <summary>
        /// Writes the current grid layout to the same account and language path that LoadLayout
        /// reads.
        /// </summary>
        public void SaveLayout()
        {
            // Overwrites any earlier layout for this account and language. The next LoadLayout
            // picks it up.
            gridView1.SaveLayoutToXml(Misc.ProductTaxClassesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString()));
        }

        #endregion

        #region Designer

        /// <summary>
        /// Only the binding sources are in components. The grid is a child control and is released
        /// by base.Dispose with the other controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit is matched by an EndInit at the end, so the grid, binding sources and
        /// dataset apply their settings together. The view starts with no editing, no new rows and
        /// multi-select on. Its filter and menu flags here are only defaults, because the Load
        /// handler replaces them. The colSentToValnetia column shows its values as dates in the
        /// general "g" format.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProductTaxClassUserControl));
            ProductTaxClassesDataGridView = new GridControl();
            ProductTaxClassBindingSource = new BindingSource(components);
            ProductTaxClassesDataSetBindingSource = new BindingSource(components);
            ProductTaxClassesDataSet = new Ox.DataPlug.Application.DataSet.ProductTaxClassesDataSet();
            gridView1 = new GridView();
            colAccountsID = new GridColumn();
            colCreated = new GridColumn();
            colID = new GridColumn();
            colModified = new GridColumn();
            colName = new GridColumn();
            colValnetiaID = new GridColumn();
            colSentToValnetia = new GridColumn();
            ProductTaxClassesTableAdapter = new Ox.DataPlug.Application.DataSet.ProductTaxClassesDataSetTableAdapters.ProductTaxClassesTableAdapter();
            SentToValnetia = new DataGridViewTextBoxColumn();
            Quantity = new DataGridViewTextBoxColumn();
            OptionValueName3 = new DataGridViewTextBoxColumn();
            OptionValueName2 = new DataGridViewTextBoxColumn();
            OptionValueName1 = new DataGridViewTextBoxColumn();
            Code = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)ProductTaxClassesDataGridView).BeginInit();
            ((ISupportInitialize)ProductTaxClassBindingSource).BeginInit();
            ((ISupportInitialize)ProductTaxClassesDataSetBindingSource).BeginInit();
            ((ISupportInitialize)ProductTaxClassesDataSet).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            // 
            // ProductTaxClassesDataGridView
            // 
            ProductTaxClassesDataGridView.DataSource = ProductTaxClassBindingSource;
            resources.ApplyResources(ProductTaxClassesDataGridView, "ProductTaxClassesDataGridView");
            ProductTaxClassesDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)resources.GetObject("ProductTaxClassesDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip");
            ProductTaxClassesDataGridView.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("ProductTaxClassesDataGridView.EmbeddedNavigator.Anchor");
            ProductTaxClassesDataGridView.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("ProductTaxClassesDataGridView.EmbeddedNavigator.BackgroundImageLayout");
            ProductTaxClassesDataGridView.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("ProductTaxClassesDataGridView.EmbeddedNavigator.ImeMode");
            ProductTaxClassesDataGridView.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("ProductTaxClassesDataGridView.EmbeddedNavigator.TextLocation");
            ProductTaxClassesDataGridView.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)resources.GetObject("ProductTaxClassesDataGridView.EmbeddedNavigator.ToolTipIconType");
            ProductTaxClassesDataGridView.MainView = gridView1;
            ProductTaxClassesDataGridView.Name = "ProductTaxClassesDataGridView";
            ProductTaxClassesDataGridView.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // ProductTaxClassBindingSource
            // 
            ProductTaxClassBindingSource.DataMember = "ProductTaxClasses";
            ProductTaxClassBindingSource.DataSource = ProductTaxClassesDataSet;
            // 
            // ProductTaxClassesDataSetBindingSource
            // 
            ProductTaxClassesDataSetBindingSource.DataSource = ProductTaxClassesDataSet;
            ProductTaxClassesDataSetBindingSource.Position = 0;
            // 
            // ProductTaxClassesDataSet
            // 
            ProductTaxClassesDataSet.DataSetName = "ProductTaxClassesDataSet";
            ProductTaxClassesDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { colAccountsID, colCreated, colID, colModified, colName, colValnetiaID, colSentToValnetia });
            gridView1.GridControl = ProductTaxClassesDataGridView;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsCustomization.AllowRowSizing = true;
            gridView1.OptionsDetail.EnableMasterViewMode = false;
            gridView1.OptionsLayout.StoreAllOptions = true;
            gridView1.OptionsLayout.StoreAppearance = true;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.EnableAppearanceOddRow = true;
            // 
            // colAccountsID
            // 
            colAccountsID.FieldName = "AccountsID";
            colAccountsID.Name = "colAccountsID";
            // 
            // colCreated
            // 
            colCreated.FieldName = "Created";
            colCreated.Name = "colCreated";
            // 
            // colID
            // 
            colID.FieldName = "ID";
            colID.Name = "colID";
            // 
            // colModified
            // 
            colModified.FieldName = "Modified";
            colModified.Name = "colModified";
            // 
            // colName
            // 
            resources.ApplyResources(colName, "colName");
            colName.FieldName = "Name";
            colName.Name = "colName";
            // 
            // colValnetiaID
            // 
            resources.ApplyResources(colValnetiaID, "colValnetiaID");
            colValnetiaID.FieldName = "ValnetiaID";
            colValnetiaID.Name = "colValnetiaID";
            // 
            // colSentToValnetia
            // 
            resources.ApplyResources(colSentToValnetia, "colSentToValnetia");
            colSentToValnetia.DisplayFormat.FormatString = "g";
            colSentToValnetia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colSentToValnetia.FieldName = "SentToValnetia";
            colSentToValnetia.Name = "colSentToValnetia";
            // 
            // ProductTaxClassesTableAdapter
            // 
            ProductTaxClassesTableAdapter.ClearBeforeFill = true;
            // 
            // SentToValnetia
            // 
            SentToValnetia.DataPropertyName = "SentToValnetia";
            resources.ApplyResources(SentToValnetia, "SentToValnetia");
            SentToValnetia.Name = "SentToValnetia";
            SentToValnetia.ReadOnly = true;
            // 
            // Quantity
            // 
            Quantity.DataPropertyName = "Password";
            resources.ApplyResources(Quantity, "Quantity");
            Quantity.Name = "Quantity";
            Quantity.ReadOnly = true;
            // 
            // OptionValueName3
            // 
            OptionValueName3.DataPropertyName = "LastName";
            resources.ApplyResources(OptionValueName3, "OptionValueName3");
            OptionValueName3.Name = "OptionValueName3";
            OptionValueName3.ReadOnly = true;
            // 
            // OptionValueName2
            // 
            OptionValueName2.DataPropertyName = "FirstName";
            resources.ApplyResources(OptionValueName2, "OptionValueName2");
            OptionValueName2.Name = "OptionValueName2";
            OptionValueName2.ReadOnly = true;
            // 
            // OptionValueName1
            // 
            OptionValueName1.DataPropertyName = "Email";
            resources.ApplyResources(OptionValueName1, "OptionValueName1");
            OptionValueName1.Name = "OptionValueName1";
            OptionValueName1.ReadOnly = true;
            // 
            // Code
            // 
            Code.DataPropertyName = "Code";
            resources.ApplyResources(Code, "Code");
            Code.Name = "Code";
            Code.ReadOnly = true;
            // 
            // ProductTaxClassUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ProductTaxClassesDataGridView);
            Name = "ProductTaxClassUserControl";
            Load += new EventHandler(ProductTaxClassControl_Load);
            ((ISupportInitialize)ProductTaxClassesDataGridView).EndInit();
            ((ISupportInitialize)ProductTaxClassBindingSource).EndInit();
            ((ISupportInitialize)ProductTaxClassesDataSetBindingSource).EndInit();
            ((ISupportInitialize)ProductTaxClassesDataSet).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
