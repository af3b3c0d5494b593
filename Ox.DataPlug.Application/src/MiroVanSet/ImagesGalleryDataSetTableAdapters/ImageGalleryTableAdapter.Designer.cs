namespace Ox.DataPlug.Application.MiroVanSet.ImagesGalleryDataSetTableAdapters {

    /// <summary>
    /// Fills the ImageGallery table from the local database, through the connection of DataHelper.
    /// </summary>
    public partial class ImageGalleryTableAdapter : global::System.ComponentModel.Component {

        private const string cst_Select = "SELECT * FROM [ImageGallery]";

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
