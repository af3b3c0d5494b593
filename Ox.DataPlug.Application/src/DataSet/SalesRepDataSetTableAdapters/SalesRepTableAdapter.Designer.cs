namespace Ox.DataPlug.Application.DataSet.SalesRepDataSetTableAdapters {

    /// <summary>
    /// Fills the SalesRep table from the local database, through the connection of DataHelper.
    /// </summary>
    public partial class SalesRepTableAdapter : global::System.ComponentModel.Component {

        private const string cst_Select = "SELECT * FROM [SalesRep]";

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
