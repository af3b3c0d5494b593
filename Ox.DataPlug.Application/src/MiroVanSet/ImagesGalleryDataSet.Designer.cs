namespace Ox.DataPlug.Application.MiroVanSet {
    using global::System;
    using global::System.Data;

    /// <summary>
    /// Typed data set holding the ImageGallery table of the local database, loaded by
    /// DataHelper.LoadDataTable; its columns come from the query that fills it.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class ImagesGalleryDataSet : global::System.Data.DataSet {

        private ImageGalleryDataTable tableImageGallery;

        public ImagesGalleryDataSet() {
            this.BeginInit();
            this.DataSetName = "ImagesGalleryDataSet";
            this.tableImageGallery = new ImageGalleryDataTable();
            base.Tables.Add(this.tableImageGallery);
            this.EndInit();
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ImageGalleryDataTable ImageGallery {
            get {
                return this.tableImageGallery;
            }
        }

        /// <summary>
        /// The ImageGallery table; its rows are ImageGalleryRow.
        /// </summary>
        public partial class ImageGalleryDataTable : global::System.Data.TypedTableBase<ImageGalleryRow> {

            public ImageGalleryDataTable() {
                this.TableName = "ImageGallery";
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ImageGalleryDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ImageGalleryRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ImageGalleryRow);
            }
        }

        /// <summary>
        /// One row of the ImageGallery table.
        /// </summary>
        public partial class ImageGalleryRow : global::System.Data.DataRow {

            internal ImageGalleryRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }
    }
}
