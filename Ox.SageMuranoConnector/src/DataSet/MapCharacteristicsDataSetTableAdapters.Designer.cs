namespace Ox.SageMuranoConnector.DataSet.MapCharacteristicsDataSetTableAdapters {

    /// <summary>
    /// Adapter of the SageMuranoMapCharacteristics table; the control fills the table itself through DataHelper.
    /// </summary>
    public partial class SageMuranoMapCharacteristicsTableAdapter : global::System.ComponentModel.Component {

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
