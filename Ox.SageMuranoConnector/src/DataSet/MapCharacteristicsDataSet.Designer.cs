namespace Ox.SageMuranoConnector.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the SageMuranoMapCharacteristics table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class MapCharacteristicsDataSet : global::System.Data.DataSet {

        private SageMuranoMapCharacteristicsDataTable tableSageMuranoMapCharacteristics;

        public MapCharacteristicsDataSet() {
            this.BeginInit();
            this.DataSetName = "MapCharacteristicsDataSet";
            this.tableSageMuranoMapCharacteristics = new SageMuranoMapCharacteristicsDataTable();
            base.Tables.Add(this.tableSageMuranoMapCharacteristics);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SageMuranoMapCharacteristicsDataTable SageMuranoMapCharacteristics {
            get {
                return this.tableSageMuranoMapCharacteristics;
            }
        }

        /// <summary>
        /// The SageMuranoMapCharacteristics table; its rows are SageMuranoMapCharacteristicsRow.
        /// </summary>
        public partial class SageMuranoMapCharacteristicsDataTable : global::System.Data.TypedTableBase<SageMuranoMapCharacteristicsRow> {

            public SageMuranoMapCharacteristicsDataTable() {
                this.TableName = "SageMuranoMapCharacteristics";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SageMuranoMapCharacteristicsDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SageMuranoMapCharacteristicsRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SageMuranoMapCharacteristicsRow);
            }
        }

        /// <summary>
        /// One row of the SageMuranoMapCharacteristics table.
        /// </summary>
        public partial class SageMuranoMapCharacteristicsRow : global::System.Data.DataRow {

            internal SageMuranoMapCharacteristicsRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
