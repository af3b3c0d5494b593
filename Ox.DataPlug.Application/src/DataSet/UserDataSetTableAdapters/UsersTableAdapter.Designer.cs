namespace Ox.DataPlug.Application.DataSet.UserDataSetTableAdapters {

    /// <summary>
    /// Fills the Users table from the local database, through the connection of DataHelper.
    /// </summary>
    public partial class UsersTableAdapter : global::System.ComponentModel.Component {

        private const string cst_Select = "SELECT * FROM [Users]";

        private bool _clearBeforeFill = true;

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        public virtual void Fill(global::System.Data.DataTable dataTable) {
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            global::Ox.Sys.OxServices.Data.DataHelper.LoadDataTable(this, cst_Select, dataTable);
        }
    }
}
