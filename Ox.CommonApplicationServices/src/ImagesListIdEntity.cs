using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using System.ComponentModel;
using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// All information about an category image
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRoot("ImagesListId")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class ImagesListIdEntity : ValnetiaEntity, IImagesListIdEntity
    {
        /// <summary>
        /// Gets or sets the item SKU.
        /// </summary>
        /// <example>List Of ImageList for a Product</example>
        public System.String ItemSKU
        {
            // Per the examples, ItemSKU is used for a product's image list and ItemOxId for a
            // category's.
            get { return this.itemSKU; }
            set { this.itemSKU = value; }
        }

        /// <summary>
        /// Gets the ItemOX id.
        /// </summary>
        /// <example> List Of ImageList for a Category</example>
        public System.Int32? ItemOxId
        {
            get { return this.itemOxId; }
            set { this.itemOxId = value; }
        }

        /// <summary>
        /// Name of the file in which we save the thumbnail. 
        /// Size for the thumbnail is preset by site name
        /// </summary>
        public System.String ThumbnailImgFileName
        {
            // The thumbnail size is not set here. Per the summary it is preset by site name.
            get { return this.thumbnailImgFileName; }
            set { this.thumbnailImgFileName = value; }
        }

        /// <summary>
        /// Name of the file in which we save the small size image
        /// </summary>
        public System.String ImgFileName
        {
            get { return this.imgFileName; }
            set { this.imgFileName = value; }
        }

        /// <summary>
        /// Name of the file in which we save the medium size image
        /// </summary>
        public System.String ZoomImgFileName
        {
            get { return this.zoomImgFileName; }
            set { this.zoomImgFileName = value; }
        }

        internal ImagesListIdEntity()
        {
        }

        /// <summary>
        /// Only the three file names are set. ItemSKU and ItemOxId stay null and must be set
        /// separately.
        /// </summary>
        internal ImagesListIdEntity(string ImgFileName, string ThumbnailImgFileName, string ZoomImgFileName)
        {
            this.imgFileName = ImgFileName;
            this.thumbnailImgFileName = ThumbnailImgFileName;
            this.zoomImgFileName = ZoomImgFileName;
        }

        private System.Int32? itemOxId;
        private System.String itemSKU;
        private System.String thumbnailImgFileName;
        private System.String imgFileName;
        private System.String zoomImgFileName;
    }
}
