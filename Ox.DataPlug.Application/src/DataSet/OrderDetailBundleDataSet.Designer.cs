namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the OrdersBundleDetails table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class OrderDetailBundleDataSet : global::System.Data.DataSet {

        private OrdersBundleDetailsDataTable tableOrdersBundleDetails;

        public OrderDetailBundleDataSet() {
            this.BeginInit();
            this.DataSetName = "OrderDetailBundleDataSet";
            this.tableOrdersBundleDetails = new OrdersBundleDetailsDataTable();
            base.Tables.Add(this.tableOrdersBundleDetails);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrdersBundleDetailsDataTable OrdersBundleDetails {
            get {
                return this.tableOrdersBundleDetails;
            }
        }

        /// <summary>
        /// The OrdersBundleDetails table; its rows are OrdersBundleDetailsRow.
        /// </summary>
        public partial class OrdersBundleDetailsDataTable : global::System.Data.TypedTableBase<OrdersBundleDetailsRow> {

            public OrdersBundleDetailsDataTable() {
                this.TableName = "OrdersBundleDetails";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new OrdersBundleDetailsDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrdersBundleDetailsRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(OrdersBundleDetailsRow);
            }
        }

        /// <summary>
        /// One row of the OrdersBundleDetails table.
        /// </summary>
        public partial class OrdersBundleDetailsRow : global::System.Data.DataRow {

            internal OrdersBundleDetailsRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
