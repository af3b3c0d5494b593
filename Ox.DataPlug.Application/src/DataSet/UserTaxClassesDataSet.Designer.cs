namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the UserTaxClasses table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class UserTaxClassesDataSet : global::System.Data.DataSet {

        private UserTaxClassesDataTable tableUserTaxClasses;

        public UserTaxClassesDataSet() {
            this.BeginInit();
            this.DataSetName = "UserTaxClassesDataSet";
            this.tableUserTaxClasses = new UserTaxClassesDataTable();
            base.Tables.Add(this.tableUserTaxClasses);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserTaxClassesDataTable UserTaxClasses {
            get {
                return this.tableUserTaxClasses;
            }
        }

        /// <summary>
        /// The UserTaxClasses table; its rows are UserTaxClassesRow.
        /// </summary>
        public partial class UserTaxClassesDataTable : global::System.Data.TypedTableBase<UserTaxClassesRow> {

            public UserTaxClassesDataTable() {
                this.TableName = "UserTaxClasses";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UserTaxClassesDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserTaxClassesRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UserTaxClassesRow);
            }
        }

        /// <summary>
        /// One row of the UserTaxClasses table.
        /// </summary>
        public partial class UserTaxClassesRow : global::System.Data.DataRow {

            internal UserTaxClassesRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
