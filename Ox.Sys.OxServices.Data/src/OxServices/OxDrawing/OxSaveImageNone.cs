/*
 * Save mode that writes the image in the format its file name points to, with no quality search.
 * NewFileName returns the path unchanged but records its header type. DoSaveImage first checks the
 * image size, then opens the file and saves it with that recorded format and SizeMaxToByte.
 * DoSaveImage does not recompute the type, so NewFileName must run for a path before it is saved;
 * otherwise the last recorded type is used, which is Jpeg at first.
 */
#region Intellisense that deactivate warning message

#pragma warning disable 1570 //XML comment has badly formed XML

#endregion

#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using Ox.Sys.Helper;

using Ox.Sys.OxServices.Ressources;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;


#endregion
namespace Ox.Sys.OxServices.OxDrawing
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxSaveImageNone : OxSaveModeImage
    {
        #region Field

        /// <summary>
        /// Written only by NewFileName, and read by ImageFormat and DoSaveImage.
        /// </summary>
        private EnumImageHeader imageFormat = EnumImageHeader.Jpeg;

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor is internal, so code outside this assembly can only obtain an instance
        /// through code inside it.
        /// </summary>
        internal OxSaveImageNone() : base()
        {

        }

        #endregion

        #region Public Method implements OxSaveModeImage

        #region Public Static

        private static Guid saveModeId = new Guid("{D424E543-D9A5-4E58-B139-2A61850A70BA}");

        public static Guid SaveModeGuid
        {
            get { return OxSaveImageNone.saveModeId; }
        }

        #endregion

        public override Guid DrawingClassId
        {
            get { return saveModeId; }
        }

        #region Override Property OxSaveModeImage

        public override string Caption
        {
            get
            {
                return SR.OxSaveImageNone_Caption;
            }
        }

        #endregion

        public override EnumImageHeader ImageFormat
        {
            get { return imageFormat; }
        }

        #region Method Override OxDrawingClass

        public override string NewFileName(string pathFilename)
        {
            imageFormat = ImageHelper.GetImageHeaderByFileName(pathFilename);

            return pathFilename;
        }

        #endregion
        #endregion

        #region Method Override OxSaveModeImage

        protected override OxSaveModeImage DoCopy()
        {
            // imageFormat is not copied, so a copy starts at Jpeg until its own NewFileName call.
            return new OxSaveImageNone();
        }

        protected override IResult DoSaveImage(Image destinationImage, string pathFileName)
        {
            // The size check runs before the file is opened with Create, so a rejected image
            // leaves a file already at the path as it was.
            IResult result = ImageResizeHelper.ImageSizeIsValid(destinationImage, pathFileName);

            if (result.IsError)
                return result;

            IDataResult<FileStream> fileResult = OxFileUtils.GetFileStream(pathFileName, FileMode.Create, FileAccess.ReadWrite);

            if (fileResult.IsError)
                return fileResult;

            try
            {
                return ImageSavingHelper.SaveImage(destinationImage, fileResult.Data, imageFormat, SizeMaxToByte);
            }
            finally
            {
                // Closed in finally so the handle is released even when SaveImage throws.
                fileResult.Data.Close();
                fileResult.Dispose();
            }
        }

        #endregion
    }
}
