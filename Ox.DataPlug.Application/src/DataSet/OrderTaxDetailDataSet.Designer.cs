namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the OrdersTaxDetail table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class OrderTaxDetailDataSet : global::System.Data.DataSet {

        private OrdersTaxDetailDataTable tableOrdersTaxDetail;

        public OrderTaxDetailDataSet() {
            this.BeginInit();
            this.DataSetName = "OrderTaxDetailDataSet";
            this.tableOrdersTaxDetail = new OrdersTaxDetailDataTable();
            base.Tables.Add(this.tableOrdersTaxDetail);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrdersTaxDetailDataTable OrdersTaxDetail {
            get {
                return this.tableOrdersTaxDetail;
            }
        }

        /// <summary>
        /// The OrdersTaxDetail table; its rows are OrdersTaxDetailRow.
        /// </summary>
        public partial class OrdersTaxDetailDataTable : global::System.Data.TypedTableBase<OrdersTaxDetailRow> {

            public OrdersTaxDetailDataTable() {
                this.TableName = "OrdersTaxDetail";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new OrdersTaxDetailDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrdersTaxDetailRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(OrdersTaxDetailRow);
            }
        }

        /// <summary>
        /// One row of the OrdersTaxDetail table.
        /// </summary>
        public partial class OrdersTaxDetailRow : global::System.Data.DataRow {

            internal OrdersTaxDetailRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
