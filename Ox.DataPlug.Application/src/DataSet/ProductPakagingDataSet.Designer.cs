namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the ProductPackaging table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class ProductPakagingDataSet : global::System.Data.DataSet {

        private ProductPackagingDataTable tableProductPackaging;

        public ProductPakagingDataSet() {
            this.BeginInit();
            this.DataSetName = "ProductPakagingDataSet";
            this.tableProductPackaging = new ProductPackagingDataTable();
            base.Tables.Add(this.tableProductPackaging);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductPackagingDataTable ProductPackaging {
            get {
                return this.tableProductPackaging;
            }
        }

        /// <summary>
        /// The ProductPackaging table; its rows are ProductPackagingRow.
        /// </summary>
        public partial class ProductPackagingDataTable : global::System.Data.TypedTableBase<ProductPackagingRow> {

            public ProductPackagingDataTable() {
                this.TableName = "ProductPackaging";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductPackagingDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductPackagingRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ProductPackagingRow);
            }
        }

        /// <summary>
        /// One row of the ProductPackaging table.
        /// </summary>
        public partial class ProductPackagingRow : global::System.Data.DataRow {

            internal ProductPackagingRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
