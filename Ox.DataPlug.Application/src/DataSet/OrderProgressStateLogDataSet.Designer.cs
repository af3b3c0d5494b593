namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the OrderProgressStateLog table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class OrderProgressStateLogDataSet : global::System.Data.DataSet {

        private OrderProgressStateLogDataTable tableOrderProgressStateLog;

        public OrderProgressStateLogDataSet() {
            this.BeginInit();
            this.DataSetName = "OrderProgressStateLogDataSet";
            this.tableOrderProgressStateLog = new OrderProgressStateLogDataTable();
            base.Tables.Add(this.tableOrderProgressStateLog);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderProgressStateLogDataTable OrderProgressStateLog {
            get {
                return this.tableOrderProgressStateLog;
            }
        }

        /// <summary>
        /// The OrderProgressStateLog table; its rows are OrderProgressStateLogRow.
        /// </summary>
        public partial class OrderProgressStateLogDataTable : global::System.Data.TypedTableBase<OrderProgressStateLogRow> {

            public OrderProgressStateLogDataTable() {
                this.TableName = "OrderProgressStateLog";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderProgressStateLogDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderProgressStateLogRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(OrderProgressStateLogRow);
            }
        }

        /// <summary>
        /// One row of the OrderProgressStateLog table.
        /// </summary>
        public partial class OrderProgressStateLogRow : global::System.Data.DataRow {

            internal OrderProgressStateLogRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
