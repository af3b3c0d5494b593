/*
 * Resizes an image to an exact width and height, handing ImageResizeHelper.FixedSize a clear color
 * along with the target size. The target logic matches the crop transformation. ImageSize returns
 * a preset's dimensions from ImageResizeHelper.GetSize, or the stored width and height under
 * Custom. The Width and Height setters clamp their input and re-derive the preset, and the
 * DefaultSize setter copies a preset's dimensions into the fields; each ends with the inherited
 * CheckSize. IsAvailable reports work only when the source size differs from ImageSize.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.Helper;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.OxDrawing
{
    /// <summary>
    /// Contains information about the resize operation of a image to a fixed size
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxFixedSizeTransformation : OxTransformationMode
    {
        #region Fields

        /// <summary>
        /// Width and height are the effective target only while defaultSize is Custom or an
        /// unlisted value; under a preset, ImageSize uses the preset's dimensions instead.
        /// </summary>
        private int width = ImageResizeHelper.DefaultCustomSize.Width;
        private int height = ImageResizeHelper.DefaultCustomSize.Height;
        private OxDefaultSizeTransformation defaultSize = ImageResizeHelper.DefaultSizeTransformation;
        /// <summary>
        /// Passed unchanged to ImageResizeHelper.FixedSize; it is white unless set otherwise.
        /// </summary>
        private Color clearColor = Color.White;

        /// <summary>
        /// Fixed identifier of this transformation kind, returned by TransformationGuid and
        /// DrawingClassId.
        /// </summary>
        private static System.Guid transformationId = new Guid("{EA340F4A-9BD7-49A7-9D74-52DC4E4D5AA0}");
        #endregion

        #region Properties

        internal static System.Guid TransformationGuid
        { get { return transformationId; } }

        /// <summary>
        /// Gets the DrawingClassID of the current transformation
        /// </summary>
        public override Guid DrawingClassId
        {
            get { return transformationId; }
        }

        protected override bool StrictComparisonForValidation()
        {
            return true;
        }

        /// <summary>
        /// Takes both dimensions from the validator's default size, or from the helper's default
        /// custom size when there is no validator, and lets GetDefaultSize map that pair to a
        /// preset or to Custom.
        /// </summary>
        protected override void ResetValue(IOxImageValidatorTransformationMode validator)
        {
            Size sz;
            if (validator != null)
                sz = validator.DefaultSize;
            else
                sz = ImageResizeHelper.DefaultCustomSize;

            this.width = sz.Width;
            this.height = sz.Height;
            this.defaultSize = ImageResizeHelper.GetDefaultSize(sz);
        }

        protected override bool ValidateBeforeProcess()
        {
            return true;
        }

        /// <summary>
        /// Gets the image size defined by 4 properties
        /// </summary>
        [Browsable(false)]
        public Size ImageSize
        {
            get
            {
                // Custom and any value outside the listed members both fall back to the stored
                // fields.
                switch (defaultSize)
                {
                    case OxDefaultSizeTransformation.Vignette:
                    case OxDefaultSizeTransformation.Vignette_Old:
                    case OxDefaultSizeTransformation.Detail:
                    case OxDefaultSizeTransformation.Detail_Old:
                    case OxDefaultSizeTransformation.Zoom:
                    case OxDefaultSizeTransformation.Zoom_Old:
                        return ImageResizeHelper.GetSize(defaultSize);
                    case OxDefaultSizeTransformation.Custom:
                        return new Size(this.width, this.height);
                    default:
                        return new Size(this.width, this.height);
                }
            }
        }

        /// <summary>
        /// Gets or sets the ClearColor to produce the image size
        /// </summary>
        [ITCSRDisplayName("OxFixedSizeTransformation_ClearColor", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Bindable(true)]
        public Color ClearColor
        {
            get { return this.clearColor; }
            set { clearColor = value; }
        }

        /// <summary>
        /// Gets or sets the default size
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxFixedSizeTransformation_DefaultSize", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Bindable(true)]
        public OxDefaultSizeTransformation DefaultSize
        {
            get
            {
                return this.defaultSize;
            }
            set
            {
                this.defaultSize = value;
                // A preset copies its dimensions into width and height, so a later switch to
                // Custom keeps that size as a starting point. Custom leaves the fields as they
                // are.
                switch (this.defaultSize)
                {
                    case OxDefaultSizeTransformation.Vignette:
                    case OxDefaultSizeTransformation.Vignette_Old:
                    case OxDefaultSizeTransformation.Detail:
                    case OxDefaultSizeTransformation.Detail_Old:
                    case OxDefaultSizeTransformation.Zoom:
                    case OxDefaultSizeTransformation.Zoom_Old:
                        Size sz = ImageResizeHelper.GetSize(this.defaultSize);
                        this.height = sz.Height;
                        this.width = sz.Width;
                        break;
                    case OxDefaultSizeTransformation.Custom:
                        break;

                }
                // Validated after the fields change, so the check sees the size DoProcessing will
                // use.
                this.CheckSize(this.ImageSize);
            }
        }

        /// <summary>
        /// Gets or sets width
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxFixedSizeTransformation_Width", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int Width
        {
            get { return this.width; }
            set
            {
                // Widths below the helper's minimum are raised to it.
                if (value < ImageResizeHelper.MinSize.Width)
                    value = ImageResizeHelper.MinSize.Width;
                this.width = value;

                // Custom must be set first so that ImageSize reads the stored pair with the new
                // width rather than a preset's size. GetDefaultSize then maps the pair back to a
                // preset when it matches one.
                this.defaultSize = OxDefaultSizeTransformation.Custom;
                this.defaultSize = ImageResizeHelper.GetDefaultSize(ImageSize);
                this.CheckSize(this.ImageSize);
            }
        }

        /// <summary>
        /// Gets or sets height
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxFixedSizeTransformation_Height", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int Height
        {
            get { return this.height; }
            set
            {
                // Same clamping and re-derivation as Width, applied to the height.
                if (value < ImageResizeHelper.MinSize.Height)
                    value = ImageResizeHelper.MinSize.Height;
                this.height = value;

                this.defaultSize = OxDefaultSizeTransformation.Custom;
                this.defaultSize = ImageResizeHelper.GetDefaultSize(ImageSize);
                this.CheckSize(this.ImageSize);
            }
        }
        #endregion

        #region Methods

        protected override bool IsAvailable(Image source)
        {
            // Size equality compares both dimensions. A 200x150 target against a 200x150 source
            // returns false, so no processing is needed; a difference in either side returns true.
            return this.ImageSize != source.Size;
        }

        /// <summary>
        /// Ajoute les clearColor aux images d'entrée au format de sortie désiré
        /// </summary>
        /// <param name="aImage">L'image à modifier</param>
        /// <returns>Retourne une Image avec des clearcolor pour compléter le format de sortie si nécessaire</returns>       
        protected override IOxAImage DoProcessing(IOxAImage aImage)
        {
            // ImageSize is read once, so both dimensions come from the same mode.
            var size = this.ImageSize;
            var res = ImageResizeHelper.FixedSize(aImage.ImageSource, size.Width, size.Height, this.clearColor, this.ImageValidatorTransformationMode);
            return OxAImage.NewAImage(this, this, ref res, true);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Internal constructor, so instances are created only within this assembly.
        /// </summary>
        internal OxFixedSizeTransformation() : base() { }
        #endregion

        public override string Caption
        {
            get
            {
                return SR.OxFixedSizeTransformation_Caption;
            }
        }

    }
}
