/*
 * Shows the current account's tax rules in a master grid and, for the selected rule, lists in
 * three detail grids the product tax classes, user tax classes and tax rates that the rule
 * references as bracketed ID strings. Each detail row has a ToExclude checkbox. On load the master
 * dataset is filled with the account's rules, and the saved splitter positions and grid layouts
 * are restored. A selection change loads the rule through the tax rules service into _dataTaxRule,
 * rebuilds the three detail tables and binds them. Checkbox edits, the Include all and Exclude all
 * menu items, and renames in the master grid then rewrite fields of that one shared rule object
 * and save it through the service straight away.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.DataSet;
using Ox.DataPlug.Application.DataSet.TaxRulesDataSetTableAdapters;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.InternalConstants.DataPlug;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ox.DataPlug.Application.UserControls
{
    /// <summary>
    /// The selected rule object and the three detail tables are shared state: the selection handler
    /// sets them, and every edit handler reads them, so an edit made before any rule is selected
    /// does nothing.
    /// </summary>
    [ToolboxItem(true)]
    public class TaxRulesUserControl : DordeVel.UI.OxUserControl
    {
        /// <summary>
        /// Only the designer controls and event wiring are built here. Database access and layout
        /// restore wait for the Load event, which skips them in the designer.
        /// </summary>
        public TaxRulesUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each detail grid's DataSource is bound to one of these tables after every rebuild. The
        /// change handlers and Exclude all handlers walk the same instance, so a rebuild must be
        /// followed by rebinding, or the grid and the handlers would see different tables.
        /// </summary>
        private DataTable _ProductTaxClassesDataTable = new DataTable();
        private DataTable _UserTaxClassesDataTable = new DataTable();
        private DataTable _TaxRatesDataTable = new DataTable();

        /// <summary>
        /// Captures the text between each pair of square brackets. For example, "[3][17]" yields
        /// "3" and "17". A value with no brackets yields no matches.
        /// </summary>
        private static Regex _Regex = new Regex(@"\[([^]]+)\]"); // to extract ID from a string formatted as [ID1][ID2][ID3]...

        /// <summary>
        /// One service instance per record type is created with the control and reused for every
        /// query. Each Select passes the current identity, a criterion and null.
        /// </summary>
        private ProductTaxClassesCRUDService _ProductTaxClassesCRUDService = new ProductTaxClassesCRUDService();
        private UserTaxClassesCRUDService _UserTaxClassesCRUDService = new UserTaxClassesCRUDService();
        private TaxRatesCRUDService _TaxRatesCRUDService = new TaxRatesCRUDService();
        /// <summary>
        /// This service both looks up the selected rule by ID and saves every change to it. Each
        /// save passes the whole _dataTaxRule object.
        /// </summary>
        private TaxRulesCRUDService _TaxRulesCRUDService = new TaxRulesCRUDService();
        /// <summary>
        /// This is the rule currently selected in the master grid and the target of every save. It
        /// is null when nothing is selected or the lookup did not return exactly one rule, which
        /// blocks all edits.
        /// </summary>
        private IDataTaxRules _dataTaxRule;

        private const String cst_Req =
          @"SELECT * FROM TaxRules WHERE (AccountsID = @AccountID)";

        //Fonction pour créer datatable à partir du champ ProductTaxClasses de la table des règles de taxes
        private void ProductTaxClassesDataTable(String productTaxClasses, String productTaxClassesToExclude)
        {
            // The previous table is released before the rebuild. If the input is blank, the field
            // stays as set by FreeAndNull, and the grid is bound to that value.
            if (_ProductTaxClassesDataTable != null)
                ClassUtils.FreeAndNull(ref _ProductTaxClassesDataTable);

            // Null, empty or whitespace input skips the build entirely, so no queries run.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(productTaxClasses))
            {
                // The second and third column names come from Resources.SR. The selection handler
                // and change handlers compare FieldName against the same resource properties, so
                // fixed text must not be used for them.
                _ProductTaxClassesDataTable = new DataTable();
                // ID is typed Int32. The handlers read it back with Convert.ToInt32 to build
                // "[id]" tokens.
                _ProductTaxClassesDataTable.Columns.Add(new System.Data.DataColumn("ID", typeof(System.Int32)));
                _ProductTaxClassesDataTable.Columns.Add(new System.Data.DataColumn(Resources.SR.ProductTaxClass, typeof(System.String)));
                // ToExclude is the only detail column that the selection handler leaves editable.
                // ID is hidden and the name column is made read-only.
                _ProductTaxClassesDataTable.Columns.Add(new System.Data.DataColumn(Resources.SR.ToExclude, typeof(System.Boolean)));

                // For "[3][17]" with exclude "[17]", two queries run, for 3 and then 17. If both
                // records exist, the table gets a row for 3 with a DBNull ToExclude cell and a row
                // for 17 with true. Rows follow the order of the brackets.
                foreach (Match match in _Regex.Matches(productTaxClasses))
                {
                    // Convert.ToInt32 throws on an entry that is not an integer, such as "[abc]",
                    // and the exception aborts the whole rebuild.
                    int _id = System.Convert.ToInt32(match.Groups[1].Value); // Récupération de l'id entre les crochets
                    // One equality criterion on ID is built for each bracketed entry and disposed
                    // as soon as its query returns.
                    using (ITCEqualExpression crit = new ITCEqualExpression("ID", _id))
                    {
                        // Each bracketed ID costs one service query. An ID with no matching record
                        // adds no row, and a duplicate ID adds its rows twice.
                        IList<IDataProductTaxClasses> _dataProductTaxClasses = _ProductTaxClassesCRUDService.Select(Helper.InnerServicesHelper.Identity, crit, null);
                        foreach (IDataProductTaxClasses _dataProductTaxClass in _dataProductTaxClasses)
                        {
                            // NewRow only creates a row with this table's schema. The row joins
                            // the table at Rows.Add below.
                            var dr = _ProductTaxClassesDataTable.NewRow();
                            // The record's own Id is stored, not the parsed value, so the exclude
                            // tokens are built from what the service returned.
                            dr["ID"] = _dataProductTaxClass.Id;
                            // The change handler looks the edited row up again through this name
                            // cell.
                            dr[Resources.SR.ProductTaxClass] = _dataProductTaxClass.Name;

                            // Exclusion is a substring test on the bracketed token, so "[1]"
                            // matches only id 1 and not 12 or 21. A row not found in the exclude
                            // list keeps a DBNull ToExclude cell rather than false.
                            if (productTaxClassesToExclude != null && STRUtils.Contains(productTaxClassesToExclude, STRUtils.Format("[{0}]", _dataProductTaxClass.Id)))
                                dr[Resources.SR.ToExclude] = true;

                            // The row is added only after its ToExclude cell is settled, so it
                            // enters the table complete.
                            _ProductTaxClassesDataTable.Rows.Add(dr);
                        }
                    }
                }
            }
        }

        //Fonction pour créer datatable à partir du champ UserTaxClasses de la table des règles de taxes
        private void UserTaxClassesDataTable(String UserTaxClasses, String userTaxClassesToExclude)
        {
            // The table is rebuilt the same way as the product tax classes table, see that method.
            if (_UserTaxClassesDataTable != null)
                ClassUtils.FreeAndNull(ref _UserTaxClassesDataTable);

            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserTaxClasses))
            {
                // The columns match the product table except the name column, which uses the user
                // tax class resource string.
                _UserTaxClassesDataTable = new DataTable();
                _UserTaxClassesDataTable.Columns.Add(new System.Data.DataColumn("ID", typeof(System.Int32)));
                _UserTaxClassesDataTable.Columns.Add(new System.Data.DataColumn(Resources.SR.UserTaxClass, typeof(System.String)));
                _UserTaxClassesDataTable.Columns.Add(new System.Data.DataColumn(Resources.SR.ToExclude, typeof(System.Boolean)));

                foreach (Match match in _Regex.Matches(UserTaxClasses))
                {
                    int _id = System.Convert.ToInt32(match.Groups[1].Value); // Récupération de l'id entre les crochets
                    using (ITCEqualExpression crit = new ITCEqualExpression("ID", _id))
                    {
                        // Each entry queries the user tax classes service by ID, so the cost is
                        // one query per bracket.
                        IList<IDataUserTaxClasses> _dataUserTaxClasses = _UserTaxClassesCRUDService.Select(Helper.InnerServicesHelper.Identity, crit, null);
                        foreach (IDataUserTaxClasses _dataUserTaxClass in _dataUserTaxClasses)
                        {
                            var dr = _UserTaxClassesDataTable.NewRow();
                            dr["ID"] = _dataUserTaxClass.Id;
                            dr[Resources.SR.UserTaxClass] = _dataUserTaxClass.Name;
                            // The exclusion test uses the "[id]" token, as in the product builder.
                            // A row not in the list keeps a DBNull ToExclude cell.
                            if (userTaxClassesToExclude != null && STRUtils.Contains(userTaxClassesToExclude, STRUtils.Format("[{0}]", _dataUserTaxClass.Id)))
                                dr[Resources.SR.ToExclude] = true;
                            _UserTaxClassesDataTable.Rows.Add(dr);
                        }
                    }
                }
            }
        }

        //Fonction pour créer datatable à partir du champ TaxRates de la table des règles de taxes
        private void TaxRatesDataTable(String TaxRates, String taxRatesToExclude)
        {
            // The table is rebuilt the same way as the product tax classes table, plus a display
            // column for the external ID.
            if (_TaxRatesDataTable != null)
                ClassUtils.FreeAndNull(ref _TaxRatesDataTable);

            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(TaxRates))
            {
                // The table has a fourth column for the external ID display text. The selection
                // handler makes that column read-only together with the name.
                _TaxRatesDataTable = new DataTable();
                _TaxRatesDataTable.Columns.Add(new System.Data.DataColumn("ID", typeof(System.Int32)));
                _TaxRatesDataTable.Columns.Add(new System.Data.DataColumn(Resources.SR.TaxRates, typeof(System.String)));
                _TaxRatesDataTable.Columns.Add(new System.Data.DataColumn(Resources.SR.ToExclude, typeof(System.Boolean)));
                // Only this display form of the external ID is stored. The raw ExternalID is not
                // kept in the row.
                _TaxRatesDataTable.Columns.Add(new System.Data.DataColumn(Resources.SR.TaxRateExternalID, typeof(System.String)));

                foreach (Match match in _Regex.Matches(TaxRates))
                {
                    int _id = System.Convert.ToInt32(match.Groups[1].Value); // Récupération de l'id entre les crochets
                    using (ITCEqualExpression crit = new ITCEqualExpression("ID", _id))
                    {
                        // Rate records come back as IDataTaxRatesV2 and are queried one ID at a
                        // time, like the other tables.
                        IList<IDataTaxRatesV2> _dataTaxRates = _TaxRatesCRUDService.Select(Helper.InnerServicesHelper.Identity, crit, null);
                        foreach (IDataTaxRatesV2 _dataTaxRate in _dataTaxRates)
                        {
                            var dr = _TaxRatesDataTable.NewRow();
                            dr[Resources.SR.TaxRates] = _dataTaxRate.Name;

                            // This starts from the raw external ID. Every matching key below
                            // rebuilds the text from the raw value again rather than from the
                            // previous result.
                            var _taxrateExternalID = _dataTaxRate.ExternalID;
                            // With a hypothetical key "AB" mapped to label "L", ExternalID "xAB20"
                            // contains the key, so the key is removed to give "x20" and the text
                            // becomes "L [x20]". ExternalID "AB" becomes "L []" and then "L " once
                            // the brackets are removed.
                            foreach (var territoriality in EBPTerriTerritorialities.Territorialitylist)
                            {
                                // The key is compared against the upper-cased external ID, so the
                                // keys are expected in upper case. When several keys match, the
                                // later one overwrites the earlier result, because each rebuild
                                // starts from the original ExternalID.
                                if (STRUtils.Contains(STRUtils.UpperCase(_taxrateExternalID), territoriality.Key))
                                {
                                    // The key is removed case-insensitively from the original
                                    // ExternalID, and the territoriality label is put in front
                                    // with the remainder in brackets. When the whole ID is the
                                    // key, the remainder is empty and this yields "label []".
                                    _taxrateExternalID = territoriality.Value + " [" + STRUtils.StringReplaceIgnoreCase(_dataTaxRate.ExternalID, territoriality.Key, "") + "]";
                                }

                                // Drops the empty "[]" left when the external ID was exactly a
                                // territoriality key. An ID with no key passes through unchanged,
                                // unless it already contains "[]".
                                if (STRUtils.Contains(_taxrateExternalID, "[]"))
                                {
                                    // This check sits inside the key loop, so it runs after every
                                    // key, not just after a match. The space before the removed
                                    // brackets stays in the text.
                                    _taxrateExternalID = STRUtils.StringReplaceIgnoreCase(_taxrateExternalID, "[]", "");
                                }
                            }
                            // The cell is set once, after all keys are checked, so the last
                            // matching key decides what is shown.
                            dr[Resources.SR.TaxRateExternalID] = _taxrateExternalID;
                            // The ID is set after the name and external ID. The column order is
                            // fixed by the schema, not by the order of these assignments.
                            dr["ID"] = _dataTaxRate.Id;
                            // The tax rates use the same "[id]" token test as the two class
                            // tables. A rate missing from the list keeps a DBNull cell.
                            if (taxRatesToExclude != null && STRUtils.Contains(taxRatesToExclude, STRUtils.Format("[{0}]", _dataTaxRate.Id)))
                                dr[Resources.SR.ToExclude] = true;

                            // A rate row holds its name, external ID text, ID and exclusion state.
                            _TaxRatesDataTable.Rows.Add(dr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This handler is attached to the control's Load event in InitializeComponent.
        /// </summary>
        private void TaxRulesControl_Load(object sender, EventArgs e)
        {
            // In the designer, settings, layout files and the database are never touched.
            if (!this.DesignMode)
            {

                // LoadLayout runs before the tech-mode assignments. The views store all options in
                // their layouts, so the assignments below win over any option values restored from
                // the files.
                LoadLayout();

                // Constraints are turned off before the fill so that rows from the query load
                // without schema constraint checks.
                this.TaxRulesDataSet.EnforceConstraints = false;

                // Every menu, grouping, filter and column-hide option below follows tech mode.
                // This overrides the designer defaults for all four grids.
                var techMode = DataApplicationHelper.IsTechMode();

                // autorisation su menu contextuel.
                this.gridProductTaxClassesView.OptionsMenu.EnableColumnMenu =
                    this.gridUserTaxClassesView.OptionsMenu.EnableColumnMenu =
                        this.gridTaxRatesView.OptionsMenu.EnableColumnMenu =
                            this.gridTaxRulesView.OptionsMenu.EnableColumnMenu = techMode;
                // Each chain is evaluated right to left, so all four views get the same techMode
                // value. Outside tech mode the menus stay off, and in tech mode they are turned on
                // even where the designer had turned them off.
                this.gridProductTaxClassesView.OptionsMenu.EnableFooterMenu =
                    this.gridUserTaxClassesView.OptionsMenu.EnableFooterMenu =
                        this.gridTaxRatesView.OptionsMenu.EnableFooterMenu =
                            this.gridTaxRulesView.OptionsMenu.EnableFooterMenu = techMode;
                this.gridProductTaxClassesView.OptionsMenu.EnableGroupPanelMenu =
                    this.gridUserTaxClassesView.OptionsMenu.EnableGroupPanelMenu =
                        this.gridTaxRatesView.OptionsMenu.EnableGroupPanelMenu =
                            this.gridTaxRulesView.OptionsMenu.EnableGroupPanelMenu = techMode;

                // The date grouping, group sort and summary menu items follow the same value, so
                // grouping features are offered only in tech mode.
                this.gridTaxRatesView.OptionsMenu.ShowDateTimeGroupIntervalItems =
                    this.gridUserTaxClassesView.OptionsMenu.ShowDateTimeGroupIntervalItems =
                        this.gridProductTaxClassesView.OptionsMenu.ShowDateTimeGroupIntervalItems =
                            this.gridTaxRulesView.OptionsMenu.ShowDateTimeGroupIntervalItems = techMode;

                this.gridTaxRatesView.OptionsMenu.ShowGroupSortSummaryItems =
                    this.gridUserTaxClassesView.OptionsMenu.ShowGroupSortSummaryItems =
                        this.gridProductTaxClassesView.OptionsMenu.ShowGroupSortSummaryItems =
                            this.gridTaxRulesView.OptionsMenu.ShowGroupSortSummaryItems = techMode;

                this.gridTaxRatesView.OptionsMenu.ShowGroupSummaryEditorItem =
                    this.gridUserTaxClassesView.OptionsMenu.ShowGroupSummaryEditorItem =
                        this.gridProductTaxClassesView.OptionsMenu.ShowGroupSummaryEditorItem =
                            this.gridTaxRulesView.OptionsMenu.ShowGroupSummaryEditorItem = techMode;

                // The designer does not set ShowGroupPanel, so outside tech mode it is this line
                // that hides the group panel above each of the four grids.
                this.gridTaxRatesView.OptionsView.ShowGroupPanel =
                    this.gridProductTaxClassesView.OptionsView.ShowGroupPanel =
                        this.gridUserTaxClassesView.OptionsView.ShowGroupPanel =
                            this.gridTaxRulesView.OptionsView.ShowGroupPanel = techMode;

                this.gridTaxRatesView.OptionsCustomization.AllowQuickHideColumns =
                    this.gridProductTaxClassesView.OptionsCustomization.AllowQuickHideColumns =
                        this.gridUserTaxClassesView.OptionsCustomization.AllowQuickHideColumns =
                            this.gridTaxRulesView.OptionsCustomization.AllowQuickHideColumns = techMode;

                // The designer set AllowFilter to false on all four views. This assignment turns
                // filtering on only in tech mode.
                this.gridTaxRatesView.OptionsCustomization.AllowFilter =
                    this.gridProductTaxClassesView.OptionsCustomization.AllowFilter =
                        this.gridUserTaxClassesView.OptionsCustomization.AllowFilter =
                            this.gridTaxRulesView.OptionsCustomization.AllowFilter = techMode;
                // The fill runs last, so the layouts and options above are in place before rows
                // arrive.
                DataHelper.LoadDataTable(this, cst_Req, this.TaxRulesDataSet.TaxRules,
                  new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));
            }
        }

        /// <summary>
        /// This is called only from the Load handler. Splitter values come from application
        /// settings, and grid layouts come from XML files.
        /// </summary>
        private void LoadLayout()
        {
            // A stored distance of 0 or less means nothing was saved, so the designer distance is
            // kept.
            if (Settings.Default.TaxRulesSplitter1Distance > 0)
                this.splitContainer1.SplitterDistance = Settings.Default.TaxRulesSplitter1Distance;

            // The second splitter divides the user tax classes grid from the nested container that
            // holds the other two detail grids.
            if (Settings.Default.TaxRulesSplitter2Distance > 0)
                this.splitContainer2.SplitterDistance = Settings.Default.TaxRulesSplitter2Distance;

            // The third splitter divides the product tax classes grid from the tax rates grid.
            if (Settings.Default.TaxRulesSplitter3Distance > 0)
                this.splitContainer3.SplitterDistance = Settings.Default.TaxRulesSplitter3Distance;

            // The layout files are per account and per language. The tax rules grid layout is
            // saved but not restored here.
            if (File.Exists(Misc.TaxRulesUserTaxClassLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString())))
                this.gridUserTaxClassesView.RestoreLayoutFromXml(Misc.TaxRulesUserTaxClassLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));

            // Each path is built by the same helper that SaveLayout uses. A layout saved under one
            // account and language is only found again under that same account and language.
            if (File.Exists(Misc.TaxRulesProductTaxClassLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString())))
                this.gridProductTaxClassesView.RestoreLayoutFromXml(Misc.TaxRulesProductTaxClassLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));

            // If no file exists, the tax rates view keeps its designer layout.
            if (File.Exists(Misc.TaxRulesTaxRatesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString())))
                this.gridTaxRatesView.RestoreLayoutFromXml(Misc.TaxRulesTaxRatesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
        }

        /// <summary>
        /// The splitter values are written to Settings, but this method does not persist Settings
        /// itself.
        /// </summary>
        public void SaveLayout()
        {
            // The three splitter positions are stored in settings and read back by LoadLayout on
            // the next load.
            Settings.Default.TaxRulesSplitter1Distance = this.splitContainer1.SplitterDistance;
            Settings.Default.TaxRulesSplitter2Distance = this.splitContainer2.SplitterDistance;
            Settings.Default.TaxRulesSplitter3Distance = this.splitContainer3.SplitterDistance;

            // The master grid layout is written to its own file, separate from the three detail
            // layouts.
            this.gridTaxRulesView.SaveLayoutToXml(Misc.TaxRulesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
            this.gridUserTaxClassesView.SaveLayoutToXml(Misc.TaxRulesUserTaxClassLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
            this.gridProductTaxClassesView.SaveLayoutToXml(Misc.TaxRulesProductTaxClassLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
            // The tax rates layout is saved last. Every grid writes its layout to a file even if
            // nothing changed.
            this.gridTaxRatesView.SaveLayoutToXml(Misc.TaxRulesTaxRatesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
        }

        /// <summary>
        /// This handler is attached to the master view's SelectionChanged event. It is the only
        /// place that sets _dataTaxRule and builds the detail tables from a record.
        /// </summary>
        private void gridTaxRulesView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this.DesignMode)
            {
                // The sender is always the master view, because this is the only event that uses
                // this handler.
                var _view = (GridView)sender;
                // With multi-select on, only the first selected row drives the detail grids.
                if (_view.GetSelectedRows().Length != 0)
                {
                    // A selected handle that has no data row behind it, such as a group row, gives
                    // null. The handler then exits and leaves the previous rule and detail grids
                    // as they were.
                    System.Data.DataRow _dataRow = _view.GetDataRow(_view.GetSelectedRows()[0]);
                    if (_dataRow == null)
                        return;
                    // The rule is fetched fresh from the service by the row's ID, so later edits
                    // start from the stored record, not from the grid row.
                    using (ITCEqualExpression crit = new ITCEqualExpression("ID", _dataRow["ID"]))
                    {
                        IList<IDataTaxRules> _dataTaxRules = _TaxRulesCRUDService.Select(Helper.InnerServicesHelper.Identity, crit, null);
                        // Zero or several matches clear the current rule. The detail grids then
                        // keep showing the previous rule.
                        if (_dataTaxRules.Count == 1)
                        {
                            // From here on, every edit handler writes to this object.
                            _dataTaxRule = _dataTaxRules[0];

                            // Each builder replaces its table field. The grid is rebound right
                            // after, so that it shows the new instance and not the released one.
                            ProductTaxClassesDataTable(_dataTaxRule.ProductTaxClasses, _dataTaxRule.ProductTaxClassesToExclude);
                            gridProductTaxClassesControl.DataSource = _ProductTaxClassesDataTable;
                            UserTaxClassesDataTable(_dataTaxRule.UserTaxClasses, _dataTaxRule.UserTaxClassesToExclude);
                            gridUserTaxClassesControl.DataSource = _UserTaxClassesDataTable;
                            TaxRatesDataTable(_dataTaxRule.TaxRates, _dataTaxRule.TaxRatesToExclude);
                            gridTaxRatesControl.DataSource = _TaxRatesDataTable;

                            // This runs on every successful selection. Only visible master columns
                            // other than Name become read-only, so Name is the only master field
                            // that can be edited.
                            foreach (GridColumn col in this.gridTaxRulesView.Columns)
                            {
                                // Columns are indexed by ColumnHandle here, so the visible order
                                // does not matter.
                                if (col.FieldName != "Name" && col.Visible)
                                {
                                    this.gridTaxRulesView.Columns[col.ColumnHandle].OptionsColumn.AllowEdit = false;
                                    this.gridTaxRulesView.Columns[col.ColumnHandle].OptionsColumn.ReadOnly = true;
                                }
                            }

                            // The detail loops run after DataSource is set, because the detail
                            // views have no designer columns and get theirs from the bound table.
                            foreach (GridColumn col in this.gridUserTaxClassesView.Columns)
                            {
                                // The ID column stays hidden. The change handlers still read it to
                                // build the exclude tokens.
                                if (col.FieldName == "ID")
                                    this.gridUserTaxClassesView.Columns[col.ColumnHandle].Visible = false;
                                else if (col.FieldName == Resources.SR.UserTaxClass)
                                {
                                    this.gridUserTaxClassesView.Columns[col.ColumnHandle].OptionsColumn.AllowEdit = false;
                                    this.gridUserTaxClassesView.Columns[col.ColumnHandle].OptionsColumn.ReadOnly = true;
                                }
                            }

                            foreach (GridColumn col in this.gridProductTaxClassesView.Columns)
                            {
                                if (col.FieldName == "ID")
                                    this.gridProductTaxClassesView.Columns[col.ColumnHandle].Visible = false;
                                else if (col.FieldName == Resources.SR.ProductTaxClass)
                                {
                                    this.gridProductTaxClassesView.Columns[col.ColumnHandle].OptionsColumn.AllowEdit = false;
                                    this.gridProductTaxClassesView.Columns[col.ColumnHandle].OptionsColumn.ReadOnly = true;
                                }
                            }

                            // Both the rate name and the external ID text are made read-only,
                            // which leaves only ToExclude editable.
                            foreach (GridColumn col in this.gridTaxRatesView.Columns)
                            {
                                if (col.FieldName == "ID")
                                    this.gridTaxRatesView.Columns[col.ColumnHandle].Visible = false;
                                else if (col.FieldName == Resources.SR.TaxRates || col.FieldName == Resources.SR.TaxRateExternalID)
                                {
                                    this.gridTaxRatesView.Columns[col.ColumnHandle].OptionsColumn.AllowEdit = false;
                                    this.gridTaxRatesView.Columns[col.ColumnHandle].OptionsColumn.ReadOnly = true;
                                }
                            }
                        }
                        else
                            _dataTaxRule = null;
                    }
                }
            }
        }

        /// <summary>
        /// This handler is attached to the user tax classes view. It saves a single checkbox toggle
        /// to the selected rule.
        /// </summary>
        private void gridUserTaxClassesView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // This is the data row that was just edited, taken by the event's row handle.
            var dynEntity = this.gridUserTaxClassesView.GetDataRow(e.RowHandle);
            // Only the ToExclude checkbox is saved. The name cells are read-only.
            if (e.Column.FieldName == Resources.SR.ToExclude && _dataTaxRule != null)
            {
                // The loop turns the edited row into its ID. For example, with exclude "[3]",
                // checking ID 17 gives "[3][17]", and then unchecking 3 gives "[17]".
                foreach (DataRow row in _UserTaxClassesDataTable.Rows)
                {
                    // This is a reference comparison of two boxed objects, not a string
                    // comparison, so it only matches when both cells hold the same string
                    // instance. The loop stops at the first row that matches.
                    if (row[Resources.SR.UserTaxClass] == dynEntity[Resources.SR.UserTaxClass])
                    {
                        // The ID is appended only when it is absent, so the exclude string never
                        // holds the same "[id]" twice. Appending to null gives just "[id]",
                        // because string concatenation treats null as empty.
                        if ((bool)e.Value == true && (_dataTaxRule.UserTaxClassesToExclude == null || (_dataTaxRule.UserTaxClassesToExclude != null && !STRUtils.Contains(_dataTaxRule.UserTaxClassesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]))))))
                            _dataTaxRule.UserTaxClassesToExclude += STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]));
                        else if ((bool)e.Value == false && (_dataTaxRule.UserTaxClassesToExclude != null && STRUtils.Contains(_dataTaxRule.UserTaxClassesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])))))
                            _dataTaxRule.UserTaxClassesToExclude = STRUtils.StringReplace(_dataTaxRule.UserTaxClassesToExclude.ToString(), STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])), "", true);
                        // Clearing Uploaded flags the rule to be sent again. The update is saved
                        // immediately on every checkbox change; there is no separate save step.
                        _dataTaxRule.Uploaded = null;
                        // The save happens inside the loop, so only a name match causes a save.
                        // With no match nothing is written.
                        _TaxRulesCRUDService.Update(_dataTaxRule);
                        // The loop stops after the first save, so one toggle never saves twice.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This handler is attached to the product tax classes view and mirrors the user tax class
        /// handler.
        /// </summary>
        private void gridProductTaxClassesView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView _view = (GridView)sender;
            // The row is read through the sender here. In the user tax class handler it is read
            // through the view field.
            System.Data.DataRow _dataRow = _view.GetDataRow(e.RowHandle);
            // The logic matches the user tax class handler; see that method for the add and remove
            // rules.
            if (e.Column.FieldName == Resources.SR.ToExclude && _dataTaxRule != null)
            {
                foreach (DataRow row in _ProductTaxClassesDataTable.Rows)
                {
                    // This is a reference comparison, the same as in the user tax class handler.
                    // The first matching row decides which ID is toggled.
                    if (row[Resources.SR.ProductTaxClass] == _dataRow[Resources.SR.ProductTaxClass])
                    {
                        // A check adds the row's "[id]" only when it is missing. An uncheck
                        // removes it only when it is present. Any other combination saves the rule
                        // unchanged.
                        if ((bool)e.Value == true && (_dataTaxRule.ProductTaxClassesToExclude == null || (_dataTaxRule.ProductTaxClassesToExclude != null && !STRUtils.Contains(_dataTaxRule.ProductTaxClassesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]))))))
                            _dataTaxRule.ProductTaxClassesToExclude += STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]));
                        else if ((bool)e.Value == false && (_dataTaxRule.ProductTaxClassesToExclude != null && STRUtils.Contains(_dataTaxRule.ProductTaxClassesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])))))
                            _dataTaxRule.ProductTaxClassesToExclude = STRUtils.StringReplace(_dataTaxRule.ProductTaxClassesToExclude.ToString(), STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])), "", true);
                        _dataTaxRule.Uploaded = null;
                        // Each toggle is saved at once, with Uploaded already cleared.
                        _TaxRulesCRUDService.Update(_dataTaxRule);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This handler is attached to the master view. It saves a rename after checking that the
        /// new name is not already used.
        /// </summary>
        private void gridTaxRulesView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView _view = (GridView)sender;
            // After the rename the grid row already holds the new text, and the service record is
            // updated from it.
            System.Data.DataRow _dataRow = _view.GetDataRow(e.RowHandle);
            // Only edits to the Name column are saved. All other columns are set to read-only when
            // a rule is selected.
            if (e.Column.FieldName == "Name" && (_dataTaxRule != null))
            {
                // Both values are captured before they are changed, so a rejected rename can put
                // the object back exactly.
                var _previousName = _dataTaxRule.Name;
                var _previousUploaded = _dataTaxRule.Uploaded;
                // ToString on the cell gives the edited text. A DBNull cell would give an empty
                // name.
                _dataTaxRule.Name = _dataRow["Name"].ToString();
                _dataTaxRule.Uploaded = null;

                // Uniqueness is checked by an exact Name match over everything the service
                // returns. If the name is unchanged, the rule's own record counts as a match and
                // triggers the warning.
                using (ITCEqualExpression crit = new ITCEqualExpression("Name", _dataTaxRule.Name))
                {
                    // For example, renaming a rule from "A" to "B" while another rule is named "B"
                    // returns one match. That shows the warning instead of saving.
                    if (_TaxRulesCRUDService.Select(Helper.InnerServicesHelper.Identity, crit, null).Count == 0)
                        _TaxRulesCRUDService.Update(_dataTaxRule);
                    else
                    {
                        // The warning uses the parent's caption as its title, so the control must
                        // be hosted in a parent by the time a rename is made.
                        MessageBox.Show(this, STRUtils.Format(Resources.SR.TaxRuleNameAlreadyExists, _dataTaxRule.Name), this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // This reverts the grid row, and _dataTaxRule gets back its previous
                        // name and Uploaded value in memory.
                        _view.CancelUpdateCurrentRow();
                        // These assignments undo only the in-memory changes. Nothing was saved on
                        // this path, so the stored record keeps its old name.
                        _dataTaxRule.Name = _previousName;
                        _dataTaxRule.Uploaded = _previousUploaded;
                    }
                }
            }
        }

        /// <summary>
        /// The logic matches the user tax class handler, but rows are matched by rate name.
        /// </summary>
        private void gridTaxRatesView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // This is the tax rates row that was just edited.
            var dynEntity = this.gridTaxRatesView.GetDataRow(e.RowHandle);
            // Only ToExclude edits are handled. The name and external ID columns are read-only
            // once a rule is selected.
            if (e.Column.FieldName == Resources.SR.ToExclude && _dataTaxRule != null)
            {
                foreach (DataRow row in _TaxRatesDataTable.Rows)
                {
                    // This is a reference comparison on the rate name cell. Two rates with equal
                    // names are still told apart only if they are distinct string instances.
                    if (row[Resources.SR.TaxRates] == dynEntity[Resources.SR.TaxRates])
                    {
                        // Adding and removing follow the same "[id]" rules as the class handlers,
                        // applied to TaxRatesToExclude.
                        if ((bool)e.Value == true && (_dataTaxRule.TaxRatesToExclude == null || (_dataTaxRule.TaxRatesToExclude != null && !STRUtils.Contains(_dataTaxRule.TaxRatesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]))))))
                            _dataTaxRule.TaxRatesToExclude += STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]));
                        else if ((bool)e.Value == false && (_dataTaxRule.TaxRatesToExclude != null && STRUtils.Contains(_dataTaxRule.TaxRatesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])))))
                            _dataTaxRule.TaxRatesToExclude = STRUtils.StringReplace(_dataTaxRule.TaxRatesToExclude.ToString(), STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])), "", true);
                        _dataTaxRule.Uploaded = null;
                        // Each rate toggle is saved at once, like the class toggles.
                        _TaxRulesCRUDService.Update(_dataTaxRule);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The grid's own menu is replaced by the include/exclude strip, whatever the hit location.
        /// </summary>
        private void gridTaxRatesView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The strip is shown at the event's point, relative to the grid control, so it opens
            // where the user clicked.
            this.gridTaxRatesClassContextMenuStrip.Show(this.gridTaxRatesView.GridControl, e.Point);
        }

        private void gridTaxRatesIncludeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no rule selected there is nothing to clear or save.
            if (_dataTaxRule == null)
                return;
            // Setting this to null includes every rate. Uploaded is cleared before saving.
            _dataTaxRule.TaxRatesToExclude = null;
            // Uploaded is cleared here as well, so the include-all change is flagged like any
            // single toggle.
            _dataTaxRule.Uploaded = null;
            _TaxRulesCRUDService.Update(_dataTaxRule);
            // The rebuild with a null exclude list leaves every ToExclude cell DBNull, so every
            // checkbox comes back unchecked. This makes the grid match the saved state.
            TaxRatesDataTable(_dataTaxRule.TaxRates, _dataTaxRule.TaxRatesToExclude);
            gridTaxRatesControl.DataSource = _TaxRatesDataTable;
            // RefreshData redraws the view after the new table is bound.
            this.gridTaxRatesView.RefreshData();
        }

        private void gridTaxRatesExcludeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The table check avoids enumerating a table freed because the rule listed no rates.
            if (_dataTaxRule == null || _TaxRatesDataTable == null)
                return;
            // The IDs come from the rows currently shown. A rate ID listed in TaxRates but no
            // longer returned by the service is not added.
            foreach (DataRow row in _TaxRatesDataTable.Rows)
            {
                // For example, with exclude "[3]" and rows for 3 and 17, only "[17]" is added,
                // which gives "[3][17]". IDs that are already listed are never repeated.
                if (_dataTaxRule.TaxRatesToExclude == null || (_dataTaxRule.TaxRatesToExclude != null && !STRUtils.Contains(_dataTaxRule.TaxRatesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])))))
                    _dataTaxRule.TaxRatesToExclude += STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]));
            }
            // Uploaded is cleared before saving.
            _dataTaxRule.Uploaded = null;
            // One save covers every ID added by the loop.
            _TaxRulesCRUDService.Update(_dataTaxRule);
            // The rebuild re-runs one query per bracketed rate ID, then marks every listed row as
            // excluded.
            TaxRatesDataTable(_dataTaxRule.TaxRates, _dataTaxRule.TaxRatesToExclude);
            gridTaxRatesControl.DataSource = _TaxRatesDataTable;
            this.gridTaxRatesView.RefreshData();
        }

        private void gridProductTaxClassIncludeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_dataTaxRule == null)
                return;
            // This clears Uploaded and saves. The grid is then rebuilt from the stored
            // strings so the checkboxes match the saved state.
            _dataTaxRule.ProductTaxClassesToExclude = null;
            _dataTaxRule.Uploaded = null;
            // The include-all change is saved before the grid is rebuilt.
            _TaxRulesCRUDService.Update(_dataTaxRule);
            ProductTaxClassesDataTable(_dataTaxRule.ProductTaxClasses, _dataTaxRule.ProductTaxClassesToExclude);
            gridProductTaxClassesControl.DataSource = _ProductTaxClassesDataTable;
            this.gridProductTaxClassesView.RefreshData();
        }

        private void gridProductTaxClassExcludeAllStripMenuItem_Click(object sender, EventArgs e)
        {
            // The table is null-checked because the loop below walks it.
            if (_dataTaxRule == null || _ProductTaxClassesDataTable == null)
                return;
            foreach (DataRow row in _ProductTaxClassesDataTable.Rows)
            {
                // Only product class IDs that are not yet present are appended, as in the tax
                // rates exclude-all handler.
                if (_dataTaxRule.ProductTaxClassesToExclude == null || (_dataTaxRule.ProductTaxClassesToExclude != null && !STRUtils.Contains(_dataTaxRule.ProductTaxClassesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])))))
                    _dataTaxRule.ProductTaxClassesToExclude += STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]));
            }
            // Uploaded is cleared here, as when a single product tax class is toggled.
            _dataTaxRule.Uploaded = null;
            // One save covers all the added IDs.
            _TaxRulesCRUDService.Update(_dataTaxRule);
            ProductTaxClassesDataTable(_dataTaxRule.ProductTaxClasses, _dataTaxRule.ProductTaxClassesToExclude);
            gridProductTaxClassesControl.DataSource = _ProductTaxClassesDataTable;
            // The rebuilt table shows every listed product class as excluded.
            this.gridProductTaxClassesView.RefreshData();
        }

        private void gridUserTaxClassIncludeAllStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_dataTaxRule == null)
                return;
            // Setting this to null includes every user tax class. Uploaded is cleared.
            _dataTaxRule.UserTaxClassesToExclude = null;
            _dataTaxRule.Uploaded = null;
            // The rule is saved with an empty user tax class exclusion before the grid is rebuilt.
            _TaxRulesCRUDService.Update(_dataTaxRule);
            UserTaxClassesDataTable(_dataTaxRule.UserTaxClasses, _dataTaxRule.UserTaxClassesToExclude);
            gridUserTaxClassesControl.DataSource = _UserTaxClassesDataTable;
            // After the rebuild every user tax class row shows an unchecked ToExclude box.
            this.gridUserTaxClassesView.RefreshData();
        }

        private void gridUserTaxClassExcludeAllStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_dataTaxRule == null || _UserTaxClassesDataTable == null)
                return;
            // Each shown row contributes its ID once. Rows already in the exclude string are
            // skipped.
            foreach (DataRow row in _UserTaxClassesDataTable.Rows)
            {
                if (_dataTaxRule.UserTaxClassesToExclude == null || (_dataTaxRule.UserTaxClassesToExclude != null && !STRUtils.Contains(_dataTaxRule.UserTaxClassesToExclude, STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"])))))
                    _dataTaxRule.UserTaxClassesToExclude += STRUtils.Format("[{0}]", Convert.ToInt32(row["ID"]));
            }
            // Uploaded is cleared before this save, as when a single user tax class is
            // toggled.
            _dataTaxRule.Uploaded = null;
            // One save covers the whole exclude-all change.
            _TaxRulesCRUDService.Update(_dataTaxRule);
            UserTaxClassesDataTable(_dataTaxRule.UserTaxClasses, _dataTaxRule.UserTaxClassesToExclude);
            gridUserTaxClassesControl.DataSource = _UserTaxClassesDataTable;
            // The refreshed grid shows every listed user tax class as excluded.
            this.gridUserTaxClassesView.RefreshData();
        }

        private void gridUserTaxClassesView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The user tax class strip replaces the grid menu and is shown at the click point.
            this.gridUserTaxClassContextMenuStrip.Show(this.gridUserTaxClassesView.GridControl, e.Point);
        }

        private void gridProductTaxClassesView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The product tax class strip replaces the grid menu and is shown at the click point.
            this.gridProductTaxClassContextMenuStrip.Show(this.gridProductTaxClassesView.GridControl, e.Point);
        }

        /// <summary>
        /// Only the designer container is disposed here. It holds the two binding sources and the
        /// three context menu strips that were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three nested split containers: the master grid on the left, then the user tax
        /// classes, product tax classes and tax rates grids. It binds the master grid through
        /// TaxRulesBindingSource to the TaxRules table, enables multi-select there, limits names to
        /// 50 characters, and wires the Load, SelectionChanged, CellValueChanged, PopupMenuShowing
        /// and menu Click handlers. Only the product tax classes view allows row deletion.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxRulesUserControl));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridTaxRulesControl = new DevExpress.XtraGrid.GridControl();
            this.TaxRulesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TaxRulesDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TaxRulesDataSet = new Ox.DataPlug.Application.DataSet.TaxRulesDataSet();
            this.gridTaxRulesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.taxRuleNameTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPriority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentToValnetia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductTaxClasses = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserTaxClasses = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserTaxClassesToExclude = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductTaxClassesToExclude = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxRatesToExclude = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gridUserTaxClassesControl = new DevExpress.XtraGrid.GridControl();
            this.gridUserTaxClassesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.gridProductTaxClassesControl = new DevExpress.XtraGrid.GridControl();
            this.gridProductTaxClassesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridTaxRatesControl = new DevExpress.XtraGrid.GridControl();
            this.gridTaxRatesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TaxRulesTableAdapter = new Ox.DataPlug.Application.DataSet.TaxRulesDataSetTableAdapters.TaxRulesTableAdapter();
            this.SentToValnetia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionValueName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTaxRatesClassContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridTaxRatesIncludeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridTaxRatesExcludeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridProductTaxClassContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridProductTaxClassIncludeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridProductTaxClassExcludeAllStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridUserTaxClassContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridUserTaxClassIncludeAllStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridUserTaxClassExcludeAllStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRulesControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxRulesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxRulesDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxRulesDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRulesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxRuleNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserTaxClassesControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserTaxClassesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProductTaxClassesControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProductTaxClassesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRatesControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRatesView)).BeginInit();
            this.gridTaxRatesClassContextMenuStrip.SuspendLayout();
            this.gridProductTaxClassContextMenuStrip.SuspendLayout();
            this.gridUserTaxClassContextMenuStrip.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.gridTaxRulesControl);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // gridTaxRulesControl
            // 
            resources.ApplyResources(this.gridTaxRulesControl, "gridTaxRulesControl");
            this.gridTaxRulesControl.DataSource = this.TaxRulesBindingSource;
            this.gridTaxRulesControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridTaxRulesControl.EmbeddedNavigator.AccessibleDescription");
            this.gridTaxRulesControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridTaxRulesControl.EmbeddedNavigator.AccessibleName");
            this.gridTaxRulesControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridTaxRulesControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.Anchor")));
            this.gridTaxRulesControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.BackgroundImage")));
            this.gridTaxRulesControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridTaxRulesControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.ImeMode")));
            this.gridTaxRulesControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.MaximumSize")));
            this.gridTaxRulesControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.TextLocation")));
            this.gridTaxRulesControl.EmbeddedNavigator.ToolTip = resources.GetString("gridTaxRulesControl.EmbeddedNavigator.ToolTip");
            this.gridTaxRulesControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridTaxRulesControl.EmbeddedNavigator.ToolTipIconType")));
            this.gridTaxRulesControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridTaxRulesControl.EmbeddedNavigator.ToolTipTitle");
            this.gridTaxRulesControl.MainView = this.gridTaxRulesView;
            this.gridTaxRulesControl.Name = "gridTaxRulesControl";
            this.gridTaxRulesControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.taxRuleNameTextEdit});
            this.gridTaxRulesControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridTaxRulesView});
            // 
            // TaxRulesBindingSource
            // 
            this.TaxRulesBindingSource.DataMember = "TaxRules";
            this.TaxRulesBindingSource.DataSource = this.TaxRulesDataSet;
            // 
            // TaxRulesDataSetBindingSource
            // 
            this.TaxRulesDataSetBindingSource.DataSource = this.TaxRulesDataSet;
            this.TaxRulesDataSetBindingSource.Position = 0;
            // 
            // TaxRulesDataSet
            // 
            this.TaxRulesDataSet.DataSetName = "TaxRulesDataSet";
            this.TaxRulesDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridTaxRulesView
            // 
            resources.ApplyResources(this.gridTaxRulesView, "gridTaxRulesView");
            this.gridTaxRulesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colPriority,
            this.colValnetiaID,
            this.colSentToValnetia,
            this.colAccountsID,
            this.colCreated,
            this.colID,
            this.colModified,
            this.colProductTaxClasses,
            this.colUserTaxClasses,
            this.colTaxRates,
            this.colUserTaxClassesToExclude,
            this.colProductTaxClassesToExclude,
            this.colTaxRatesToExclude,
            this.colExternalID,
            this.colAppID});
            this.gridTaxRulesView.GridControl = this.gridTaxRulesControl;
            this.gridTaxRulesView.Name = "gridTaxRulesView";
            this.gridTaxRulesView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridTaxRulesView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridTaxRulesView.OptionsCustomization.AllowFilter = false;
            this.gridTaxRulesView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridTaxRulesView.OptionsCustomization.AllowRowSizing = true;
            this.gridTaxRulesView.OptionsDetail.EnableMasterViewMode = false;
            this.gridTaxRulesView.OptionsLayout.StoreAllOptions = true;
            this.gridTaxRulesView.OptionsLayout.StoreAppearance = true;
            this.gridTaxRulesView.OptionsMenu.EnableColumnMenu = false;
            this.gridTaxRulesView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridTaxRulesView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridTaxRulesView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridTaxRulesView.OptionsSelection.MultiSelect = true;
            this.gridTaxRulesView.OptionsView.EnableAppearanceOddRow = true;
            this.gridTaxRulesView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridTaxRulesView_SelectionChanged);
            this.gridTaxRulesView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridTaxRulesView_CellValueChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.ColumnEdit = this.taxRuleNameTextEdit;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // taxRuleNameTextEdit
            // 
            resources.ApplyResources(this.taxRuleNameTextEdit, "taxRuleNameTextEdit");
            this.taxRuleNameTextEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("taxRuleNameTextEdit.Mask.AutoComplete")));
            this.taxRuleNameTextEdit.Mask.BeepOnError = ((bool)(resources.GetObject("taxRuleNameTextEdit.Mask.BeepOnError")));
            this.taxRuleNameTextEdit.Mask.EditMask = resources.GetString("taxRuleNameTextEdit.Mask.EditMask");
            this.taxRuleNameTextEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("taxRuleNameTextEdit.Mask.IgnoreMaskBlank")));
            this.taxRuleNameTextEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("taxRuleNameTextEdit.Mask.MaskType")));
            this.taxRuleNameTextEdit.Mask.PlaceHolder = ((char)(resources.GetObject("taxRuleNameTextEdit.Mask.PlaceHolder")));
            this.taxRuleNameTextEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("taxRuleNameTextEdit.Mask.SaveLiteral")));
            this.taxRuleNameTextEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("taxRuleNameTextEdit.Mask.ShowPlaceHolders")));
            this.taxRuleNameTextEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("taxRuleNameTextEdit.Mask.UseMaskAsDisplayFormat")));
            this.taxRuleNameTextEdit.MaxLength = 50;
            this.taxRuleNameTextEdit.Name = "taxRuleNameTextEdit";
            // 
            // colPriority
            // 
            resources.ApplyResources(this.colPriority, "colPriority");
            this.colPriority.FieldName = "Priority";
            this.colPriority.Name = "colPriority";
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
            // colAccountsID
            // 
            resources.ApplyResources(this.colAccountsID, "colAccountsID");
            this.colAccountsID.FieldName = "AccountsID";
            this.colAccountsID.Name = "colAccountsID";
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
            // colProductTaxClasses
            // 
            resources.ApplyResources(this.colProductTaxClasses, "colProductTaxClasses");
            this.colProductTaxClasses.FieldName = "ProductTaxClasses";
            this.colProductTaxClasses.Name = "colProductTaxClasses";
            // 
            // colUserTaxClasses
            // 
            resources.ApplyResources(this.colUserTaxClasses, "colUserTaxClasses");
            this.colUserTaxClasses.FieldName = "UserTaxClasses";
            this.colUserTaxClasses.Name = "colUserTaxClasses";
            // 
            // colTaxRates
            // 
            resources.ApplyResources(this.colTaxRates, "colTaxRates");
            this.colTaxRates.FieldName = "TaxRates";
            this.colTaxRates.Name = "colTaxRates";
            // 
            // colUserTaxClassesToExclude
            // 
            resources.ApplyResources(this.colUserTaxClassesToExclude, "colUserTaxClassesToExclude");
            this.colUserTaxClassesToExclude.FieldName = "UserTaxClassesToExclude";
            this.colUserTaxClassesToExclude.Name = "colUserTaxClassesToExclude";
            // 
            // colProductTaxClassesToExclude
            // 
            resources.ApplyResources(this.colProductTaxClassesToExclude, "colProductTaxClassesToExclude");
            this.colProductTaxClassesToExclude.FieldName = "ProductTaxClassesToExclude";
            this.colProductTaxClassesToExclude.Name = "colProductTaxClassesToExclude";
            // 
            // colTaxRatesToExclude
            // 
            resources.ApplyResources(this.colTaxRatesToExclude, "colTaxRatesToExclude");
            this.colTaxRatesToExclude.FieldName = "TaxRatesToExclude";
            this.colTaxRatesToExclude.Name = "colTaxRatesToExclude";
            // 
            // colExternalID
            // 
            resources.ApplyResources(this.colExternalID, "colExternalID");
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            // 
            // colAppID
            // 
            resources.ApplyResources(this.colAppID, "colAppID");
            this.colAppID.FieldName = "AppID";
            this.colAppID.Name = "colAppID";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.gridUserTaxClassesControl);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            // 
            // gridUserTaxClassesControl
            // 
            resources.ApplyResources(this.gridUserTaxClassesControl, "gridUserTaxClassesControl");
            this.gridUserTaxClassesControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridUserTaxClassesControl.EmbeddedNavigator.AccessibleDescription");
            this.gridUserTaxClassesControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridUserTaxClassesControl.EmbeddedNavigator.AccessibleName");
            this.gridUserTaxClassesControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.Anchor")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.BackgroundImage")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.ImeMode")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.MaximumSize")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.TextLocation")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.ToolTip = resources.GetString("gridUserTaxClassesControl.EmbeddedNavigator.ToolTip");
            this.gridUserTaxClassesControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridUserTaxClassesControl.EmbeddedNavigator.ToolTipIconType")));
            this.gridUserTaxClassesControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridUserTaxClassesControl.EmbeddedNavigator.ToolTipTitle");
            this.gridUserTaxClassesControl.MainView = this.gridUserTaxClassesView;
            this.gridUserTaxClassesControl.Name = "gridUserTaxClassesControl";
            this.gridUserTaxClassesControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridUserTaxClassesView});
            // 
            // gridUserTaxClassesView
            // 
            resources.ApplyResources(this.gridUserTaxClassesView, "gridUserTaxClassesView");
            this.gridUserTaxClassesView.GridControl = this.gridUserTaxClassesControl;
            this.gridUserTaxClassesView.Name = "gridUserTaxClassesView";
            this.gridUserTaxClassesView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridUserTaxClassesView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridUserTaxClassesView.OptionsCustomization.AllowFilter = false;
            this.gridUserTaxClassesView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridUserTaxClassesView.OptionsCustomization.AllowRowSizing = true;
            this.gridUserTaxClassesView.OptionsDetail.EnableMasterViewMode = false;
            this.gridUserTaxClassesView.OptionsLayout.StoreAllOptions = true;
            this.gridUserTaxClassesView.OptionsLayout.StoreAppearance = true;
            this.gridUserTaxClassesView.OptionsMenu.EnableColumnMenu = false;
            this.gridUserTaxClassesView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridUserTaxClassesView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridUserTaxClassesView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridUserTaxClassesView.OptionsView.EnableAppearanceOddRow = true;
            this.gridUserTaxClassesView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridUserTaxClassesView_PopupMenuShowing);
            this.gridUserTaxClassesView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridUserTaxClassesView_CellValueChanged);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            resources.ApplyResources(this.splitContainer3.Panel1, "splitContainer3.Panel1");
            this.splitContainer3.Panel1.Controls.Add(this.gridProductTaxClassesControl);
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.Controls.Add(this.gridTaxRatesControl);
            // 
            // gridProductTaxClassesControl
            // 
            resources.ApplyResources(this.gridProductTaxClassesControl, "gridProductTaxClassesControl");
            this.gridProductTaxClassesControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridProductTaxClassesControl.EmbeddedNavigator.AccessibleDescription");
            this.gridProductTaxClassesControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridProductTaxClassesControl.EmbeddedNavigator.AccessibleName");
            this.gridProductTaxClassesControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.Anchor")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.BackgroundImage")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.ImeMode")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.MaximumSize")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.TextLocation")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.ToolTip = resources.GetString("gridProductTaxClassesControl.EmbeddedNavigator.ToolTip");
            this.gridProductTaxClassesControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridProductTaxClassesControl.EmbeddedNavigator.ToolTipIconType")));
            this.gridProductTaxClassesControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridProductTaxClassesControl.EmbeddedNavigator.ToolTipTitle");
            this.gridProductTaxClassesControl.MainView = this.gridProductTaxClassesView;
            this.gridProductTaxClassesControl.Name = "gridProductTaxClassesControl";
            this.gridProductTaxClassesControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridProductTaxClassesView});
            // 
            // gridProductTaxClassesView
            // 
            resources.ApplyResources(this.gridProductTaxClassesView, "gridProductTaxClassesView");
            this.gridProductTaxClassesView.GridControl = this.gridProductTaxClassesControl;
            this.gridProductTaxClassesView.Name = "gridProductTaxClassesView";
            this.gridProductTaxClassesView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridProductTaxClassesView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridProductTaxClassesView.OptionsCustomization.AllowFilter = false;
            this.gridProductTaxClassesView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridProductTaxClassesView.OptionsCustomization.AllowRowSizing = true;
            this.gridProductTaxClassesView.OptionsDetail.EnableMasterViewMode = false;
            this.gridProductTaxClassesView.OptionsLayout.StoreAllOptions = true;
            this.gridProductTaxClassesView.OptionsLayout.StoreAppearance = true;
            this.gridProductTaxClassesView.OptionsMenu.EnableColumnMenu = false;
            this.gridProductTaxClassesView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridProductTaxClassesView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridProductTaxClassesView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridProductTaxClassesView.OptionsView.EnableAppearanceOddRow = true;
            this.gridProductTaxClassesView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridProductTaxClassesView_PopupMenuShowing);
            this.gridProductTaxClassesView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridProductTaxClassesView_CellValueChanged);
            // 
            // gridTaxRatesControl
            // 
            resources.ApplyResources(this.gridTaxRatesControl, "gridTaxRatesControl");
            this.gridTaxRatesControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridTaxRatesControl.EmbeddedNavigator.AccessibleDescription");
            this.gridTaxRatesControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridTaxRatesControl.EmbeddedNavigator.AccessibleName");
            this.gridTaxRatesControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridTaxRatesControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.Anchor")));
            this.gridTaxRatesControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.BackgroundImage")));
            this.gridTaxRatesControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridTaxRatesControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.ImeMode")));
            this.gridTaxRatesControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.MaximumSize")));
            this.gridTaxRatesControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.TextLocation")));
            this.gridTaxRatesControl.EmbeddedNavigator.ToolTip = resources.GetString("gridTaxRatesControl.EmbeddedNavigator.ToolTip");
            this.gridTaxRatesControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridTaxRatesControl.EmbeddedNavigator.ToolTipIconType")));
            this.gridTaxRatesControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridTaxRatesControl.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.RelationName = "Level1";
            this.gridTaxRatesControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridTaxRatesControl.MainView = this.gridTaxRatesView;
            this.gridTaxRatesControl.Name = "gridTaxRatesControl";
            this.gridTaxRatesControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridTaxRatesView});
            // 
            // gridTaxRatesView
            // 
            resources.ApplyResources(this.gridTaxRatesView, "gridTaxRatesView");
            this.gridTaxRatesView.GridControl = this.gridTaxRatesControl;
            this.gridTaxRatesView.Name = "gridTaxRatesView";
            this.gridTaxRatesView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridTaxRatesView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridTaxRatesView.OptionsCustomization.AllowFilter = false;
            this.gridTaxRatesView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridTaxRatesView.OptionsCustomization.AllowRowSizing = true;
            this.gridTaxRatesView.OptionsDetail.EnableMasterViewMode = false;
            this.gridTaxRatesView.OptionsLayout.StoreAllOptions = true;
            this.gridTaxRatesView.OptionsLayout.StoreAppearance = true;
            this.gridTaxRatesView.OptionsMenu.EnableColumnMenu = false;
            this.gridTaxRatesView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridTaxRatesView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridTaxRatesView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridTaxRatesView.OptionsView.EnableAppearanceOddRow = true;
            this.gridTaxRatesView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridTaxRatesView_PopupMenuShowing);
            this.gridTaxRatesView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridTaxRatesView_CellValueChanged);
            // 
            // TaxRulesTableAdapter
            // 
            this.TaxRulesTableAdapter.ClearBeforeFill = true;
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
            // gridTaxRatesClassContextMenuStrip
            // 
            resources.ApplyResources(this.gridTaxRatesClassContextMenuStrip, "gridTaxRatesClassContextMenuStrip");
            this.gridTaxRatesClassContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridTaxRatesIncludeAllToolStripMenuItem,
            this.gridTaxRatesExcludeAllToolStripMenuItem});
            this.gridTaxRatesClassContextMenuStrip.Name = "gridContextMenuStrip";
            // 
            // gridTaxRatesIncludeAllToolStripMenuItem
            // 
            resources.ApplyResources(this.gridTaxRatesIncludeAllToolStripMenuItem, "gridTaxRatesIncludeAllToolStripMenuItem");
            this.gridTaxRatesIncludeAllToolStripMenuItem.Name = "gridTaxRatesIncludeAllToolStripMenuItem";
            this.gridTaxRatesIncludeAllToolStripMenuItem.Click += new System.EventHandler(this.gridTaxRatesIncludeAllToolStripMenuItem_Click);
            // 
            // gridTaxRatesExcludeAllToolStripMenuItem
            // 
            resources.ApplyResources(this.gridTaxRatesExcludeAllToolStripMenuItem, "gridTaxRatesExcludeAllToolStripMenuItem");
            this.gridTaxRatesExcludeAllToolStripMenuItem.Name = "gridTaxRatesExcludeAllToolStripMenuItem";
            this.gridTaxRatesExcludeAllToolStripMenuItem.Click += new System.EventHandler(this.gridTaxRatesExcludeAllToolStripMenuItem_Click);
            // 
            // gridProductTaxClassContextMenuStrip
            // 
            resources.ApplyResources(this.gridProductTaxClassContextMenuStrip, "gridProductTaxClassContextMenuStrip");
            this.gridProductTaxClassContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridProductTaxClassIncludeAllToolStripMenuItem,
            this.gridProductTaxClassExcludeAllStripMenuItem});
            this.gridProductTaxClassContextMenuStrip.Name = "gridContextMenuStrip";
            // 
            // gridProductTaxClassIncludeAllToolStripMenuItem
            // 
            resources.ApplyResources(this.gridProductTaxClassIncludeAllToolStripMenuItem, "gridProductTaxClassIncludeAllToolStripMenuItem");
            this.gridProductTaxClassIncludeAllToolStripMenuItem.Name = "gridProductTaxClassIncludeAllToolStripMenuItem";
            this.gridProductTaxClassIncludeAllToolStripMenuItem.Click += new System.EventHandler(this.gridProductTaxClassIncludeAllToolStripMenuItem_Click);
            // 
            // gridProductTaxClassExcludeAllStripMenuItem
            // 
            resources.ApplyResources(this.gridProductTaxClassExcludeAllStripMenuItem, "gridProductTaxClassExcludeAllStripMenuItem");
            this.gridProductTaxClassExcludeAllStripMenuItem.Name = "gridProductTaxClassExcludeAllStripMenuItem";
            this.gridProductTaxClassExcludeAllStripMenuItem.Click += new System.EventHandler(this.gridProductTaxClassExcludeAllStripMenuItem_Click);
            // 
            // gridUserTaxClassContextMenuStrip
            // 
            resources.ApplyResources(this.gridUserTaxClassContextMenuStrip, "gridUserTaxClassContextMenuStrip");
            this.gridUserTaxClassContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridUserTaxClassIncludeAllStripMenuItem,
            this.gridUserTaxClassExcludeAllStripMenuItem});
            this.gridUserTaxClassContextMenuStrip.Name = "gridContextMenuStrip";
            // 
            // gridUserTaxClassIncludeAllStripMenuItem
            // 
            resources.ApplyResources(this.gridUserTaxClassIncludeAllStripMenuItem, "gridUserTaxClassIncludeAllStripMenuItem");
            this.gridUserTaxClassIncludeAllStripMenuItem.Name = "gridUserTaxClassIncludeAllStripMenuItem";
            this.gridUserTaxClassIncludeAllStripMenuItem.Click += new System.EventHandler(this.gridUserTaxClassIncludeAllStripMenuItem_Click);
            // 
            // gridUserTaxClassExcludeAllStripMenuItem
            // 
            resources.ApplyResources(this.gridUserTaxClassExcludeAllStripMenuItem, "gridUserTaxClassExcludeAllStripMenuItem");
            this.gridUserTaxClassExcludeAllStripMenuItem.Name = "gridUserTaxClassExcludeAllStripMenuItem";
            this.gridUserTaxClassExcludeAllStripMenuItem.Click += new System.EventHandler(this.gridUserTaxClassExcludeAllStripMenuItem_Click);
            // 
            // TaxRulesUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "TaxRulesUserControl";
            this.Load += new System.EventHandler(this.TaxRulesControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRulesControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxRulesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxRulesDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxRulesDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRulesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxRuleNameTextEdit)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserTaxClassesControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserTaxClassesView)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProductTaxClassesControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProductTaxClassesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRatesControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxRatesView)).EndInit();
            this.gridTaxRatesClassContextMenuStrip.ResumeLayout(false);
            this.gridProductTaxClassContextMenuStrip.ResumeLayout(false);
            this.gridUserTaxClassContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This container owns the binding sources and menu strips, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The outer splitter's distance is saved as TaxRulesSplitter1Distance.
        /// </summary>
        private SplitContainer splitContainer1;
        /// <summary>
        /// Its DataMember is "TaxRules", so the master grid shows the table that the Load handler
        /// fills.
        /// </summary>
        private System.Windows.Forms.BindingSource TaxRulesBindingSource;
        private System.Windows.Forms.BindingSource TaxRulesDataSetBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colModified;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPriority;
        /// <summary>
        /// This dataset is filled in the Load handler with constraints turned off.
        /// </summary>
        private TaxRulesDataSet TaxRulesDataSet;
        private TaxRulesTableAdapter TaxRulesTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn SentToValnetia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName3;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OptionValueName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private DevExpress.XtraGrid.Columns.GridColumn colSentToValnetia;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID;
        private DevExpress.XtraGrid.GridControl gridTaxRulesControl;
        /// <summary>
        /// This is the master view. Its selection drives the detail grids, and only its Name column
        /// is saved on edit.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridTaxRulesView;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID;
        /// <summary>
        /// Its distance is saved as TaxRulesSplitter2Distance.
        /// </summary>
        private SplitContainer splitContainer2;
        /// <summary>
        /// Its distance is saved as TaxRulesSplitter3Distance.
        /// </summary>
        private SplitContainer splitContainer3;
        private DevExpress.XtraGrid.GridControl gridUserTaxClassesControl;
        /// <summary>
        /// Its layout file is restored on load and written by SaveLayout.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridUserTaxClassesView;
        private DevExpress.XtraGrid.GridControl gridProductTaxClassesControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridProductTaxClassesView;
        private DevExpress.XtraGrid.GridControl gridTaxRatesControl;
        /// <summary>
        /// This view has no designer columns. The selection handler hides ID and locks the name and
        /// external ID columns after each bind.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridTaxRatesView;
        private DevExpress.XtraGrid.Columns.GridColumn colProductTaxClasses;
        private DevExpress.XtraGrid.Columns.GridColumn colUserTaxClasses;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn colUserTaxClassesToExclude;
        /// <summary>
        /// This editor caps tax rule names at 50 characters while typing.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit taxRuleNameTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colProductTaxClassesToExclude;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxRatesToExclude;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalID;
        private DevExpress.XtraGrid.Columns.GridColumn colAppID;
        /// <summary>
        /// Shown by the tax rates PopupMenuShowing handler. It holds the Include all and Exclude
        /// all items.
        /// </summary>
        private ContextMenuStrip gridTaxRatesClassContextMenuStrip;
        private ToolStripMenuItem gridTaxRatesExcludeAllToolStripMenuItem;
        private ToolStripMenuItem gridTaxRatesIncludeAllToolStripMenuItem;
        /// <summary>
        /// Shown by the product tax classes PopupMenuShowing handler.
        /// </summary>
        private ContextMenuStrip gridProductTaxClassContextMenuStrip;
        private ToolStripMenuItem gridProductTaxClassIncludeAllToolStripMenuItem;
        private ToolStripMenuItem gridProductTaxClassExcludeAllStripMenuItem;
        /// <summary>
        /// Shown by the user tax classes PopupMenuShowing handler. Its two items clear or fill
        /// UserTaxClassesToExclude.
        /// </summary>
        private ContextMenuStrip gridUserTaxClassContextMenuStrip;
        private ToolStripMenuItem gridUserTaxClassIncludeAllStripMenuItem;
        private ToolStripMenuItem gridUserTaxClassExcludeAllStripMenuItem;
    }
}
