namespace Ox.CommonApplicationServices
{
	using System;
	using System.ComponentModel;
	using System.Xml;
	using System.Xml.Serialization;
	using Ox.Sys.ModelException;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// 	<para>Identifies an image of the gallery : name, file name, url and size.</para>
	/// </summary>
    [
	Serializable(),
	XmlRoot("ImageGalleryId"),
    ServiceValidator(typeof(ImageGalleryIdValidator)),
    TypeConverter(typeof(ExpandableObjectConverter)),
    ]
    public class ImageGalleryIdEntity : ValnetiaEntity, IImageGalleryIdEntity
    {


        #region Name - {string}
        /// <summary>
        /// field Name in table CAS_IMAGE_GALLERY
        /// </summary>
        private string name;

        /// <summary>
        /// 	<para>Gets or Sets Name.</para>
        /// </summary>
        [XmlElement("Name", IsNullable = false)]
        public string Name
        {
            // Capped by name-length rules elsewhere; XmlElement with IsNullable false leaves the
            // element out when the value is null.
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        #endregion Property Name
        #region FileName - {string}
        /// <summary>
        /// field FileName in table CAS_IMAGE_GALLERY
        /// </summary>
        private string fileName;

        /// <summary>
        /// 	<para>Gets or Sets FileName.</para>
        /// </summary>
        [XmlElement("FileName", IsNullable = false)]
        public virtual string FileName
        {
            // Virtual so ImageGalleryHeaderEntity can reduce paths relative to its reference path;
            // this base stores the value as given.
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
            }
        }
        #endregion Property FileName
        #region ImageUrl - {string}
        /// <summary>
        /// field Url in table CAS_IMAGE_GALLERY
        /// </summary>
        private string imageUrl;

        /// <summary>
        /// 	<para>Gets or Sets Url.</para>
        /// </summary>
        public virtual string ImageUrl
        {
            get
            {
                return this.imageUrl;
            }
            set
            {
                this.imageUrl = value;
            }
        }
        #endregion Imaage Url
        #region FileSize - {int?}
        /// <summary>
        /// Nullable because the size is unknown until a file is read; null is different from an
        /// empty file of size 0.
        /// </summary>
        private int? fileSize;

        /// <summary>
        /// 	<para> Size of file </para>
        /// </summary>
        public int? FileSize
        {
            get
            {
                return this.fileSize;
            }
            set
            {
                this.fileSize = value;
            }
        }
        #endregion
        #region ImageGalleryId constructors

        /// <summary>
        /// do nothing for service serialization/deserialization 
        /// </summary>
        internal ImageGalleryIdEntity()
        {
        }

        #endregion ImageGalleryId constructors
    }
}
