namespace Ox.SageMuranoConnector.DataSet.WarehouseDataSetTableAdapters {

    /// <summary>
    /// Adapter of the SageMuranoWarehouses table; the control fills the table itself through DataHelper.
    /// </summary>
    public partial class SageMuranoWarehousesTableAdapter : global::System.ComponentModel.Component {

        private bool _clearBeforeFill = true;

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
    }
}
