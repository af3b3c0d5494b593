/*
 * Lists characteristic-mapping rows for the signed-in account and one language in an editable
 * grid, and saves each row as soon as one of its cells changes. Load fills the typed DataSet
 * table, and the binding source shows that table in the grid, whose columns are bound by
 * DataPropertyName. CellValueChanged keeps the translate and all-languages boxes from both being
 * ticked, then builds a data object from the current row's cells and sends it to the CRUD service.
 * CurrentCellChanged locks or unlocks the translate cell from the row's mapped box.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Ox.Sys.OxServices.Data;

using Ox.SageMuranoConnector.Helper;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.DataSet;

namespace Ox.SageMuranoConnector.UI.UC
{
    /// <summary>
    /// ToolboxItem lets forms place this control in the designer; there DesignMode is true and Load
    /// skips the query.
    /// </summary>
    [ToolboxItem(true)]
    public class MapCharacteristicsUserControl : UserControl
    {

        #region cst and var

        /// <summary>
        /// Parameter names here must match the keys passed to DataHelper.LoadDataTable.
        /// </summary>
        private string    cst_Req = "SELECT * FROM SageMuranoMapCharacteristics WHERE (AccountsID = @AccountIDParameter AND Language = @LanguageParameter)";
        /// <summary>
        /// Read only inside Load, both as the query parameter and for the default-language
        /// comparison, so changing it after Load neither reloads rows nor changes the translate
        /// column.
        /// </summary>
        private string    languageParameter;
        
        /// <summary>
        /// The setter does no check, so a null or empty code goes to the query as is and also
        /// leaves the translate column visible.
        /// </summary>
        public string LanguageParameter
        {
            get { return   languageParameter; }
            set { languageParameter = value; }
        }

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private DordeVel.UI.CommonControls.MiroVanGridView mapCharacteristicsDataGridView;
        private System.Windows.Forms.BindingSource SageMuranoMapCharacteristicsBindingSource;
        private Ox.SageMuranoConnector.DataSet.MapCharacteristicsDataSet mapCharacteristicsDataSet;
        private Ox.SageMuranoConnector.DataSet.MapCharacteristicsDataSetTableAdapters.SageMuranoMapCharacteristicsTableAdapter SageMuranoMapCharacteristicsTableAdapter;
        /// <summary>
        /// The handlers find cells by comparing these column objects by reference, so replacing or
        /// reordering a column here changes which cell feeds which property of the update.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Language;
        private System.Windows.Forms.DataGridViewTextBoxColumn customizedFieldDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isMappedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SupportAllLanguages;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ToTranslate;

        #endregion

        #region Constructor

        public MapCharacteristicsUserControl()
        {
            // Builds the grid and its columns and attaches the Load, CellValueChanged,
            // CurrentCellChanged and SelectionChanged handlers, so they run only after this call.
            InitializeComponent();
        }

        #endregion

        #region UserControl - Event

        private void MapCharacteristicsUserControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where InnerServicesHelper has no identity or settings to
            // query.
            if (!DesignMode)
            {
                // Rows are limited to the signed-in account and to the language set through
                // LanguageParameter, so LanguageParameter has to be set before Load runs.
                DataHelper.LoadDataTable(this, cst_Req
                                                 , mapCharacteristicsDataSet.SageMuranoMapCharacteristics
                                                 , new KeyValuePair<String, Object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId)
                                                 , new KeyValuePair<String, Object>("LanguageParameter", languageParameter));

                // For the default language itself there is nothing to translate, so the translate
                // column is hidden. If either code is null or empty, the column stays visible.
                if (   !IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode)
                    &&  !IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(languageParameter)
                    &&  (languageParameter == InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode))
                {
                    ToTranslate.Visible = false;
                }
            }
        }

        /// <summary>
        /// Works on grid.CurrentRow, not the row index in e, so the row it saves is the one holding
        /// the current cell. Each change makes its own Update call; nothing is batched.
        /// </summary>
        private void mapCharacteristicsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A direct cast, so this handler only works when it is attached to a DataGridView.
            DataGridView grid = (DataGridView)sender;

            if (grid == null || grid.CurrentCell == null)
            {
                return;
            }

            // Translate and shared-by-all-languages exclude each other: ticking one clears the
            // other in the same row. Clearing fires CellValueChanged again for the other column,
            // but that pass finds a false value and stops, so the two never bounce back and forth.
            if (grid.Columns[e.ColumnIndex] == ToTranslate)
            {
                DataGridViewCell cell = grid.CurrentRow.Cells[e.ColumnIndex];

                // Only a tick clears the partner; unticking leaves both false, which is allowed.
                if (cell != null && ((bool)cell.Value))
                {
                    // Scans the row's cells for the partner column rather than indexing it.
                    // Example: on row ID 12, ticking translate while all-languages is ticked
                    // clears all-languages; the nested pass saves row 12, and this outer pass then
                    // saves it again with the same values.
                    foreach (DataGridViewCell currentCell in grid.CurrentRow.Cells)
                    {
                        if (grid.Columns[currentCell.ColumnIndex] == SupportAllLanguages)
                        {
                            currentCell.Value = false;
                        }
                    }
                } 
            }
            else if (grid.Columns[e.ColumnIndex] == SupportAllLanguages)
            {
               DataGridViewCell cell = grid.CurrentRow.Cells[e.ColumnIndex];

               if (cell != null && ((bool)cell.Value))
               {
                   foreach (DataGridViewCell currentCell in grid.CurrentRow.Cells)
                   {
                       if (grid.Columns[currentCell.ColumnIndex] == ToTranslate)
                       {
                           currentCell.Value = false;
                       }
                   }
               }
            }

            // The whole current row is read back from the grid cells, not from the DataTable, so a
            // column that is not in the grid is not sent with the update.
            using (IDataSageMuranoMapCharacteristics dataSageMuranoMapCharacteristics = new DataSageMuranoMapCharacteristics(InnerServicesHelper.Identity))
            {
                // Each cell is cast to its property's type; columns that match none of the
                // branches add nothing to the update.
                foreach (DataGridViewCell cell in grid.CurrentRow.Cells)
                {
                    if (grid.Columns[cell.ColumnIndex] == Language)
                    {
                        dataSageMuranoMapCharacteristics.Language = (string)cell.Value;
                    }
                    else if (grid.Columns[cell.ColumnIndex] == ID)
                    {
                        // ID comes from a read-only column filled from the database, so a loaded
                        // row always has a value here.
                        dataSageMuranoMapCharacteristics.Id = (int)cell.Value;
                    }
                    else if (grid.Columns[cell.ColumnIndex] == SupportAllLanguages)
                    {
                        dataSageMuranoMapCharacteristics.SupportAllLanguages = (bool)cell.Value;
                    }
                    else if (grid.Columns[cell.ColumnIndex] == isMappedDataGridViewCheckBoxColumn)
                    {
                        dataSageMuranoMapCharacteristics.IsMapped = (bool)cell.Value;
                    }
                    else if (grid.Columns[cell.ColumnIndex] == customizedFieldDataGridViewTextBoxColumn)
                    {
                        dataSageMuranoMapCharacteristics.CustomizedField = (string)cell.Value;
                    }
                    else if (grid.Columns[cell.ColumnIndex] == ToTranslate)
                    {
                        dataSageMuranoMapCharacteristics.ToTranslate = (bool)cell.Value;
                    }
                }

                // A row whose ID is still 0 has not been saved yet and is skipped rather than sent
                // to Update.
                if (dataSageMuranoMapCharacteristics.Id != 0)
                {
                    // A new service is created and disposed for every change, so each edit is sent
                    // to Update on its own.
                    using (SageMuranoMapCharacteristicsCRUDService dataSageMuranoMapCharacteristicsService
                         = new SageMuranoMapCharacteristicsCRUDService())
                    {
                        dataSageMuranoMapCharacteristicsService.Update(dataSageMuranoMapCharacteristics);
                    }
                }
            }
        }

        private void mapCharacteristicsDataGridView_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Translate can only be edited on a row that is mapped; an unmapped row shows it as
        /// read-only. This is worked out again whenever the current cell moves, so ticking the
        /// mapped box only unlocks translate once the user leaves that cell.
        /// </summary>
        private void mapCharacteristicsDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            if (grid == null || grid.CurrentCell == null)
            {
                return;
            }

            // The mapped column is found by reference, then its Index picks the matching cell in
            // the current row.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column == isMappedDataGridViewCheckBoxColumn)
                {
                    // Reads the mapped value from the current row only; other rows keep whatever
                    // ReadOnly state they were last given.
                    DataGridViewCell cell = grid.CurrentRow.Cells[column.Index];

                    if (cell != null)
                    {
                        foreach (DataGridViewCell currentCell in grid.CurrentRow.Cells)
                        {
                            if (grid.Columns[currentCell.ColumnIndex] == ToTranslate)
                            {
                                // A null mapped value would make this cast throw; the style's
                                // NullValue only affects display.
                                currentCell.ReadOnly = !((bool)cell.Value);

                                // Only the current row needs updating, so the search stops at the
                                // first translate cell.
                                return;
                            }
                        }
                    }
                }
            }

        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// base.Dispose also disposes child controls, including the grid.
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
        /// AllowUserToAddRows is false, so the grid shows no empty new row. AutoGenerateColumns is
        /// false, so only the six columns below appear whatever the table holds. ID and
        /// CustomizedField are read-only, so users can edit only the language and the three boxes.
        /// The mapped and translate styles show a null value as unticked. Resources supply the
        /// header texts and layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapCharacteristicsUserControl));
            System.Windows.Forms.DataGridViewCellStyle isMappedCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle toTranslateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.mapCharacteristicsDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
            this.SageMuranoMapCharacteristicsBindingSource = new System.Windows.Forms.BindingSource();
            this.mapCharacteristicsDataSet = new Ox.SageMuranoConnector.DataSet.MapCharacteristicsDataSet();
            this.SageMuranoMapCharacteristicsTableAdapter = new Ox.SageMuranoConnector.DataSet.MapCharacteristicsDataSetTableAdapters.SageMuranoMapCharacteristicsTableAdapter();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Language = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customizedFieldDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isMappedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SupportAllLanguages = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ToTranslate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mapCharacteristicsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SageMuranoMapCharacteristicsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapCharacteristicsDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // mapCharacteristicsDataGridView
            // 
            this.mapCharacteristicsDataGridView.AllowUserToAddRows = false;
            this.mapCharacteristicsDataGridView.AllowUserToDeleteRows = false;
            this.mapCharacteristicsDataGridView.AutoGenerateColumns = false;
            this.mapCharacteristicsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mapCharacteristicsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.mapCharacteristicsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mapCharacteristicsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Language,
            this.customizedFieldDataGridViewTextBoxColumn,
            this.isMappedDataGridViewCheckBoxColumn,
            this.SupportAllLanguages,
            this.ToTranslate});
            this.mapCharacteristicsDataGridView.DataSource = this.SageMuranoMapCharacteristicsBindingSource;
            resources.ApplyResources(this.mapCharacteristicsDataGridView, "mapCharacteristicsDataGridView");
            this.mapCharacteristicsDataGridView.Name = "mapCharacteristicsDataGridView";
            this.mapCharacteristicsDataGridView.RowHeadersVisible = false;
            this.mapCharacteristicsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.mapCharacteristicsDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.mapCharacteristicsDataGridView_CellValueChanged);
            this.mapCharacteristicsDataGridView.CurrentCellChanged += new System.EventHandler(this.mapCharacteristicsDataGridView_CurrentCellChanged);
            this.mapCharacteristicsDataGridView.SelectionChanged += new System.EventHandler(this.mapCharacteristicsDataGridView_SelectionChanged);
            // 
            // SageMuranoMapCharacteristicsBindingSource
            // 
            this.SageMuranoMapCharacteristicsBindingSource.DataMember = "SageMuranoMapCharacteristics";
            this.SageMuranoMapCharacteristicsBindingSource.DataSource = this.mapCharacteristicsDataSet;
            // 
            // mapCharacteristicsDataSet
            // 
            this.mapCharacteristicsDataSet.DataSetName = "MapCharacteristicsDataSet";
            this.mapCharacteristicsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // SageMuranoMapCharacteristicsTableAdapter
            // 
            this.SageMuranoMapCharacteristicsTableAdapter.ClearBeforeFill = true;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // Language
            // 
            this.Language.DataPropertyName = "Language";
            resources.ApplyResources(this.Language, "Language");
            this.Language.Name = "Language";
            // 
            // customizedFieldDataGridViewTextBoxColumn
            // 
            this.customizedFieldDataGridViewTextBoxColumn.DataPropertyName = "CustomizedField";
            resources.ApplyResources(this.customizedFieldDataGridViewTextBoxColumn, "customizedFieldDataGridViewTextBoxColumn");
            this.customizedFieldDataGridViewTextBoxColumn.Name = "customizedFieldDataGridViewTextBoxColumn";
            this.customizedFieldDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isMappedDataGridViewCheckBoxColumn
            // 
            this.isMappedDataGridViewCheckBoxColumn.DataPropertyName = "IsMapped";
            isMappedCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            isMappedCellStyle.NullValue = false;
            isMappedCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.isMappedDataGridViewCheckBoxColumn.DefaultCellStyle = isMappedCellStyle;
            resources.ApplyResources(this.isMappedDataGridViewCheckBoxColumn, "isMappedDataGridViewCheckBoxColumn");
            this.isMappedDataGridViewCheckBoxColumn.Name = "isMappedDataGridViewCheckBoxColumn";
            // 
            // SupportAllLanguages
            // 
            this.SupportAllLanguages.DataPropertyName = "SupportAllLanguages";
            resources.ApplyResources(this.SupportAllLanguages, "SupportAllLanguages");
            this.SupportAllLanguages.Name = "SupportAllLanguages";
            // 
            // ToTranslate
            // 
            this.ToTranslate.DataPropertyName = "ToTranslate";
            toTranslateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            toTranslateCellStyle.NullValue = false;
            toTranslateCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.ToTranslate.DefaultCellStyle = toTranslateCellStyle;
            resources.ApplyResources(this.ToTranslate, "ToTranslate");
            this.ToTranslate.Name = "ToTranslate";
            // 
            // MapCharacteristicsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mapCharacteristicsDataGridView);
            this.Name = "MapCharacteristicsUserControl";
            this.Load += new System.EventHandler(this.MapCharacteristicsUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mapCharacteristicsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SageMuranoMapCharacteristicsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapCharacteristicsDataSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
