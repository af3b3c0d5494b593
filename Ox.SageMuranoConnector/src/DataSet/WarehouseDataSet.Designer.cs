namespace Ox.SageMuranoConnector.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the SageMuranoWarehouses table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class WarehouseDataSet : global::System.Data.DataSet {

        private SageMuranoWarehousesDataTable tableSageMuranoWarehouses;

        public WarehouseDataSet() {
            this.BeginInit();
            this.DataSetName = "WarehouseDataSet";
            this.tableSageMuranoWarehouses = new SageMuranoWarehousesDataTable();
            base.Tables.Add(this.tableSageMuranoWarehouses);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SageMuranoWarehousesDataTable SageMuranoWarehouses {
            get {
                return this.tableSageMuranoWarehouses;
            }
        }

        /// <summary>
        /// The SageMuranoWarehouses table; its rows are SageMuranoWarehousesRow.
        /// </summary>
        public partial class SageMuranoWarehousesDataTable : global::System.Data.TypedTableBase<SageMuranoWarehousesRow> {

            public SageMuranoWarehousesDataTable() {
                this.TableName = "SageMuranoWarehouses";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SageMuranoWarehousesDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SageMuranoWarehousesRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SageMuranoWarehousesRow);
            }
        }

        /// <summary>
        /// One row of the SageMuranoWarehouses table.
        /// </summary>
        public partial class SageMuranoWarehousesRow : global::System.Data.DataRow {

            internal SageMuranoWarehousesRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
