namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the SalesRep table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class SalesRepDataSet : global::System.Data.DataSet {

        private SalesRepDataTable tableSalesRep;

        public SalesRepDataSet() {
            this.BeginInit();
            this.DataSetName = "SalesRepDataSet";
            this.tableSalesRep = new SalesRepDataTable();
            base.Tables.Add(this.tableSalesRep);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SalesRepDataTable SalesRep {
            get {
                return this.tableSalesRep;
            }
        }

        /// <summary>
        /// The SalesRep table; its rows are SalesRepRow.
        /// </summary>
        public partial class SalesRepDataTable : global::System.Data.TypedTableBase<SalesRepRow> {

            public SalesRepDataTable() {
                this.TableName = "SalesRep";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SalesRepDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SalesRepRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SalesRepRow);
            }
        }

        /// <summary>
        /// One row of the SalesRep table.
        /// </summary>
        public partial class SalesRepRow : global::System.Data.DataRow {

            internal SalesRepRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
