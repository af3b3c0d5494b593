/*
 * A DataGridView that reads the primary key of a DataTable source, given directly or picked from a
 * DataSet by DataMember. It adds hidden columns for key fields that have no column and returns the
 * key values of the single selected row. When DataSource or DataMember changes, it fetches the key
 * names with InnerDataKeyHelper.GetPrimaryKey and calls AddColumnsKey. DataKeySelect builds an
 * ITCDataKey from the selected row with those names and caches it until the selection changes or a
 * cell is double-clicked. PrimaryKeyValue and PrimaryKeyValues read that key by the table's
 * PrimaryKey columns. It also offers row filtering and clipboard copy.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using IxdeNia.Sys.Utils;

using DordeVel.MiroVan;
using System.Diagnostics;

namespace DordeVel.UI.CommonControls {
    [DebuggerDisplay("Keys = {Keys}; TypeDataSource = {GetTypeDataSource}")]
    [DefaultEvent("CellDoubleClick")]
    public class MiroVanGridView : DataGridView {

        /// <summary>
        /// Null until a DataTable source is bound outside design mode.
        /// </summary>
        private string[] _Keys;
        /// <summary>
        /// Cached key of the selected row; emptied on a selection change or double-click so the
        /// next read rebuilds it from the row now selected.
        /// </summary>
        private ITCDataKey _DataKeySelect = ITCDataKey.Empty;

        /// <summary>
        /// Columns are not generated, so AddColumnsKey is what makes key fields available. Full-row
        /// selection makes SelectedRows match the user's choice, which DataKeySelect relies on.
        /// </summary>
        public MiroVanGridView() {
            this.AutoGenerateColumns     = false;
            this.AutoSizeColumnsMode     = DataGridViewAutoSizeColumnsMode.Fill;
            this.RowHeadersVisible       = false;
            this.SelectionMode           = DataGridViewSelectionMode.FullRowSelect;
        }


        #region Keys

        [Browsable(false)]
        public string[] Keys {
            get { return _Keys; }
        }


        /// <summary>
        /// Empty in design mode and unless exactly one row is selected, so 0 or 3 selected rows
        /// give Empty.
        /// </summary>
        [Browsable(false)]
        public ITCDataKey DataKeySelect {
            get {
                if (!DesignMode && SelectedRows.Count == 1) {
                    // The key is built once and reused until a selection change or
                    // OnCellDoubleClick clears it.
                    if (_DataKeySelect.IsEmpty && _Keys.IsElementArray()) {
                        _DataKeySelect = InnerDataKeyHelper.NewDataKey(SelectedRows[0], _Keys);
                    }
                    return _DataKeySelect;
                }
                return ITCDataKey.Empty;
            }
        }

        /// <summary>
        /// Both overrides clear the cache before base raises the event, so handlers that read
        /// DataKeySelect get the key of the current row.
        /// </summary>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e) {
            _DataKeySelect = ITCDataKey.Empty;
            base.OnCellDoubleClick(e);
        }

        protected override void OnSelectionChanged(EventArgs e) {
            _DataKeySelect = ITCDataKey.Empty;
            base.OnSelectionChanged(e);
        }

        #endregion

        // rajout un colonne pour récupérer les clés dans le datagrid
        private void AddColumnsKey() {

            // Each key name with no column of that name gets an invisible text column bound to the
            // same field, so the key value is in the row even when the designed columns leave it
            // out. Existing columns are left as they are.
            if (Keys.IsElementArray()) {
                foreach (string keyName in Keys) {
                    if (!Columns.Contains(keyName)) {
                        DataGridViewColumn DataGridVieViewColumn = new DataGridViewColumn(new DataGridViewTextBoxCell());
                        DataGridVieViewColumn.Visible            = false;
                        DataGridVieViewColumn.Name               = keyName;
                        DataGridVieViewColumn.DataPropertyName   = keyName;
                        Columns.Add(DataGridVieViewColumn);
                    }
                }
            }
        }


        /// <summary>
        /// A change of DataMember matters for DataSet sources, where the table is picked by that
        /// name.
        /// </summary>
        protected override void OnDataMemberChanged(EventArgs e) {
            base.OnDataMemberChanged(e);

            if (!DesignMode) {
                DataTable currentDataTable = GetCurrentDataTable();
                if (currentDataTable != null) {
                    _Keys = InnerDataKeyHelper.GetPrimaryKey(currentDataTable);
                    AddColumnsKey();
                }
            }

        }



        protected override void OnDataSourceChanged(EventArgs e) {
            base.OnDataSourceChanged(e);

            if (!DesignMode) {
                DataTable currentDataTable = GetCurrentDataTable();
                if (currentDataTable != null) {
                    _Keys = InnerDataKeyHelper.GetPrimaryKey(currentDataTable);
                    AddColumnsKey();
                }
            }


        }

        /// <summary>
        /// Only the first primary key column.
        /// </summary>
        public object SimplePrimaryKeyValue() {
            return PrimaryKeyValue(0);
        }

        /// <summary>
        /// idx indexes the table's PrimaryKey array, and an out-of-range idx throws. Returns null
        /// when there is no table or no selected key.
        /// </summary>
        public object PrimaryKeyValue(int idx) {
            DataTable currentDataTable = GetCurrentDataTable();
            ITCDataKey dtKey = DataKeySelect;

            if (currentDataTable != null && !dtKey.IsEmpty) {
                return dtKey.GetValue(currentDataTable.PrimaryKey[idx]);
            }

            return null;
        }

        /// <summary>
        /// DataSet is tested before DataTable; any other source gives Unknow, which leaves the key
        /// features inactive.
        /// </summary>
        public TypeOfDataSource GetTypeDataSource {
            get {
                TypeOfDataSource type = TypeOfDataSource.Unknow;
                if (ClassUtils.ClassIs(typeof(DataSet), DataSource)) {
                    type = TypeOfDataSource.DataSet;
                } else if(ClassUtils.ClassIs(typeof(DataTable), DataSource)) {
                    type = TypeOfDataSource.DataTable;
                }
                return type;
            }
        }

        #region DataSource

        /// <summary>
        /// For a DataSet, DataMember is the table name, and a name with no matching table gives
        /// null.
        /// </summary>
        public DataTable GetCurrentDataTable() {
            switch (GetTypeDataSource) {
                case TypeOfDataSource.DataTable: {
                    return (DataTable)DataSource;
                }
                case TypeOfDataSource.DataSet: {
                    return ((DataSet)DataSource).Tables[DataMember];
                }
            }
            return null;
        }

        /// <summary>
        /// Values follow PrimaryKey order, so a key of (Id, Line) gives two values. Returns an
        /// empty array when there is no table or no selected key.
        /// </summary>
        public object[] PrimaryKeyValues() {
            DataTable currentDataTable = GetCurrentDataTable();
            ITCDataKey dtKey = DataKeySelect;

            if (currentDataTable != null && !dtKey.IsEmpty) {
                object[] value = new object[currentDataTable.PrimaryKey.Length];
                int i = 0;
                foreach (DataColumn dtCol in currentDataTable.PrimaryKey) {
                    value[i] = dtKey.GetValue(dtCol);
                    i++;
                }
                return value;
            }
            return CollectionUtils.EmptyArray<object>();
        }
        #endregion

        protected override void OnSorted(EventArgs e) {
            base.OnSorted(e);
        }

        protected override void OnSortCompare(DataGridViewSortCompareEventArgs e) {
            base.OnSortCompare(e);
        }

        #region Fonction

        /// <summary>
        /// Acts only when DataSource is itself a DataTable and does nothing for DataSet sources. It
        /// sets the RowFilter of the DefaultView, which uses DataView expression syntax.
        /// </summary>
        public void Filter(string filter) {
            DataTable dt = DataSource as DataTable;
            if (dt != null) {
                dt.DefaultView.RowFilter = filter;
            }
        }

        /// <summary>
        /// Multi-select and copy mode are changed for the copy and restored in finally, even if the
        /// clipboard call fails; the selection made by SelectAll is not restored. Nothing is copied
        /// when no row is selected.
        /// </summary>
        public void CopyClipboard(bool includeHearder,bool selectAll) {
            DataGridViewClipboardCopyMode old_clipboardCopyMode = ClipboardCopyMode;
            bool old_multiseclect = MultiSelect;
            try {
                if (selectAll) {
                    MultiSelect = true;
                    SelectAll();
                }
                if (SelectedRows.Count > 0) {
                    if (includeHearder) {
                        ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    } else {
                        ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                    }
                    Clipboard.SetDataObject(GetClipboardContent()); 
                }
            } finally {
                MultiSelect        = old_multiseclect;
                ClipboardCopyMode  = old_clipboardCopyMode;
            }
        }
        #endregion
    }
}
