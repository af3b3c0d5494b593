/*
 * Saves an image to a file in one of the four formats that OutFormat accepts: Jpeg, Gif, Png or
 * Bmp. DoSaveImage opens the target file through OxFileUtils and returns the failed result if that
 * step fails. Otherwise it passes the stream, the format and the inherited SizeMaxToByte limit to
 * ImageSavingHelper.SaveImage. ImageFormat reports the same format, and DoCopy builds a new
 * instance carrying it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.OxServices.Helpers;
using System.Drawing.Imaging;

namespace Ox.Sys.OxServices.OxDrawing
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxSaveImageCustom : OxSaveModeImage
    {
        /// <summary>
        /// Set to Jpeg by the parameterless constructor.
        /// </summary>
        private EnumImageHeader outFormat;

        #region Constructors

        /// <summary>
        /// Fixed identifier of this save mode, returned by SaveModeGuid and DrawingClassId.
        /// </summary>
        private static System.Guid saveModeId = new Guid("{87C47A3D-8EA8-4FD0-9D69-EDEF5B71E44A}");


        #region Properties

        internal static System.Guid SaveModeGuid
        {
            get { return saveModeId; }
        }
        protected override OxSaveModeImage DoCopy()
        {
            return new OxSaveImageCustom() { outFormat = this.outFormat };
        }

        /// <summary>
        /// Gets DrawingClassID of the current saveMode
        /// </summary>
        public override Guid DrawingClassId
        {
            get { return saveModeId; }
        }

        /// <summary>
        /// Gets and sets the image format to save
        /// </summary>
        [ITCSRDisplayName("OxSaveImageCustom_OutFormat", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        public EnumImageHeader OutFormat
        {
            get { return outFormat; }
            set
            {
                // Only Jpeg, Gif, Png and Bmp are stored; NotSupported and every other value throw
                // OxArgumentException and leave the current format as it was.
                switch (value)
                {
                    case EnumImageHeader.NotSupported: throw new OxArgumentException("OutFormat");
                    default: throw new OxArgumentException("OutFormat");
                    case EnumImageHeader.Jpeg:
                    case EnumImageHeader.Gif:
                    case EnumImageHeader.Png:
                    case EnumImageHeader.Bmp:
                        outFormat = value;
                        break;
                }
            }
        }

        public override EnumImageHeader ImageFormat
        {
            get { return outFormat; }
        }

        protected override Contracts.IResult DoSaveImage(Image destinationImage, string pathFileName)
        {
            // FileMode.Create overwrites an existing file or creates a new one.
            var fs = OxFileUtils.GetFileStream(pathFileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            // On failure the error result is returned directly, and no stream is used.
            if (fs.IsError)
                return fs;
            using (fs)
            {
                try
                {
                    return ImageSavingHelper.SaveImage(destinationImage, fs.Data, this.outFormat, this.SizeMaxToByte);
                }
                finally
                {
                    // The stream is closed even when SaveImage throws, in addition to the disposal
                    // done by the using block.
                    fs.Data.Close();
                }
            }
        }
        #endregion
        public override string Caption
        {
            get
            {
                return SR.OxSaveImageCustom_Caption;
            }
        }
        #endregion
        public OxSaveImageCustom()
            : this(EnumImageHeader.Jpeg)
        { }
        public OxSaveImageCustom(EnumImageHeader outFormat)
            : base()
        {
            this.outFormat = outFormat;
        }
    }
}
