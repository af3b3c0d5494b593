namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the OrdersDetail table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class OrderDetailDataSet : global::System.Data.DataSet {

        private OrdersDetailDataTable tableOrdersDetail;

        public OrderDetailDataSet() {
            this.BeginInit();
            this.DataSetName = "OrderDetailDataSet";
            this.tableOrdersDetail = new OrdersDetailDataTable();
            base.Tables.Add(this.tableOrdersDetail);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrdersDetailDataTable OrdersDetail {
            get {
                return this.tableOrdersDetail;
            }
        }

        /// <summary>
        /// The OrdersDetail table; its rows are OrdersDetailRow.
        /// </summary>
        public partial class OrdersDetailDataTable : global::System.Data.TypedTableBase<OrdersDetailRow> {

            public OrdersDetailDataTable() {
                this.TableName = "OrdersDetail";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new OrdersDetailDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrdersDetailRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(OrdersDetailRow);
            }
        }

        /// <summary>
        /// One row of the OrdersDetail table.
        /// </summary>
        public partial class OrdersDetailRow : global::System.Data.DataRow {

            internal OrdersDetailRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
