using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices;
using System.Drawing.Imaging;
using Ox.WinApplicationServices.Contracts;
#if OX_LIB_GT_V11
using IxdeNia.Sys.ITCCollection.ITCGeneric;
#endif

namespace Ox.WinApplicationServices.WinEntity
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("ImageGallery")]
    [ServiceValidator(typeof(ImageGalleryValidator))]
    public class DataPlugImageGalleryEntity : ImageGalleryEntity, IDataPlugImageGalleryEntity, IGetFileObject
    {
        private int id;
        private string imageSource;
        private DateTime created;
        private DateTime modified;
        private DateTime? uploaded;

        protected internal override bool CanModified(ImageGalleryEntity.CanModifiedFields field)
        {
            if (field == CanModifiedFields.Id || field == CanModifiedFields.PictureMaster || field == CanModifiedFields.RefPathFileName)
            {
                return true;
            }
            return false == base.ByConstructor;
        }
        #region ImageGalleryHeaderEntity Members
        [XmlIgnore]
        public  int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlIgnore]
        public string ImageSource
        {
            get { return this.imageSource; }
            set { this.imageSource = value; }
        }

        [XmlIgnore]
        public DateTime Created
        {
            get { return this.created; }
            set { this.created = value; }
        }

        [XmlIgnore]
        public DateTime Modified
        {
            get { return this.modified; }
            set { this.modified = value; }
        }

        [XmlIgnore]
        public DateTime? Uploaded
        {
            get { return this.uploaded; }
            set { this.uploaded = value; }
        }
        #endregion
        public DataPlugImageGalleryEntity(string refPath, FileInfo file)
            : base(refPath, file)
        {

        }

        public  DataPlugImageGalleryEntity(string fileName, Stream imageStream)
            : base(fileName, imageStream)
        {

        }

        public DataPlugImageGalleryEntity(string fileName, Stream imageStream, bool leaveToOpen)
            : base(fileName, imageStream, leaveToOpen)
        {

        }

        public  DataPlugImageGalleryEntity(FileInfo fileInfo)
            : base(fileInfo)
		{ 
		}

        public DataPlugImageGalleryEntity(string fileName)
            : base(fileName)
        {

        }

        public DataPlugImageGalleryEntity()
            :base()
        { 
        }
    }

}
