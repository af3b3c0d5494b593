namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the TaxRules table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class TaxRulesDataSet : global::System.Data.DataSet {

        private TaxRulesDataTable tableTaxRules;

        public TaxRulesDataSet() {
            this.BeginInit();
            this.DataSetName = "TaxRulesDataSet";
            this.tableTaxRules = new TaxRulesDataTable();
            base.Tables.Add(this.tableTaxRules);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TaxRulesDataTable TaxRules {
            get {
                return this.tableTaxRules;
            }
        }

        /// <summary>
        /// The TaxRules table; its rows are TaxRulesRow.
        /// </summary>
        public partial class TaxRulesDataTable : global::System.Data.TypedTableBase<TaxRulesRow> {

            public TaxRulesDataTable() {
                this.TableName = "TaxRules";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TaxRulesDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TaxRulesRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TaxRulesRow);
            }
        }

        /// <summary>
        /// One row of the TaxRules table.
        /// </summary>
        public partial class TaxRulesRow : global::System.Data.DataRow {

            internal TaxRulesRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
