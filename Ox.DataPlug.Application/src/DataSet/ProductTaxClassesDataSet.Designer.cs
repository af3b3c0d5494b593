namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the ProductTaxClasses table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class ProductTaxClassesDataSet : global::System.Data.DataSet {

        private ProductTaxClassesDataTable tableProductTaxClasses;

        public ProductTaxClassesDataSet() {
            this.BeginInit();
            this.DataSetName = "ProductTaxClassesDataSet";
            this.tableProductTaxClasses = new ProductTaxClassesDataTable();
            base.Tables.Add(this.tableProductTaxClasses);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductTaxClassesDataTable ProductTaxClasses {
            get {
                return this.tableProductTaxClasses;
            }
        }

        /// <summary>
        /// The ProductTaxClasses table; its rows are ProductTaxClassesRow.
        /// </summary>
        public partial class ProductTaxClassesDataTable : global::System.Data.TypedTableBase<ProductTaxClassesRow> {

            public ProductTaxClassesDataTable() {
                this.TableName = "ProductTaxClasses";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductTaxClassesDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductTaxClassesRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ProductTaxClassesRow);
            }
        }

        /// <summary>
        /// One row of the ProductTaxClasses table.
        /// </summary>
        public partial class ProductTaxClassesRow : global::System.Data.DataRow {

            internal ProductTaxClassesRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
