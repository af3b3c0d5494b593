namespace Ox.DataPlug.Application.DataSet.TaxRulesDataSetTableAdapters {

    /// <summary>
    /// Fills the TaxRules table from the local database, through the connection of DataHelper.
    /// </summary>
    public partial class TaxRulesTableAdapter : global::System.ComponentModel.Component {

        private const string cst_Select = "SELECT * FROM [TaxRules]";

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
