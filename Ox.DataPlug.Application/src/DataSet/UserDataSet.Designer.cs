namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the Users table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class UserDataSet : global::System.Data.DataSet {

        private UsersDataTable tableUsers;

        public UserDataSet() {
            this.BeginInit();
            this.DataSetName = "UserDataSet";
            this.tableUsers = new UsersDataTable();
            base.Tables.Add(this.tableUsers);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UsersDataTable Users {
            get {
                return this.tableUsers;
            }
        }

        /// <summary>
        /// The Users table; its rows are UsersRow.
        /// </summary>
        public partial class UsersDataTable : global::System.Data.TypedTableBase<UsersRow> {

            public UsersDataTable() {
                this.TableName = "Users";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UsersDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsersRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UsersRow);
            }
        }

        /// <summary>
        /// One row of the Users table.
        /// </summary>
        public partial class UsersRow : global::System.Data.DataRow {

            internal UsersRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
