namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the ProductPrices table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class ProductPrices : global::System.Data.DataSet {

        private ProductPricesDataTable tableProductPrices;

        public ProductPrices() {
            this.BeginInit();
            this.DataSetName = "ProductPrices";
            this.tableProductPrices = new ProductPricesDataTable();
            base.Tables.Add(this.tableProductPrices);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductPricesDataTable _ProductPrices {
            get {
                return this.tableProductPrices;
            }
        }

        /// <summary>
        /// The ProductPrices table; its rows are ProductPricesRow.
        /// </summary>
        public partial class ProductPricesDataTable : global::System.Data.TypedTableBase<ProductPricesRow> {

            private global::System.Data.DataColumn columnID;

            public ProductPricesDataTable() {
                this.TableName = "ProductPrices";
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int));
                base.Columns.Add(this.columnID);
            }

            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            public ProductPricesRow this[int index] {
                get {
                    return ((ProductPricesRow)(this.Rows[index]));
                }
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductPricesDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductPricesRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ProductPricesRow);
            }
        }

        /// <summary>
        /// One row of the ProductPrices table.
        /// </summary>
        public partial class ProductPricesRow : global::System.Data.DataRow {

            private ProductPricesDataTable tableProductPrices;

            internal ProductPricesRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableProductPrices = ((ProductPricesDataTable)(this.Table));
            }

            public int ID {
                get {
                    return ((int)(this[this.tableProductPrices.IDColumn]));
                }
                set {
                    this[this.tableProductPrices.IDColumn] = value;
                }
            }
        }
    }
}
