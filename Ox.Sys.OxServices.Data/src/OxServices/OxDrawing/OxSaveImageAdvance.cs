/*
 * Save mode that picks one of four child save modes from the header type ImageHelper derives from
 * the target file name. NewFileName and DoSaveImage both store that type in imageFormat and
 * forward the call to the Jpeg, Png, Gif or Bmp child, and they throw for any other type.
 * ImageFormat therefore reports the type of the last path seen, or Jpeg before any. The children
 * share this instance's SizeMax, because each child setter and the SizeMax override copy it down.
 * A child may be any save mode except another OxSaveImageAdvance.
 */
#region Intellisense that deactivate warning message

#pragma warning disable 1570 //XML comment has badly formed XML

#endregion

#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;

using Ox.Sys.Helper;

using IxdeNia.Sys.ComposantModel;

using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;

#endregion

namespace Ox.Sys.OxServices.OxDrawing
{
    [Serializable]
    public sealed class OxSaveImageAdvance : OxSaveModeImage
    {
        #region Field

        /// <summary>
        /// Last header type resolved from a path by NewFileName or DoSaveImage; it stays Jpeg until
        /// either of them runs.
        /// </summary>
        private EnumImageHeader imageFormat = EnumImageHeader.Jpeg;

        /// <summary>
        /// Field initializers run before the base constructor, so all four children already exist
        /// by the time any SizeMax override code can run on this instance.
        /// </summary>
        private OxSaveModeImage saveModeJpg = new OxSaveImageNone();
        private OxSaveModeImage saveModePng = new OxSaveImageNone();
        private OxSaveModeImage saveModeGif = new OxSaveImageNone();
        /// <summary>
        /// Bitmap targets default to OxSaveImageOptimizedToJpg, which saves through SaveImageToJPG,
        /// while the other three formats default to OxSaveImageNone.
        /// </summary>
        private OxSaveModeImage saveModeBmp = new OxSaveImageOptimizedToJpg();

        #endregion

        #region Constructor

        public OxSaveImageAdvance() : base()
        {

        }

        #endregion

        #region Public Method implements OxSaveModeImage

        public override Guid DrawingClassId
        {
            // Same static id that SaveModeGuid exposes and OxSaveImageAdvanceInfo returns, so an
            // instance and its descriptor report the same identity.
            get { return saveModeId; }
        }

        #region Override Method OxSaveModeImage

        public override string Caption
        {
            get
            {
                return SR.OxSaveImageAdvance_Caption;
            }
        }

        #endregion

        public override EnumImageHeader ImageFormat
        {
            get { return imageFormat; }
        }

        public override string NewFileName(string pathFilename)
        {
            // The assignment inside the switch updates imageFormat as a side effect, so
            // ImageFormat follows the most recent file name. An unsupported name throws after the
            // field is updated but before any child is called.
            switch ((imageFormat = ImageHelper.GetImageHeaderByFileName(pathFilename)))
            {
                case EnumImageHeader.Bmp: return saveModeBmp.NewFileName(pathFilename);
                case EnumImageHeader.Gif: return saveModeGif.NewFileName(pathFilename);
                case EnumImageHeader.Jpeg: return saveModeJpg.NewFileName(pathFilename);
                case EnumImageHeader.Png: return saveModePng.NewFileName(pathFilename);
                case EnumImageHeader.NotSupported:
                    // NotSupported and any unlisted value throw the same exception, with the
                    // header name appended to the message.
                    throw new OxTechnicalException("ImageFormat" + imageFormat.ToString());
                default:
                    throw new OxTechnicalException("ImageFormat" + imageFormat.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the save mode JPG.
        /// </summary>
        /// <value>The save mode JPG.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageAdvance_SaveModeJpg", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [ITCHideProperty("SizeMax")]
        [TypeConverter(typeof(OxUserRegistriesSaveModeImageConverter))]
        [OxExcludeSaveModeImage(typeof(OxSaveImageAdvance))]
        public OxSaveModeImage SaveModeJpg
        {
            get { return saveModeJpg; }
            set
            {
                // Rejecting another OxSaveImageAdvance keeps the dispatch one level deep. A null
                // value fails this type test and is caught by the null check below.
                if (value is OxSaveImageAdvance)
                    throw new OxTechnicalException("OxSaveImageAdvance not autorized");

                if (value == null)
                    throw new OxArgumentNullException("SaveModeJpg");

                saveModeJpg = value;

                // The new child takes over this instance's SizeMax, so a child that arrives with a
                // different limit is overwritten.
                saveModeJpg.SizeMax = base.SizeMax;
            }
        }

        /// <summary>
        /// Gets or sets the save mode PNG.
        /// </summary>
        /// <value>The save mode PNG.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageAdvance_SaveModePng", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [ITCHideProperty("SizeMax")]
        [TypeConverter(typeof(OxUserRegistriesSaveModeImageConverter))]
        [OxExcludeSaveModeImage(typeof(OxSaveImageAdvance))]
        public OxSaveModeImage SaveModePng
        {
            get { return saveModePng; }
            set
            {
                if (value is OxSaveImageAdvance)
                    throw new OxTechnicalException("OxSaveImageAdvance not autorized");

                if (value == null)
                    throw new OxArgumentNullException("saveModePng");

                saveModePng = value;

                saveModePng.SizeMax = base.SizeMax;
            }
        }

        /// <summary>
        /// Gets or sets the save mode GIF.
        /// </summary>
        /// <value>The save mode GIF.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageAdvance_SaveModeGif", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [ITCHideProperty("SizeMax")]
        [TypeConverter(typeof(OxUserRegistriesSaveModeImageConverter))]
        [OxExcludeSaveModeImage(typeof(OxSaveImageAdvance))]
        public OxSaveModeImage SaveModeGif
        {
            get { return saveModeGif; }
            set
            {
                if (value is OxSaveImageAdvance)
                    throw new OxTechnicalException("OxSaveImageAdvance not autorized");

                if (value == null)
                    throw new OxArgumentNullException("saveModeGif");

                saveModeGif = value;

                saveModeGif.SizeMax = base.SizeMax;
            }
        }

        /// <summary>
        /// Gets or sets the save mode BMP.
        /// </summary>
        /// <value>The save mode BMP.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageAdvance_SaveModeBmp", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [ITCHideProperty("SizeMax")]
        [TypeConverter(typeof(OxUserRegistriesSaveModeImageConverter))]
        [OxExcludeSaveModeImage(typeof(OxSaveImageAdvance))]
        [OxExcludeSaveModeImage(typeof(OxSaveImageNone))]
        public OxSaveModeImage SaveModeBmp
        {
            get { return saveModeBmp; }
            set
            {
                // Null is checked first here, but the outcome matches the other setters, since
                // null never passes the type test.
                if (value == null)
                    throw new OxArgumentNullException("saveModeBmp");

                if (value is OxSaveImageAdvance)
                    throw new OxTechnicalException("OxSaveImageAdvance not autorized");

                saveModeBmp = value;
                saveModeBmp.SizeMax = base.SizeMax;
            }
        }

        /// <summary>
        /// Gets or sets the size max.
        /// </summary>
        /// <value>The size max.</value>
        [DefaultValue(1024)]
        [ITCSRDisplayName("OxSaveModeImage_SizeMax", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Apparence", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        public override int SizeMax
        {
            get { return base.SizeMax; }
            set
            {
                // The value is stored in the base first and then pushed to each child, so right
                // after this setter runs all four child limits equal this one.
                base.SizeMax = value;

                saveModeJpg.SizeMax = base.SizeMax;
                saveModePng.SizeMax = base.SizeMax;
                saveModeGif.SizeMax = base.SizeMax;
                saveModeBmp.SizeMax = base.SizeMax;
            }
        }

        #endregion

        #region Method Override OxSaveModeImage

        protected override OxSaveModeImage DoCopy()
        {
            // The copy gets its own copies of the children instead of sharing them. imageFormat is
            // not carried over, so the copy reports Jpeg until it sees a file name.
            return new OxSaveImageAdvance()
            {
                saveModeJpg = saveModeJpg.Copy(),
                saveModePng = saveModePng.Copy(),
                saveModeGif = saveModeGif.Copy(),
                saveModeBmp = saveModeBmp.Copy()
            };
        }

        protected override IResult DoSaveImage(Image destinationImage, string pathFileName)
        {
            // Same dispatch as NewFileName, forwarding to the chosen child's public Save with the
            // unchanged path. For example, a path that resolves to Bmp ends up, by default, in
            // OxSaveImageOptimizedToJpg.
            switch ((imageFormat = ImageHelper.GetImageHeaderByFileName(pathFileName)))
            {
                case EnumImageHeader.Bmp: return saveModeBmp.Save(destinationImage, pathFileName);
                case EnumImageHeader.Gif: return saveModeGif.Save(destinationImage, pathFileName);
                case EnumImageHeader.Jpeg: return saveModeJpg.Save(destinationImage, pathFileName);
                case EnumImageHeader.Png: return saveModePng.Save(destinationImage, pathFileName);
                case EnumImageHeader.NotSupported:
                    throw new OxTechnicalException("ImageFormat" + imageFormat.ToString());
                default:
                    throw new OxTechnicalException("ImageFormat" + imageFormat.ToString());
            }
        }

        #endregion

        #region Internal Field and Gets

        /// <summary>
        /// Single source of this mode's id for both DrawingClassId and SaveModeGuid.
        /// </summary>
        private static Guid saveModeId = new Guid("{32C589F6-BC2B-4B19-87AE-80C6764D8F48}");

        internal static Guid SaveModeGuid
        {
            get { return OxSaveImageAdvance.saveModeId; }
        }

        #endregion
    }
}
