namespace Ox.CommonApplicationServices
{
	using System;
	#region using
    using System.ComponentModel;
    using System.IO;
    using System.Xml;
	using System.Xml.Serialization;
	#endregion using


	using Ox.Sys.ModelException;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Contracts;
	using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.OxIO;

	using IxdeNia.Sys.Utils;
    using Ox.Sys.Helper;
    using Ox.CommonApplicationServices.ValidatorClasses;
    using Ox.CommonApplicationServices.Resources;
    using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// 	<para>There are two ways to create this class:</para>
	/// 	<para><code>
	/// ImageGalleryHeaderEntity imageGalleryHeader = new ImageGalleryHeaderEntity( "c:\\temp\\toto.jpg", false );
	/// ImageGalleryHeaderEntity imageGalleryHeader = new ImageGalleryHeaderEntity( "c:\\temp\\toto.jpg", streamWithPictureInside );
	/// </code></para>
	/// </summary>
    [
    Serializable(),
    XmlRoot("ImageGalleryHeader"),
    ServiceValidator(typeof(ImageGalleryValidator)),
    TypeConverter(typeof(ExpandableObjectConverter))
    ]
    public class ImageGalleryHeaderEntity : ImageGalleryIdEntity, IImageGalleryHeaderEntity, IGetFileObject
    {

		/// <summary>
		/// Fields can modified 
		/// </summary>
		protected internal enum CanModifiedFields
		{
			/// <summary>
			/// Each value names a member whose setter calls CanModified, which throws once the
			/// instance was built by InitImageStream.
			/// </summary>
			RefPathFileName,
			FileName,
			FileImageObject,
			Id,
			PictureMaster
		}
        #region Category

        private CategoryEntity category;

        /// <summary>
        /// 	<para>Gets or Sets Category.</para>
        /// </summary>
        public CategoryEntity Category
        {
            get { return category; }
            set { category = value; }
        }
        #endregion Property Category
        #region RefPathFileName

		/// <summary>
		/// reference path file name case insensitive sensitive . Evaluate fileName...
		/// </summary>
		private string refPathFileName;

		/// <summary>
		/// export properties for friends client
		/// </summary>
		public string RefPathFileName
		{
			get
			{
				return this.refPathFileName;
			}
			//friend , just for ImageGalleryServcice.LoadEntity()
			set
			{
				if (!CanModified(CanModifiedFields.RefPathFileName))
					throw new ImageGalleryEntityException(SR.ImageGalleryEntity_PropertyReadonly.Format("RefPathFileName"));

				// IdemTEXT skips the work when the value is unchanged; refPathFileName may still
				// be null the first time it is set.
				if (!refPathFileName.IdemTEXT(value))
				{

					// Must be assigned before GetPathFileName runs, because that method strips
					// this prefix from the file name.
					this.refPathFileName = value;

					//My be it's very important to call GetPathFileName after an assignment of refPathFileName
					//because it's formatted as a path
					base.FileName=GetPathFileName(base.FileName);
					// For a URL only the bare file name is kept, which overrides the path worked
					// out just above.
					if (_IsURL)
						FileName = base.FileName.ExtractFileName();
				}
			}
		}
        #endregion Property RefPathFileName
        #region FileName - {string}
        /// <summary>
        /// Set only by the (string, bool) constructor; it decides whether file names are cut down
        /// to their last segment.
        /// </summary>
        bool _IsURL;

        /// <summary>
        /// field FileName in table CAS_IMAGE_GALLERY
        /// </summary>
        [
        XmlElement("FileName", IsNullable = false)
        ]
        public override string FileName
        {
            get
            {
                return base.FileName;
            }
            set
            {

                // Skips the work when the new value matches the current one according to IdemTEXT.
                if (!base.FileName.IdemTEXT(value))
                {

                    //My be it's very important to call GetPathFileName after an assignment of refPathFileName
                    //because it's formatted as a path
                    base.FileName = GetPathFileName(value);

                    // Reads value, not base.FileName, so for a URL the raw input's file name wins
                    // over the result of GetPathFileName.
                    if (_IsURL)
                        base.FileName = value.ExtractFileName();
                }
            }
        }


        /// <summary>
        /// 	<para>Retreive a GetPathFileName from a filename and the default path</para>
        /// </summary>
        /// <param name="pathFile"> - {string}</param>
        /// <returns> - {string}</returns>
        private string GetPathFileName(string pathFile)
        {
            //calcul of filename sent
            string lpathFileName = pathFile;

            // Returns pathFile untouched when no reference path is set or the input is empty.
            if (!refPathFileName.IsNullOrEmpty() && !lpathFileName.IsNullOrEmpty())
            {
                //get the uri of filename passed
                System.Uri uri = InnerProductValidator.CalculateUri(pathFile);

                // Example: pathFile "C:\img\shop\a.jpg" with refPathFileName "C:\img" gives
                // position 0; deleting 0 to 6 leaves "\shop\a.jpg", and trimming separators gives
                // "shop\a.jpg".
                int posToRefPathFileName = pathFile.PosIgnoreCase(refPathFileName); // 
                // The prefix is stripped only for file URIs; an http address that contains the
                // prefix falls through to the branches below.
                if (posToRefPathFileName >= 0 && uri.IsFile)
                {
                    //May be if filename contains or is equal to this path, so we suppress this path
                    lpathFileName = pathFile.Delete(0, posToRefPathFileName + refPathFileName.Length);

                    // Slashes on both sides are trimmed so the stored name is relative whichever
                    // separator was used.
                    lpathFileName = lpathFileName.TrimSpe("/");
                    lpathFileName = lpathFileName.TrimSpe(@"\");
                }
                else if (FileImageObject != null && FileImageObject.SendMode == SendModeStream.Url)
                {
                    // An image built from a URL stores the full URL as its file name.
                    lpathFileName = FileImageObject.Url; // the winner !!!
                }
                else
                    lpathFileName = pathFile;

            }
            return lpathFileName;
        }

        #endregion Property FileName

        #region FileImageObject - { FileObject }
        /// <summary>
        /// Contains a address of image if its in memory
        /// </summary>
        private FileObject fileImageObject = null;

        /// <summary>
        /// export related image to friends client
        /// </summary>
        protected internal FileObject FileImageObject
        {
            get
            {
                return fileImageObject;
            }
            //friend , just for ImageGalleryService.LoadEntity()
            set
            {
                // Throws once the instance was built by InitImageStream, because _ByConstructor
                // then makes CanModified return false.
                if (!CanModified(CanModifiedFields.FileImageObject))
                    throw new ImageGalleryEntityException(SR.ImageGalleryEntity_PropertyReadonly.Format("Image"));


                //free fileImageObject if it is not the same instance !
                if (fileImageObject != null)
                    fileImageObject.FreeObject();// release its memory



                // modify his mapping

                fileImageObject = null;
                fileImageObject = value;


                // The file name is taken from the URL only when the URL ends in an extension.
                if (fileImageObject != null && fileImageObject.SendMode == SendModeStream.Url && !fileImageObject.Url.ExtractExtFileName().IsNullOrEmpty())
                {
                    base.FileName = GetPathFileName(fileImageObject.Url);

                    if (_IsURL)
                        base.FileName = base.FileName.ExtractFileName();
                }


            }
        }
        #endregion Property FileImageObject

        #region ResultValidationImage - { Ox.Sys.OxServices.Contracts.IResult }
        /// <summary>
        /// Return a result of validation, you can test IsEmpty to check validation Ok
        /// </summary>
        [XmlIgnore()]
        public IResult ResultValidationImage
        {
            get
            {
                // Null means no image has been loaded, which is not the same as an empty (passing)
                // result.
                if (fileImageObject != null)
                    return fileImageObject.ResultValidation;
                return null;
            }
        }
       
        #endregion
        #region IsValidImage - { bool }
        /// <summary>
        /// Return true for a valid image, if image stream is null you has IsValidImage = false, see ResultValidation
        /// </summary>
        [XmlIgnore()]
        public bool IsValidImage
        {
            // False both when there is no image and when the loaded image failed validation.
            get { return fileImageObject != null && fileImageObject.IsValid; }
        }
		
        #endregion

        #region IGetFileObject Members
        IFileObject IGetFileObject.FileObject
        {
            get
            {
                return this.FileImageObject;
            }
        }
        #endregion

        #region ImageGalleryEntity Constructors


        /// <summary>
        /// Invoked by validator !
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="stream"></param>
        /// <param name="leaveToOpen"></param>
        protected void InitImageStream(string fileName, Stream stream, bool leaveToOpen)
        {
            // The exception is created but never thrown, so a null stream carries on into
            // GetImageHeader.
            if (stream == null) new OxArgumentNullException("stream");
            // Same here: an empty fileName is not rejected at this point.
            if (fileName.IsNullOrEmpty()) new OxArgumentNullException("fileName");

            // get type of media, it's possibly transparent and is a real image
            EnumImageHeader imgFormat = ImageHelper.GetImageHeader(stream);

            // An unrecognised header is still given the media type "image/gif" so the FileObject
            // can be built.
            string mediaType = imgFormat == EnumImageHeader.NotSupported 
                ? "image/gif"
                : ImageHelper.GetMediaTypeName(imgFormat); // MediastreamHelper.Unknown


            //test image validity  !!!!!!!!!!!!!!!!!!!!!!!!
            fileImageObject = new FileObject(stream, mediaType, leaveToOpen);



            if (FileImageObject.IsValid)
            {
                string fileName2 = fileName.ExtractFileNameSansExt();
                // The result is not used afterwards.
                string proportional = FileImageObject.GetDefinitionStreamObject((FindDefinitionStreamObject)200);

                // Name is the file name without its extension, and it is set only for a valid
                // image.
                Name = fileName2;
                // display full fileName if it's the case
                FileName = fileName;
            }
            else
                // just ref file name of invalid picture see Badge and IDP20
                // display full fileName if it's the case
                FileName = fileName;


            // Cleared after FileName is set, so the reference path given to the FileInfo overload
            // no longer applies to later assignments.
            refPathFileName = null;

            // From here on the guarded setters throw; this must stay the last step, since the
            // setters called above still need to run.
            this._ByConstructor = true;
        }

        /// <summary>
        /// Invoked by validator !
        /// </summary>
        /// <param name="refPath"></param>
        /// <param name="file"></param>
        protected void InitImageStream(string refPath, FileInfo file)
        {
            if (file == null) new OxArgumentNullException("file");

            this.refPathFileName = refPath;

            // Computed before the stream is opened; InitImageStream then sets FileName again from
            // the full path.
            base.FileName = GetPathFileName(file.FullName);

            // Passed with leaveToOpen false, so the FileObject is given this stream to own.
            FileStream myfiles = new FileStream(file.FullName, FileMode.Open, FileAccess.Read);
            InitImageStream(file.FullName, myfiles, false);
        }

       
        [NonSerialized]
        bool _ByConstructor = false;

        /// <summary>
        /// True only once InitImageStream has finished; instances made for deserialization stay
        /// modifiable.
        /// </summary>
        protected bool ByConstructor { get { return _ByConstructor; } }

        /// <summary>
        /// For a instance with a constructor, return false : the asked instance can be modified. The field related of canmodify must be equal to false after calling constructor !!!
        /// </summary>
        // a la construction canModified  = false
        protected internal virtual bool CanModified(CanModifiedFields field)
        {

            // The field argument is ignored here; derived classes may override this to decide per
            // field.
            return !_ByConstructor;
        }




        /// <summary>
        /// do nothing for service serialization/deserialization 
        /// </summary>
        internal ImageGalleryHeaderEntity()
        {
            this._ByConstructor = false;
        }

        /// <summary>
        /// 	<para>Constructor ImageGalleryHeaderEntity based on a FileInfo</para>
        /// </summary>
        /// <param name="file"> - { <see cref="FileInfo" /> }</param>
        internal ImageGalleryHeaderEntity(string refPath, FileInfo file)
        {
            InitImageStream(refPath, file);
        }

        /// <summary>
        ///	<para>Constructor ImageGalleryHeaderEntity based on a fileName and a <see cref="System.IO.Stream" /></para>
        /// </summary>
        /// <param name="fileName"> - {string}</param>
        /// <param name="imageStream"> - { <see cref="System.IO.Stream" /> }</param>
        internal ImageGalleryHeaderEntity(string fileName, Stream imageStream)
            : this(fileName, imageStream, false)
        {
        }

        /// <summary>
        ///	<para>Constructor ImageGalleryHeaderEntity based</para>
        /// </summary>
        /// <param name="fileName"> - {string}</param>
        /// <param name="imageStream"> - { <see cref="System.IO.Stream" /> }</param>
        /// <param name="leaveToOpen"> - { <see cref="System.Boolean" /> }</param>

        internal ImageGalleryHeaderEntity(string fileName, Stream imageStream, bool leaveToOpen)
        {
            InitImageStream(fileName, imageStream, leaveToOpen);
        }

        /// <summary>
        ///	<para>Constructor ImageGalleryHeaderEntity based on a fileName and a <see cref="System.IO.Stream" /></para>
        /// </summary>
        /// <param name="fileInfo"> - { <see cref="FileInfo" /> }</param>
        internal ImageGalleryHeaderEntity(FileInfo fileInfo)
            :this(fileInfo.FullName, false)
        {
        }
        /// <summary>
        ///	<para>Constructor ImageGalleryHeaderEntity from an file system</para>
        /// </summary>
        /// <param name="fileName"> - {string}</param>
        internal ImageGalleryHeaderEntity(string fileName, bool isURL )
        {
            // Must be set before any FileName assignment, because the setters read it.
            this._IsURL = isURL;
            if (!this._IsURL)
            {

                FileStream myfiles = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                InitImageStream(fileName, myfiles, false);
            }
            else
            {
                // Goes through the guarded setter, which works because _ByConstructor is still
                // false on this path.
                FileImageObject = new FileObject(fileName);
                // Assigned to the field, so the RefPathFileName setter and its guard are bypassed.
                refPathFileName = fileName.ExtractFileName();
            }
        }

        #endregion ImageGalleryEntity Constructors

        #region implicite Dispose
				
        /// <summary>
        /// 	<para>Make an implicit dispose</para>
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // Nothing is freed if no image was ever loaded, since fileImageObject can be null;
                // the finally block still runs the base dispose.
                if (fileImageObject != null)
                    fileImageObject.FreeObject();
                fileImageObject = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion implicite Dispose
        public System.Nullable<bool> DynamicImages { get; set; }


        #region IImageGalleryHeaderEntity Members

        ICategoryEntity IImageGalleryHeaderEntity.Category
        {
            get
            {
                return this.category;
            }
            set
            {
                // The cast throws InvalidCastException for any ICategoryEntity that is not a
                // CategoryEntity; null passes through.
                this.category = (CategoryEntity)value;
            }
        }

        #endregion
}
}
