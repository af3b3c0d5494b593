/*
 * Crops an image to a target width and height, keeping the part selected by an anchor position.
 * The target comes from ImageSize, which returns a preset's dimensions from
 * ImageResizeHelper.GetSize when defaultSize is a preset, and the width and height fields
 * otherwise. The Width and Height setters clamp their input and then re-derive defaultSize from
 * the resulting size, while the DefaultSize setter copies a preset's dimensions into the fields;
 * every one of these paths ends with the inherited CheckSize. DoProcessing passes ImageSize and
 * the anchor to ImageResizeHelper.Crop and wraps the result in a new OxAImage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.Helper;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.OxDrawing
{
    /// <summary>
    /// Contains information about the crop operation of an image according to its width, height and the 4/9 anchor positions
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxCropTransformation : OxTransformationMode
    {
        #region Fields

        /// <summary>
        /// Width and height are the effective target only while defaultSize is Custom or an
        /// unlisted value; under a preset, ImageSize ignores them.
        /// </summary>
        private int width = ImageResizeHelper.DefaultCustomSize.Width;
        private int height = ImageResizeHelper.DefaultCustomSize.Height;
        private CropAnchorPosition anchor = CropAnchorPosition.Center;
        private OxDefaultSizeTransformation defaultSize = ImageResizeHelper.DefaultSizeTransformation;
        /// <summary>
        /// Fixed identifier of this transformation kind, returned by TransformationGuid and
        /// DrawingClassId.
        /// </summary>
        private static System.Guid transformationId = new Guid("{30CB6475-6A50-46C6-B904-E69BE0FE57EC}");
        #endregion

        #region Properties

        internal static System.Guid TransformationGuid
        { get { return transformationId; } }

        protected override bool StrictComparisonForValidation()
        {
            return true;
        }

        /// <summary>
        /// Gets the DrawingClassID of the current transformation
        /// </summary>
        public override Guid DrawingClassId
        {
            get { return transformationId; }
        }

        protected override bool ValidateBeforeProcess()
        {
            return true;
        }

        /// <summary>
        /// Takes both dimensions from the validator's default size, or from the helper's default
        /// custom size when there is no validator. ImageResizeHelper.GetDefaultSize then maps that
        /// size back to a preset or to Custom.
        /// </summary>
        protected override void ResetValue(IOxImageValidatorTransformationMode validator)
        {
            Size sz;
            if (validator != null)
                sz = validator.DefaultSize;
            else
                sz = new Size(ImageResizeHelper.DefaultCustomSize.Width, ImageResizeHelper.DefaultCustomSize.Height);

            this.width = sz.Width;
            this.height = sz.Height;
            this.defaultSize = ImageResizeHelper.GetDefaultSize(sz);
        }

        /// <summary>
        /// Gets or sets the default size
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxCropTransformation_DefaultSize", typeof(OxSRProvider))]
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
                // Custom starts from the preset's size. Custom, and any unlisted value, leaves the
                // fields untouched.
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
                // The check runs after the fields are updated, so it sees the size the crop will
                // actually use.
                this.CheckSize(this.ImageSize);
            }
        }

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
        /// Gets or sets width
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxCropTransformation_Width", typeof(OxSRProvider))]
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

                // Switching to Custom first is needed so that ImageSize returns the stored pair
                // including the new width; under a preset it would return the preset's size and
                // the edit would be lost. GetDefaultSize then turns the pair back into a preset
                // when it matches one.
                this.defaultSize = OxDefaultSizeTransformation.Custom;
                this.defaultSize = ImageResizeHelper.GetDefaultSize(ImageSize);
                this.CheckSize(this.ImageSize);
            }
        }

        /// <summary>
        /// Gets or sets height
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxCropTransformation_Height", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int Height
        {
            get { return this.height; }
            set
            {
                // Same clamping and preset re-derivation as Width, applied to the height.
                if (value < ImageResizeHelper.MinSize.Height)
                    value = ImageResizeHelper.MinSize.Height;
                this.height = value;

                this.defaultSize = OxDefaultSizeTransformation.Custom;
                this.defaultSize = ImageResizeHelper.GetDefaultSize(ImageSize);
                this.CheckSize(this.ImageSize);
            }
        }
        /// <summary>
        /// Gets or sets choosed anchorposition for crop  operation 
        /// </summary>
        [ITCSRDisplayName("OxCropTransformation_Anchor", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Bindable(true)]
        public CropAnchorPosition Anchor
        {
            get { return this.anchor; }
            // Changing the anchor leaves the size alone and does not call CheckSize.
            set { anchor = value; }
        }
        #endregion

        #region Methods

        protected override bool IsAvailable(Image source)
        {
            throw new OxNotImplementedException("IsAvailable");
        }

        /// <summary>
        /// Crop the image according to its width, height and anchor position
        /// </summary>
        /// <param name="aImage">The image to observe</param>
        /// <returns>The observed image</returns>       
        protected override IOxAImage DoProcessing(IOxAImage aImage)
        {
            // ImageSize is read once, so width and height come from the same mode.
            var size = this.ImageSize;
            var res = ImageResizeHelper.Crop(aImage.ImageSource, size.Width, size.Height, this.anchor, this.ImageValidatorTransformationMode);
            return OxAImage.NewAImage(this, this, ref res, true);
        }

        #endregion

        public override string Caption
        {
            get { return SR.OxCropTransformation_Caption; }
        }

        #region Constructors
        /// <summary>
        /// Internal constructor, so instances are created only within this assembly.
        /// </summary>
        internal OxCropTransformation() : base() { }
        #endregion
    }
}
