// Stand-in for the DevExpress control suite over WinForms: XtraGrid (grid control, views, columns, summaries) over a DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A grid: shows and edits the rows of DataSource through a DataGridView, laid out by MainView.
    /// Row handles are the DataGridView's row indexes.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        readonly DataGridView grid;
        readonly NavigatorBase navigator;
        BaseView mainView;
        object dataSource;
        string dataMember = "";
        int updateCount;

        public GridControl()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = true,
                RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            navigator = new NavigatorBase { Dock = DockStyle.Bottom, Height = 0, Visible = false };
            Controls.Add(grid);
            Controls.Add(navigator);
            grid.CurrentCellChanged += (s, e) => (mainView as ColumnView)?.OnCurrentCellChanged();
            grid.SelectionChanged += (s, e) => (mainView as ColumnView)?.OnGridSelectionChanged();
            grid.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) (mainView as ColumnView)?.OnGridCellValueChanged(e.RowIndex, grid.Columns[e.ColumnIndex]); };
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grid.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) (mainView as GridView)?.OnRightClick(PointToClient(grid.PointToScreen(e.Location))); };
            grid.MouseDown += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var hit = grid.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0 && !grid.Rows[hit.RowIndex].Selected) { grid.ClearSelection(); grid.CurrentCell = grid.Rows[hit.RowIndex].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); }
            };
            grid.DoubleClick += (s, e) => { OnDoubleClick(e); mainView?.RaiseDoubleClick(e); };
            grid.Click += (s, e) => { OnClick(e); mainView?.RaiseClick(e); };
            grid.KeyDown += (s, e) => { OnKeyDown(e); mainView?.RaiseKeyDown(e); };
            grid.KeyUp += (s, e) => OnKeyUp(e);
            grid.KeyPress += (s, e) => OnKeyPress(e);
            grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            grid.DataError += (s, e) => { e.ThrowException = false; };
            grid.DataBindingComplete += (s, e) => (mainView as ColumnView)?.OnDataBound();
            MainView = new GridView();
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        internal DataGridView Grid => grid;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                RefreshGrid();
            }
        }

        /// <summary>
        /// The setter ignores its value here, so FocusedView always stays the main view; in
        /// DevExpress, setting FocusedView moves focus to the given view.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } set { } }
        public BaseView DefaultView => mainView;
        public List<BaseView> ViewCollection { get; } = new ViewList();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public PersistentRepository ExternalRepository { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public NavigatorBase EmbeddedNavigator => navigator;
        public object MenuManager { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }

        public bool UseEmbeddedNavigator
        {
            get { return navigator.Visible; }
            // The navigator always gets a height of zero here, so making it visible takes no room
            // and shows no bar; in DevExpress the embedded navigator appears as a bar at the
            // bottom of the grid.
            set { navigator.Visible = value; navigator.Height = value ? 0 : 0; }
        }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnSourceReset;
                dataSource = value;
                if (dataSource is IBindingList list) list.ListChanged += OnSourceReset;
                RefreshGrid();
            }
        }

        /// <summary>
        /// Mono's DataGridView binds its columns to the fields its source has when it is given that
        /// source: a source whose fields come later (a BindingSource given its list) is given again.
        /// </summary>
        void OnSourceReset(object sender, ListChangedEventArgs e)
        {
            if (updateCount > 0) return;
            PropertyDescriptorCollection fields = SourceFields();
            if (fields != null && grid.Columns.Cast<DataGridViewColumn>().Any(c => !c.IsDataBound && fields.Find(c.DataPropertyName ?? "", true) != null))
                Rebind();
        }

        /// <summary>The fields of the source's rows, null where the source gives none.</summary>
        PropertyDescriptorCollection SourceFields()
        {
            try { return ((CurrencyManager)BindingContext[dataSource, dataMember]).GetItemProperties(); }
            catch (ArgumentException) { return null; }
        }

        internal int FieldIndex(string fieldName)
        {
            PropertyDescriptorCollection fields = SourceFields();
            return fields == null ? -1 : fields.IndexOf(fields.Find(fieldName, true));
        }

        /// <summary>Gives the DataGridView its source again.</summary>
        void Rebind()
        {
            try
            {
                grid.DataSource = null;
                grid.DataMember = "";
                grid.DataSource = dataSource;
                if (dataSource != null && !string.IsNullOrEmpty(dataMember)) grid.DataMember = dataMember;
            }
            catch (ArgumentException)
            {
                grid.DataMember = "";
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; RefreshGrid(); }
        }

        public bool IsUpdating => updateCount > 0;
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshGrid(); }
        public void BeginInit() { updateCount++; }
        public void EndInit() { EndUpdate(); }
        public void ForceInitialize() { RefreshGrid(); }

        /// <summary>Binds the DataGridView again and rebuilds its columns from the view's.</summary>
        public void RefreshDataSource()
        {
            RefreshGrid();
        }

        internal void RefreshGrid()
        {
            if (updateCount > 0) return;
            var cv = mainView as ColumnView;
            if (mainView is GridView gv && gv.OptionsBehavior.AutoPopulateColumns && gv.Columns.Count == 0 && dataSource != null)
                PopulateColumns(gv);
            cv?.ApplyColumns(grid);
            Rebind();
            cv?.ApplyOptions(grid);
            cv?.OnDataBound();
        }

        /// <summary>A view with no column gets one a field of the data source, a check box for a boolean field.</summary>
        void PopulateColumns(GridView view)
        {
            updateCount++;
            try
            {
                foreach (PropertyDescriptor pd in SourceFields() ?? PropertyDescriptorCollection.Empty)
                    if (pd.IsBrowsable)
                        view.Columns.AddVisible(pd.Name).ColumnEdit = pd.PropertyType == typeof(bool) ? new RepositoryItemCheckEdit() : null;
            }
            finally { updateCount--; }
        }

        /// <summary>
        /// An empty body in this stub, so no preview window opens; DevExpress's
        /// GridControl.ShowPrintPreview opens a print preview of the grid.
        /// </summary>
        public void ShowPrintPreview() { }

        sealed class ViewList : List<BaseView>
        {
        }
    }

    /// <summary>A level of the grid's master-detail tree (relation name and the view of that level).</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
    }

    /// <summary>A summary (sum, count...) over the values of a field.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }

        /// <summary>Computes the summary over the values.</summary>
        public object Compute(IEnumerable<object> values)
        {
            var list = values.Where(v => v != null && !(v is DBNull)).ToList();
            switch (SummaryType)
            {
                case SummaryItemType.Count: return list.Count;
                case SummaryItemType.Sum: return list.Sum(v => Convert.ToDecimal(v));
                case SummaryItemType.Average: return list.Count == 0 ? 0m : list.Average(v => Convert.ToDecimal(v));
                case SummaryItemType.Min: return list.Count == 0 ? null : list.Min();
                case SummaryItemType.Max: return list.Count == 0 ? null : list.Max();
                default: return null;
            }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridColumnSummaryItemCollection : List<GridSummaryItem>
    {
    }

    public class GridGroupSummaryItemCollection : List<GridGroupSummaryItem>
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
    }

    /// <summary>A column of a view: which field it shows and how.</summary>
    public class GridColumn
    {
        string caption, fieldName = "";
        bool visible;
        int visibleIndex = -1, width = 75;

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string CustomizationCaption { get; set; }
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c.Visible && c != this);
                if (!value) visibleIndex = -1;
                Changed();
            }
        }
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int AbsoluteIndex => View == null ? -1 : View.Columns.IndexOf(this);
        /// <summary>The index of its field among the fields of the grid's source (a row's ItemArray index), -1 when unbound.</summary>
        public int ColumnHandle => View?.GridControl == null ? -1 : View.GridControl.FieldIndex(FieldName);
        public int GroupIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public UnboundColumnType UnboundType { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public Type ColumnType { get; internal set; } = typeof(object);

        /// <summary>
        /// An empty body in this stub, so the column keeps its width; in DevExpress,
        /// GridColumn.BestFit resizes the column to fit its content.
        /// </summary>
        public void BestFit() { }
        void Changed() { View?.OnColumnsChanged(); }
        public override string ToString() => Caption ?? FieldName;
    }

    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string columnName) => this.FirstOrDefault(c => c.Name == columnName);
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = view; view.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.OnColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.OnColumnsChanged(); }
        protected override void SetItem(int index, GridColumn item) { base.SetItem(index, item); item.View = view; view.OnColumnsChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout { get; } = new OptionsLayoutBase();
    }

    public class OptionsColumnLayout
    {
        public bool StoreAppearance { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreLayout { get; set; } = true;
    }

    public class OptionsLayoutGrid : OptionsLayoutBase
    {
        public bool StoreAppearance { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }

    public class ColumnViewOptionsBehavior
    {
        internal event EventHandler Changed;
        bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>The grid here never adds or deletes rows by itself; these only hold the setting.</summary>
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ColumnViewOptionsSelection
    {
        internal event EventHandler Changed;
        bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool EnableAppearanceOddRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowQuickCustomizeButton { get; set; } = true;
    }

    public class ColumnViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
    }

    public class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSummaryEditorItem { get; set; }
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class ColumnViewOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
    }

    public class ViewAppearances
    {
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>A view of the grid's data (layout, clipboard, layout persistence).</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;

        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ViewAppearances PaintAppearance => Appearance;
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public bool IsDetailView => false;
        public BaseView ParentView => null;

        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event KeyEventHandler KeyDown;
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }

        internal DataGridView Grid => gridControl != null && gridControl.MainView == this ? gridControl.Grid : null;

        public virtual void CopyToClipboard() { }
        public virtual void RefreshData() { gridControl?.RefreshGrid(); }
        public void LayoutChanged() { gridControl?.RefreshGrid(); }
        public void BeginUpdate() { gridControl?.BeginUpdate(); }
        public void EndUpdate() { gridControl?.EndUpdate(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        public void Invalidate() { Grid?.Invalidate(); }
        public bool Focus() { return gridControl != null && gridControl.Focus(); }

        public void SaveLayoutToStream(Stream stream) { SaveLayoutToStream(stream, OptionsLayoutBase.FullLayout); }
        public void RestoreLayoutFromStream(Stream stream) { RestoreLayoutFromStream(stream, OptionsLayoutBase.FullLayout); }
        public void SaveLayoutToXml(string xmlFile) { SaveLayoutToXml(xmlFile, OptionsLayoutBase.FullLayout); }
        public void RestoreLayoutFromXml(string xmlFile) { RestoreLayoutFromXml(xmlFile, OptionsLayoutBase.FullLayout); }
        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) { using (var fs = File.Create(xmlFile)) SaveLayoutToStream(fs, options); }
        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) { using (var fs = File.OpenRead(xmlFile)) RestoreLayoutFromStream(fs, options); }
        public virtual void SaveLayoutToStream(Stream stream, OptionsLayoutBase options) { }
        public virtual void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options) { }

        public virtual void BeginInit() { }
        public virtual void EndInit() { gridControl?.RefreshGrid(); }
    }

    /// <summary>A view with columns and rows: reads, selects and focuses the rows of the DataGridView.</summary>
    public abstract class ColumnView : BaseView
    {
        int lastFocused = GridControl.InvalidRowHandle;
        bool applying;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed += (s, e) => { if (Grid != null) ApplyOptions(Grid); };
            OptionsSelection.Changed += (s, e) => { if (Grid != null) ApplyOptions(Grid); };
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior => CreateOptionsBehavior();
        ColumnViewOptionsBehavior optionsBehavior;
        protected virtual ColumnViewOptionsBehavior NewOptionsBehavior() => new ColumnViewOptionsBehavior();
        ColumnViewOptionsBehavior CreateOptionsBehavior() { return optionsBehavior ?? (optionsBehavior = NewOptionsBehavior()); }
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();
        public string ActiveFilterString { get; set; } = "";
        public GridColumn FocusedColumn
        {
            get { var g = Grid; return g?.CurrentCell == null ? null : Columns.FirstOrDefault(c => c.FieldName == g.Columns[g.CurrentCell.ColumnIndex].DataPropertyName); }
            // The setter ignores its value here, so the focused column can't be changed through
            // it; in DevExpress, setting FocusedColumn moves focus to that column.
            set { }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnFilterChanged;

        #region Rows

        public int RowCount => Grid == null ? 0 : Grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        public int DataRowCount => RowCount;
        public bool IsValidRowHandle(int rowHandle) => Grid != null && rowHandle >= 0 && rowHandle < RowCount;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        /// <summary>
        /// Always false in this stub, which has no group rows; in DevExpress, group rows have their
        /// own (negative) handles, and IsGroupRow is true for them.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;

        /// <summary>The row object (list item) shown at the row handle, null for no row.</summary>
        public object GetRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return null;
            return Grid.Rows[rowHandle].DataBoundItem;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            return (row as DataRowView)?.Row ?? row as DataRow;
        }

        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        /// <summary>
        /// Both mappings here return their argument unchanged, so a row handle is taken as the
        /// source index; in DevExpress, handles are visible positions and differ from data source
        /// indexes once rows are sorted or grouped.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle;
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            var pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return pd?.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column == null ? "" : column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            var pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (pd == null) return;
            pd.SetValue(row, value);
            Grid.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns.ColumnByFieldName(fieldName), value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { SetRowCellValue(rowHandle, column.FieldName, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }

        public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.InvalidateRow(rowHandle); }

        /// <summary>Removes the selected rows from the data source.</summary>
        public virtual void DeleteSelectedRows()
        {
            var g = Grid;
            if (g == null) return;
            foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h);
        }

        public virtual void DeleteRow(int rowHandle)
        {
            var g = Grid;
            if (!IsValidRowHandle(rowHandle)) return;
            var item = g.Rows[rowHandle].DataBoundItem;
            if (item is DataRowView drv) drv.Delete();
            else
            {
                var cm = g.BindingContext != null && g.DataSource != null ? g.BindingContext[g.DataSource, g.DataMember] as CurrencyManager : null;
                if (cm != null && !cm.List.IsReadOnly && !cm.List.IsFixedSize) cm.List.Remove(item);
                else if (!g.Rows[rowHandle].IsNewRow) g.Rows.RemoveAt(rowHandle);
            }
        }

        #endregion Rows

        #region Selection and focus

        public int FocusedRowHandle
        {
            get { var g = Grid; return g?.CurrentCell == null ? GridControl.InvalidRowHandle : g.CurrentCell.RowIndex; }
            set
            {
                var g = Grid;
                if (g == null || !IsValidRowHandle(value)) return;
                var cell = g.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null)
                {
                    bool keep = g.MultiSelect;
                    var selected = g.SelectedRows.Cast<DataGridViewRow>().ToList();
                    g.CurrentCell = cell;
                    if (keep) foreach (var r in selected) r.Selected = true;
                    g.Rows[value].Selected = true;
                }
            }
        }

        public int[] GetSelectedRows()
        {
            var g = Grid;
            if (g == null) return new int[0];
            // Rows of a row of the source only: while the source refills, the grid keeps rows it no longer has.
            Func<DataGridViewRow, bool> ofSource = r => !r.IsNewRow && (g.DataSource == null || r.DataBoundItem != null);
            var rows = g.SelectedRows.Cast<DataGridViewRow>().Where(ofSource).Select(r => r.Index).ToList();
            if (rows.Count == 0 && g.CurrentCell != null && ofSource(g.Rows[g.CurrentCell.RowIndex])) rows.Add(g.CurrentCell.RowIndex);
            rows.Sort();
            return rows.ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) { if (!Grid.MultiSelect) Grid.ClearSelection(); Grid.Rows[rowHandle].Selected = true; } }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = false; }
        public bool IsRowSelected(int rowHandle) => IsValidRowHandle(rowHandle) && Grid.Rows[rowHandle].Selected;
        public void ClearSelection() { Grid?.ClearSelection(); }
        public void SelectAll() { Grid?.SelectAll(); }
        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { FocusedRowHandle = FocusedRowHandle - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = FocusedRowHandle + delta; }

        #endregion Selection and focus

        #region Editing

        /// <summary>
        /// Always returns true here; in DevExpress, PostEditor returns false when the editor's
        /// value can't be saved, for example when validation fails.
        /// </summary>
        public bool PostEditor() { Grid?.EndEdit(); return true; }
        public bool UpdateCurrentRow() { Grid?.EndEdit(); return true; }
        public void CloseEditor() { Grid?.EndEdit(); }
        public void CancelUpdateCurrentRow() { Grid?.CancelEdit(); }
        public void ShowEditor() { Grid?.BeginEdit(true); }
        public void HideEditor() { Grid?.EndEdit(); }
        public void AddNewRow()
        {
            var g = Grid;
            if (g?.DataSource == null) return;
            var cm = g.BindingContext[g.DataSource, g.DataMember] as CurrencyManager;
            cm?.AddNew();
        }

        #endregion Editing

        public override void CopyToClipboard()
        {
            var g = Grid;
            if (g == null) return;
            g.ClipboardCopyMode = CopyWithHeaders ? DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText : DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            var content = g.GetClipboardContent();
            if (content != null) Clipboard.SetDataObject(content, true);
        }

        protected virtual bool CopyWithHeaders => false;

        #region Layout persistence

        /// <summary>Writes the columns' visibility, order and width as XML.</summary>
        public override void SaveLayoutToStream(Stream stream, OptionsLayoutBase options)
        {
            SyncFromGrid();
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("Layout"));
            foreach (var c in Columns)
            {
                var e = (XmlElement)root.AppendChild(doc.CreateElement("Column"));
                e.SetAttribute("Name", c.Name ?? "");
                e.SetAttribute("FieldName", c.FieldName);
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
                e.SetAttribute("Width", c.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            var w = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false });
            doc.Save(w);
            w.Flush();
        }

        /// <summary>Reads back a layout written by SaveLayoutToStream; columns it does not name are kept.</summary>
        public override void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options)
        {
            var doc = new XmlDocument();
            doc.Load(XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }));
            GridControl?.BeginUpdate();
            try
            {
                foreach (XmlElement e in doc.DocumentElement.SelectNodes("Column"))
                {
                    var c = Columns.ColumnByName(e.GetAttribute("Name")) ?? Columns.ColumnByFieldName(e.GetAttribute("FieldName"));
                    if (c == null) continue;
                    int v;
                    if (int.TryParse(e.GetAttribute("VisibleIndex"), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out v)) c.VisibleIndex = v;
                    if (int.TryParse(e.GetAttribute("Width"), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out v)) c.Width = v;
                }
            }
            finally { GridControl?.EndUpdate(); }
        }

        /// <summary>Takes the order and widths the user gave the DataGridView's columns back into the view's columns.</summary>
        void SyncFromGrid()
        {
            var g = Grid;
            if (g == null || g.AutoGenerateColumns) return;
            applying = true;
            try
            {
                foreach (DataGridViewColumn dc in g.Columns)
                {
                    if (dc.Tag is GridColumn c && c.View == this)
                    {
                        c.Width = dc.Width;
                        c.VisibleIndex = dc.Visible ? dc.DisplayIndex : -1;
                    }
                }
            }
            finally { applying = false; }
        }

        #endregion Layout persistence

        #region Grid binding

        internal void OnColumnsChanged()
        {
            if (applying) return;
            if (Grid != null) GridControl.RefreshGrid();
        }

        /// <summary>Builds the DataGridView's columns from the view's; with no column, the DataGridView generates them.</summary>
        internal void ApplyColumns(DataGridView g)
        {
            g.Columns.Clear();
            var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            g.AutoGenerateColumns = Columns.Count == 0;
            foreach (var c in visible)
            {
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemCheckEdit) dc = new DataGridViewCheckBoxColumn();
                else if (c.ColumnEdit is RepositoryItemHyperLinkEdit) dc = new DataGridViewLinkColumn();
                else dc = new DataGridViewTextBoxColumn();
                dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                dc.DataPropertyName = c.FieldName;
                dc.HeaderText = c.OptionsColumn.ShowCaption ? (c.Caption ?? c.FieldName) : "";
                dc.Width = c.Width;
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                dc.SortMode = c.OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                dc.ToolTipText = c.ToolTip;
                dc.Tag = c;
                if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                if (c.AppearanceCell.Options.UseBackColor) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                if (c.AppearanceCell.Options.UseForeColor) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                if (c.AppearanceCell.Options.UseFont) dc.DefaultCellStyle.Font = c.AppearanceCell.Font;
                var h = c.AppearanceCell.TextOptions.HAlignment;
                if (h == HorzAlignment.Far) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (h == HorzAlignment.Center) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g.Columns.Add(dc);
            }
            g.ColumnDisplayIndexChanged -= OnDisplayIndexChanged;
            g.ColumnDisplayIndexChanged += OnDisplayIndexChanged;
        }

        void OnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e) { }

        internal virtual void ApplyOptions(DataGridView g)
        {
            var ob = OptionsBehavior;
            g.ReadOnly = !ob.Editable || ob.ReadOnly;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            g.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (OptionsView.EnableAppearanceOddRow && Appearance.OddRow.Options.UseBackColor) g.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
        }

        internal void OnDataBound()
        {
            var g = Grid;
            if (g == null) return;
            foreach (DataGridViewColumn dc in g.Columns)
                if (dc.Tag is GridColumn c && dc.ValueType != null) c.ColumnType = dc.ValueType;
        }

        internal void OnCurrentCellChanged()
        {
            int h = FocusedRowHandle;
            if (h == lastFocused) return;
            int prev = lastFocused;
            lastFocused = h;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, h));
        }

        internal void OnGridSelectionChanged()
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(DevExpress.Data.CollectionChangeAction.Refresh, FocusedRowHandle));
        }

        internal void OnGridCellValueChanged(int rowIndex, DataGridViewColumn dc)
        {
            var c = dc.Tag as GridColumn ?? Columns.ColumnByFieldName(dc.DataPropertyName) ?? new GridColumn { FieldName = dc.DataPropertyName };
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowIndex, c, GetRowCellValue(rowIndex, dc.DataPropertyName)));
        }

        #endregion Grid binding
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Summary, Column, Group, Row }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        DefaultBoolean allowAddRows = DefaultBoolean.Default, allowDeleteRows = DefaultBoolean.Default;
        public DefaultBoolean AllowAddRows { get { return allowAddRows; } set { allowAddRows = value; OnChanged(); } }
        public DefaultBoolean AllowDeleteRows { get { return allowDeleteRows; } set { allowDeleteRows = value; OnChanged(); } }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow => RowHandle >= 0;
        public bool InRowCell => RowHandle >= 0 && Column != null;
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, Menu.GridViewMenu menu, GridHitInfo hitInfo, Point point) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; Point = point; }
        public GridMenuType MenuType { get; }
        public Menu.GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        /// <summary>Where the menu opens, in the grid control's coordinates.</summary>
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>A table view: one row a data item, one column a field.</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl ownerGrid) { ownerGrid.MainView = this; }

        public new GridOptionsBehavior OptionsBehavior => (GridOptionsBehavior)base.OptionsBehavior;
        protected override ColumnViewOptionsBehavior NewOptionsBehavior() => new GridOptionsBehavior();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        protected override bool CopyWithHeaders => OptionsBehavior.CopyToClipboardWithColumnHeaders;

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { HitPoint = pt };
            var g = Grid;
            if (g == null) return info;
            var local = g.PointToClient(GridControl.PointToScreen(pt));
            var hit = g.HitTest(local.X, local.Y);
            if (hit.RowIndex >= 0) info.RowHandle = hit.RowIndex;
            if (hit.ColumnIndex >= 0) info.Column = g.Columns[hit.ColumnIndex].Tag as GridColumn;
            return info;
        }

        /// <summary>
        /// Both bodies are empty in this stub, which doesn't group rows; in DevExpress, these
        /// expand or collapse every group row of the view.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void BestFitColumns() { Grid?.AutoResizeColumns(); }

        internal override void ApplyOptions(DataGridView g)
        {
            base.ApplyOptions(g);
            g.AllowUserToAddRows = OptionsBehavior.AllowAddRows == DefaultBoolean.True && !g.ReadOnly;
            g.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows == DefaultBoolean.True && !g.ReadOnly;
        }

        /// <summary>Raises PopupMenuShowing for a right click; shows the menu items the handler left, if any.</summary>
        internal void OnRightClick(Point point)
        {
            var hit = CalcHitInfo(point);
            var menu = new Menu.GridViewMenu(this);
            var e = new PopupMenuShowingEventArgs(hit.InRow ? GridMenuType.Row : GridMenuType.User, menu, hit, point);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Allow && e.Menu != null && e.Menu.Items.Count > 0) e.Menu.ToContextMenuStrip().Show(GridControl, point);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsView : ColumnViewOptionsView
    {
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public bool ShowCardCaption { get; set; } = true;
    }

    /// <summary>A view that shows each row as a card (here as a row of the DataGridView).</summary>
    public class CardView : ColumnView
    {
        public CardView() { }
        public CardView(GridControl ownerGrid) { ownerGrid.MainView = this; }
        public new CardOptionsView OptionsView { get; } = new CardOptionsView();
        public string CardCaptionFormat { get; set; }
        public int CardWidth { get; set; } = 200;
        public int MaximumCardColumns { get; set; } = -1;
        public int MaximumCardRows { get; set; } = -1;
        public bool FocusedCardTopFieldIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The context menu of a grid view.</summary>
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
        public void Show(Point pt) { ToContextMenuStrip().Show(View.GridControl, pt); }
    }
}

namespace DevExpress.XtraGrid.Scrolling
{
    public enum ScrollVisibility { Auto, Always, Never }
}
