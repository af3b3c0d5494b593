/*
 * Holds one image entry of a list: its parent id, its position, and the sizes and URLs of the main
 * image, its thumbnail and its zoom view. Each value sits in a private field behind a plain
 * get/set property, added on top of ImagesListIdEntity and exposed through IImagesListEntity. The
 * attributes allow binary serialization and XML serialization under the root element ImagesList,
 * and let property grids expand the object through ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Entité List
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("ImagesList")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class ImagesListEntity : ImagesListIdEntity, IImagesListEntity
    {
        #region Data

        //--------------------------------------------------------------------

        Int32? parentID;
        /// <summary>
        /// Position is the only non-nullable numeric field, so an entry that is never given a
        /// position reads 0 rather than null.
        /// </summary>
        Int32 position;
        /// <summary>
        /// Widths, heights and zoom values are Int16?, so each one holds null or a number from
        /// -32768 to 32767. A size above 32767 cannot be stored here.
        /// </summary>
        Int16? imgWidth;
        Int16? thumbnailImgWidth;
        Int16? zoomWidth;
        Int16? zoomHeight;
        Int16? zoomPosition;
        Byte? thumbnailChangeMode;
        Int16? imgHeight;
        /// <summary>
        /// The URL strings start as null and are stored exactly as given, with no length or format
        /// check in the setters.
        /// </summary>
        String thumbnailImgUrl;
        String imgUrl;
        String zoomImgUrl;

        #endregion

        /// <summary>
        /// ParentID fk figurants ImagesList
        /// </summary>
        public Int32? ParentID
        {
            // None of the properties in this class check ranges or nulls. A negative width or an
            // empty URL is kept and returned as it was set.
            get { return parentID; }
            set { parentID = value; }
        }

        /// <summary>
        /// ImgWidth smallint
        /// </summary>
        public Int16? ImgWidth
        {
            get { return imgWidth; }
            set { imgWidth = value; }
        }

        /// <summary>
        /// ImgHeight smallint
        /// </summary>
        public Int16? ImgHeight
        {
            get { return imgHeight; }
            set { imgHeight = value; }
        }

        /// <summary>
        /// Position smallint
        /// </summary>
        public Int32 Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// ThumbnailImgWidth smallint
        /// </summary>
        public Int16? ThumbnailImgWidth
        {
            get { return thumbnailImgWidth; }
            set { thumbnailImgWidth = value; }
        }

        /// <summary>
        /// ThumbnailChangeMode int
        /// </summary>
        public Byte? ThumbnailChangeMode
        {
            get { return thumbnailChangeMode; }
            set { thumbnailChangeMode = value; }
        }

        /// <summary>
        /// ZoomPosition smallint
        /// </summary>
        public Int16? ZoomPosition
        {
            get { return zoomPosition; }
            set { zoomPosition = value; }
        }

        /// <summary>
        /// ZoomWidth smallint
        /// </summary>
        public Int16? ZoomWidth
        {
            get { return zoomWidth; }
            set { zoomWidth = value; }
        }

        /// <summary>
        /// ZoomHeight smallint
        /// </summary>
        public Int16? ZoomHeight
        {
            get { return zoomHeight; }
            set { zoomHeight = value; }
        }
        /// <summary>
        /// ThumbnailImgUrl varchar(250)
        /// </summary>
        public String ThumbnailImgUrl
        {
            get { return thumbnailImgUrl; }
            set { thumbnailImgUrl = value; }
        }

        /// <summary>
        /// ImgUrl varchar
        /// </summary>
        public String ImgUrl
        {
            get { return imgUrl; }
            set { imgUrl = value; }
        }

        /// <summary>
        /// ZoomImgUrl varchar (250)
        /// </summary>
        public String ZoomImgUrl
        {
            get { return zoomImgUrl; }
            set { zoomImgUrl = value; }
        }


        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create an instance
        /// with new. Every field starts at its default: null for the nullable fields and the
        /// strings, 0 for Position.
        /// </summary>
        internal ImagesListEntity() { }
    }

}//Ox.CommonApplicationServices
