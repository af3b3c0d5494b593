/*
 * Cuts a rectangle out of an image, with the rectangle's top-left corner set either by an
 * alignment mode or by absolute offsets. The rectangle's size comes from a named preset
 * (DefaultSize) or from custom Width and Height. The size setters keep the width, height and
 * defaultSize fields in step and each ends by calling CheckSize. DoProcessing caps the size to the
 * source image, asks GetPosition for the offset, clamps that offset at zero and hands the crop to
 * ImageResizeHelper.RelativePostionCrop. The companion Info class reports the same id and caption,
 * and creates instances through the internal constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxDrawing {
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxRelativePositionCropTransformation: OxTransformationMode {
        /// <summary>
        /// Internal, so instances come from inside the assembly, such as the Info class's
        /// NewDrawingClass.
        /// </summary>
        internal OxRelativePositionCropTransformation() { }
        /// <summary>
        /// DrawingClassId and the Info class both return this one id, so the transformation and its
        /// descriptor share the same identity.
        /// </summary>
        static Guid transformationId = new Guid("{FC081FF0-EA7B-48F3-9245-5BC88BBD4FDE}");
        internal static Guid TransformationId { get { return OxRelativePositionCropTransformation.transformationId; } }

        #region Override of Implementation
        protected override bool StrictComparisonForValidation() {
            return true;
        }

        protected override bool ValidateBeforeProcess() {
            return true;
        }

        /// <summary>
        /// Takes the size from the validator's DefaultSize, or from DefaultCustomSize when there is
        /// no validator. It writes the fields directly, so the MinSize clamp and CheckSize in the
        /// Width and Height setters are skipped. It then asks GetDefaultSize which preset that size
        /// maps to.
        /// </summary>
        protected override void ResetValue(IOxImageValidatorTransformationMode validator) {
            Size imageSize;
            if(validator != null) {
                imageSize = validator.DefaultSize;
            } else {
                imageSize = new Size(ImageResizeHelper.DefaultCustomSize.Width, ImageResizeHelper.DefaultCustomSize.Height);
            }
            this.width = imageSize.Width;
            this.height = imageSize.Height;
            this.defaultSize = ImageResizeHelper.GetDefaultSize(imageSize);

        }
        #endregion

        #region Override of OxTransformationMode
        public override string Caption {
            get {
                return Ox.Sys.OxServices.Ressources.SR.OxRelativePositionCropTransformation_Caption;
            }
        }

        public override Guid DrawingClassId {
            get {
                return transformationId;
            }
        }
        #endregion



        /// <summary>
        /// Selects the case used in GetPosition. Only Absolute reads PosX and PosY; every other
        /// mode ignores them.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxRelativePositionCropTransformation_CropPosition", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Bindable(true)]
        public OxCropPosition CropPosition {
            get {
                return this.cropPosition;
            }
            set {
                this.cropPosition = value;
            }
        }


        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxRelativePositionCropTransformation_PosX", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [DefaultValue(0)]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int PosX {
            get {
                return this.posX;
            }
            set {
                // The value is stored first and then raised to 0 if it is negative, so -5 becomes
                // 0. Absolute offsets therefore never go below zero.
                this.posX = value;
                if(posX < 0) {
                    posX = 0;
                }
            }
        }


        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxRelativePositionCropTransformation_PosY", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [DefaultValue(0)]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int PosY {
            get {
                return this.posY;
            }
            set {
                this.posY = value;
                if(posY < 0) {
                    posY = 0;
                }
            }
        }


        /// <summary>
        /// These fields are the size state. Width and height hold the custom dimensions, and
        /// defaultSize decides whether ImageSize reads a preset or these two fields.
        /// </summary>
        int width = ImageResizeHelper.DefaultCustomSize.Width;
        int height = ImageResizeHelper.DefaultCustomSize.Height;
        OxDefaultSizeTransformation defaultSize = ImageResizeHelper.DefaultSizeTransformation;
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxRelativePositionCropTransformation_DefaultSize", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Bindable(true)]
        public OxDefaultSizeTransformation DefaultSize {
            get {
                return this.defaultSize;
            }
            // For the six named presets, including the _Old ones, the preset's size is copied into
            // width and height so the Width and Height properties show it. Custom, and any value
            // not listed, keeps the current dimensions. CheckSize then runs on the resulting
            // ImageSize.
            set {
                this.defaultSize = value;
                switch (this.defaultSize) {
                    case OxDefaultSizeTransformation.Vignette_Old:
                    case OxDefaultSizeTransformation.Vignette:
                    case OxDefaultSizeTransformation.Detail_Old:
                    case OxDefaultSizeTransformation.Detail:
                    case OxDefaultSizeTransformation.Zoom_Old:
                    case OxDefaultSizeTransformation.Zoom:
                        Size size = ImageResizeHelper.GetSize(this.defaultSize);
                        this.height = size.Height;
                        this.width = size.Width;
                        break;
                    case OxDefaultSizeTransformation.Custom:
                        break;
                }
                this.CheckSize(this.ImageSize);
            }
        }

        [Browsable(false)]
        public Size ImageSize {
            // A named preset returns the helper's size for that preset even if width and height
            // differ. Custom, and any other value, builds the size from the stored width and
            // height.
            get {
                switch (defaultSize) {
                    case OxDefaultSizeTransformation.Vignette_Old:
                    case OxDefaultSizeTransformation.Vignette:
                    case OxDefaultSizeTransformation.Detail_Old:
                    case OxDefaultSizeTransformation.Detail:
                    case OxDefaultSizeTransformation.Zoom_Old:
                    case OxDefaultSizeTransformation.Zoom:
                        return ImageResizeHelper.GetSize(defaultSize);
                    case OxDefaultSizeTransformation.Custom:
                        return new Size(this.width, this.height);
                    default:
                        return new Size(this.width, this.height);
                }
            }
        }

        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxRelativePositionCropTransformation_Width", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int Width {
            get {
                return this.width;
            }
            set {
                // Values below MinSize.Width are raised to it.
                if (value < ImageResizeHelper.MinSize.Width) {
                    value = ImageResizeHelper.MinSize.Width;
                }
                this.width = value;
                // Setting Custom first is needed. Otherwise ImageSize would still return the old
                // preset's size and GetDefaultSize would never see the new width. The next line
                // then maps the new size back to a preset value.
                this.defaultSize = OxDefaultSizeTransformation.Custom;
                this.defaultSize = ImageResizeHelper.GetDefaultSize(this.ImageSize);
                this.CheckSize(this.ImageSize);
            }
        }

        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxRelativePositionCropTransformation_Height", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int Height {
            get {
                return this.height;
            }
            set {
                // Does the same as the Width setter, but for the height and MinSize.Height.
                if (value < ImageResizeHelper.MinSize.Height) {
                    value = ImageResizeHelper.MinSize.Height;
                }
                this.height = value;
                this.defaultSize = OxDefaultSizeTransformation.Custom;
                this.defaultSize = ImageResizeHelper.GetDefaultSize(this.ImageSize);
                this.CheckSize(this.ImageSize);
            }
        }

        /// <summary>
        /// With no assignment, cropPosition starts at the enum's zero value.
        /// </summary>
        OxCropPosition cropPosition;
        int posX;
        int posY;

        /// <summary>
        /// Check if this transformation is effectively available
        /// </summary>
        protected override bool IsAvailable(Image source) {
            throw new OxNotImplementedException("IsAvailable");
        }

        /// <summary>
        /// Execute the process
        /// </summary>
        protected override IOxAImage DoProcessing(IOxAImage aImage) {
            Size size = this.ImageSize;

            // Each axis is capped on its own. For example, a 400x300 size on a 250x500 source
            // becomes 250x300, so the crop never asks for more than the source has.
            if (size.Height > aImage.ImageSource.Height) {
                size.Height = aImage.ImageSource.Height;
            }

            if (size.Width > aImage.ImageSource.Width) {
                size.Width = aImage.ImageSource.Width;
            }


            // The position uses the configured width and height, not the capped size, so on a
            // smaller source the offset is held at 0, where the capped area fits the picture.
            Point position = this.GetPosition(aImage.ImageSource);
            if (position.X < 0) { position.X = 0; }
            if (position.Y < 0) { position.Y = 0; }

            // The clamped offset, the capped size and the validator mode go to the helper. The
            // data result it returns, passed by ref, is wrapped as a new image through
            // OxAImage.NewAImage.
            IDataResult<Image> dr = ImageResizeHelper.RelativePostionCrop(aImage.ImageSource, position.X, position.Y, size.Width, size.Height, this.ImageValidatorTransformationMode);
            return OxAImage.NewAImage(this, this, ref dr, true);
        }

        /// <summary>
        /// Computes the top-left offset from the source size and the configured width and height,
        /// not the capped size. Right and bottom modes line up the far edges. Middle modes halve
        /// the leftover space with integer division. For example, Center on a 500x300 source with a
        /// 200x100 crop gives (150, 100). A crop wider than the source gives a negative X, which
        /// DoProcessing clamps. Values not listed leave (0, 0).
        /// </summary>
        Point GetPosition(Image source) {
            int X = 0;
            int Y = 0;

            switch (this.cropPosition) {
                case OxCropPosition.Absolute:
                    X = this.posX;
                    Y = this.posY;
                    break;
                case OxCropPosition.TopLeft:
                    X = 0;
                    Y = 0;
                    break;
                
                case OxCropPosition.TopRight:
                    X = source.Width - this.width;
                    Y = 0;
                    break;

                case OxCropPosition.TopMiddle:
                    X = (source.Width - this.width) / 2;
                    Y = 0;
                    break;

                case OxCropPosition.BottomLeft:
                    X = 0;
                    Y = source.Height - this.height;
                    break;

                case OxCropPosition.BottomRight:
                    X = source.Width - this.width;
                    Y = source.Height - this.Height;
                    break;

                case OxCropPosition.BottomMiddle:
                    X = (source.Width - this.width) / 2;
                    Y = source.Height - this.height;
                    break;

                case OxCropPosition.MiddleLeft:
                    X = 0;
                    Y = (source.Height - this.height) / 2;
                    break;

                case OxCropPosition.MiddleRight:
                    X = source.Width - this.width;
                    Y = (source.Height - this.height) / 2;
                    break;

                case OxCropPosition.Center:
                    X = (source.Width - this.width) / 2;
                    Y = (source.Height - this.height) / 2;
                    break;
            }
            return new Point(X, Y);
        }
    }

    /// <summary>
    /// Describes the transformation to the drawing-class model. It returns the same id and caption
    /// as the transformation, and NewDrawingClass returns a fresh instance built by the internal
    /// constructor.
    /// </summary>
    internal sealed class OxRelativePositionCropTransformationInfo
        : OxTransformationModeInfo {
        #region Override of OxClassInfo
        public override Guid DrawingClassId {
            get { return OxRelativePositionCropTransformation.TransformationId; }
        }

        public override string Caption {
            get {
                return Ox.Sys.OxServices.Ressources.SR.OxRelativePositionCropTransformation_Caption;
            }
        }

        public override OxTransformationMode NewDrawingClass() {
            return new OxRelativePositionCropTransformation();
        }
        #endregion
    }
}
