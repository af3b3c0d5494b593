namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the Orders table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class OrderDataSet : global::System.Data.DataSet {

        private OrdersDataTable tableOrders;

        public OrderDataSet() {
            this.BeginInit();
            this.DataSetName = "OrderDataSet";
            this.tableOrders = new OrdersDataTable();
            base.Tables.Add(this.tableOrders);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrdersDataTable Orders {
            get {
                return this.tableOrders;
            }
        }

        /// <summary>
        /// The Orders table; its rows are OrdersRow.
        /// </summary>
        public partial class OrdersDataTable : global::System.Data.TypedTableBase<OrdersRow> {

            public OrdersDataTable() {
                this.TableName = "Orders";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new OrdersDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrdersRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(OrdersRow);
            }
        }

        /// <summary>
        /// One row of the Orders table.
        /// </summary>
        public partial class OrdersRow : global::System.Data.DataRow {

            internal OrdersRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
