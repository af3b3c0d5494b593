/*
 * Describes a save mode that always writes GIF images, with a selectable color depth that starts
 * at Gif256. DoSaveImage passes the file path, the depth and the inherited SizeMaxToByte limit
 * directly to ImageSavingHelper.SaveImageToGif. It hands over the path rather than an open stream.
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
    [Obsolete("Not implemented", true)]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxSaveImageToGifAdvance : OxSaveModeImage
    {
        #region Fields.

        /// <summary>
        /// Passed unchanged to ImageSavingHelper.SaveImageToGif by DoSaveImage.
        /// </summary>
        private OxGifColorDepth colorDepth = OxGifColorDepth.Gif256;

        /// <summary>
        /// Fixed identifier of this save mode, returned by SaveModeGuid and DrawingClassId.
        /// </summary>
        private static System.Guid saveModeId = new Guid("{8D7AF1EE-6D3D-45D0-9DB4-CC714FDD9C6A}");
        #endregion

        #region Constructors
        public OxSaveImageToGifAdvance()
            : base()
        { }
        #endregion

        #region Properties

        internal static System.Guid SaveModeGuid
        {
            get { return saveModeId; }
        }
        protected override OxSaveModeImage DoCopy()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets DrawingClassID of the current saveMode
        /// </summary>
        public override Guid DrawingClassId
        {
            get { return saveModeId; }
        }

        /// <summary>
        /// Gets or sets the image ColorDepth
        /// </summary>
        public OxGifColorDepth ColorDepth
        {
            get { return this.colorDepth; }
            set { this.colorDepth = value; }
        }

        public override EnumImageHeader ImageFormat
        {
            // Fixed to Gif, whatever the color depth.
            get { return EnumImageHeader.Gif; }
        }

        protected override Contracts.IResult DoSaveImage(Image destinationImage, string pathFileName)
        {
            return ImageSavingHelper.SaveImageToGif(destinationImage, pathFileName, this.colorDepth, this.SizeMaxToByte);
        }
        #endregion
        public override string Caption
        {
            get
            {
                return SR.OxSaveImageToGifAdvance_Caption;
            }
        }
    }
}
