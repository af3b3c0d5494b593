namespace Ox.DataPlug.Application.DataSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the Accounts table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class AccountsDataSet : global::System.Data.DataSet {

        private AccountsDataTable tableAccounts;

        public AccountsDataSet() {
            this.BeginInit();
            this.DataSetName = "AccountsDataSet";
            this.tableAccounts = new AccountsDataTable();
            base.Tables.Add(this.tableAccounts);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AccountsDataTable Accounts {
            get {
                return this.tableAccounts;
            }
        }

        /// <summary>
        /// The Accounts table; its rows are AccountsRow.
        /// </summary>
        public partial class AccountsDataTable : global::System.Data.TypedTableBase<AccountsRow> {

            public AccountsDataTable() {
                this.TableName = "Accounts";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new AccountsDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AccountsRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(AccountsRow);
            }
        }

        /// <summary>
        /// One row of the Accounts table.
        /// </summary>
        public partial class AccountsRow : global::System.Data.DataRow {

            internal AccountsRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
