/*
 * Resizes an image while keeping its proportions, bounded by the single value held in size. That
 * value comes either from a preset OxDefaultSizeTransformation, whose dimensions
 * ImageResizeHelper.GetSize supplies, or from a custom pixel count. The Size, DefaultSize and
 * Constrain setters all end by re-deriving size through CalcNewSize. Constrain selects whether the
 * width, the height or, in Auto, the image's longer side is bounded. IsAvailable compares that
 * bound with the source image to decide if work is needed, and DoProcessing hands size and
 * constrain to ImageResizeHelper.ConstrainProportions and wraps the result in a new OxAImage.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.Helper;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.OxDrawing
{
    /// <summary>
    /// Contains information about the resize operation of an image according to its width and height with an ImageResizeHelper like 100, 500x400 ou Small, Small
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DebuggerDisplay("Caption = {Caption}; IdentifFileName = {IdentifFileName}; Size ={size}")]
    public sealed class OxConstrainProportionsTransformation : OxTransformationMode
    {
        #region Fields
        /// <summary>
        /// Single bound in pixels, compared with the width, the height or the longer side depending
        /// on constrain; it starts at the helper's default custom width.
        /// </summary>
        private int size = ImageResizeHelper.DefaultCustomSize.Width;
        private ConstrainDimension constrain = ConstrainDimension.Auto;
        /// <summary>
        /// Either a preset or Custom; while it holds a preset, CalcNewSize overwrites size from
        /// that preset's dimensions.
        /// </summary>
        private OxDefaultSizeTransformation defaultSizeTransformation = ImageResizeHelper.DefaultSizeTransformation;

        /// <summary>
        /// Fixed identifier of this transformation kind, returned by both TransformationGuid and
        /// DrawingClassId.
        /// </summary>
        private static System.Guid transformationId = new Guid("{636D3106-1508-4898-B866-9856FA959DA3}");
        #endregion

        #region Properties
        internal static System.Guid TransformationGuid
        { get { return transformationId; } }

        protected override bool StrictComparisonForValidation()
        {
            return false;
        }

        protected override bool ValidateBeforeProcess()
        {
            return true;              
        }

        /// <summary>
        /// The validator's default size takes precedence, and without a validator the helper's
        /// default custom size is used. Only the width is kept, and it also goes through
        /// GetDefaultSizeTransformation, so a width whose integer equals a preset member selects
        /// that preset and any other width selects Custom.
        /// </summary>
        protected override void ResetValue(IOxImageValidatorTransformationMode validator)
        {
            Size sz;
            if (validator != null)
                sz = validator.DefaultSize;
            else
                sz = ImageResizeHelper.DefaultCustomSize;
            size = sz.Width;
            defaultSizeTransformation = this.GetDefaultSizeTransformation(this.size);
        }

        /// <summary>
        /// Recomputes size from the current preset and constrain, then validates a square of size
        /// by size with the inherited CheckSize. The parameter is read only in the Custom branch.
        /// </summary>
        private void CalcNewSize(int size)
        {
            switch (this.defaultSizeTransformation)
            {
                case OxDefaultSizeTransformation.Vignette:
                case OxDefaultSizeTransformation.Vignette_Old:
                case OxDefaultSizeTransformation.Detail:
                case OxDefaultSizeTransformation.Detail_Old:
                case OxDefaultSizeTransformation.Zoom:
                case OxDefaultSizeTransformation.Zoom_Old:
                    // For a preset, Width and Auto both take the preset's width and Height takes
                    // its height; Auto is settled against the real image orientation later, in
                    // IsAvailable and DoProcessing.
                    switch (this.constrain)
                    {
                        case ConstrainDimension.Width:
                            this.size = ImageResizeHelper.GetSize(defaultSizeTransformation).Width;
                            break;
                        case ConstrainDimension.Height:
                            this.size = ImageResizeHelper.GetSize(defaultSizeTransformation).Height;
                            break;
                        case ConstrainDimension.Auto:
                            this.size = ImageResizeHelper.GetSize(defaultSizeTransformation).Width;
                            break;
                        // An unknown constrain value throws OxTechnicalException carrying its
                        // name.
                        default:
                            throw new OxTechnicalException(this.constrain.ToString());
                    }
                    break;

                case OxDefaultSizeTransformation.Custom:
                    // Zero counts as unset and falls back to the Custom preset's width; any other
                    // value is kept as given.
                    if (size == 0)
                        this.size = ImageResizeHelper.GetSize(OxDefaultSizeTransformation.Custom).Width;
                    else
                        this.size = size;
                    break;

                // Any enum value outside the six presets and Custom throws.
                default:
                    throw new OxTechnicalException(defaultSizeTransformation.ToString());
            }
            this.CheckSize(new Size(this.size, this.size));
        }

        /// <summary>
        /// Gets or sets the default size
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxConstrainProportions_DefaultSize", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Bindable(true)]
        public OxDefaultSizeTransformation DefaultSize
        {
            get { return defaultSizeTransformation; }
            set
            {
                defaultSizeTransformation = value;
                // The enum's integer value is passed as the size argument; for the six presets
                // that argument is ignored and size comes from the preset's dimensions.
                this.CalcNewSize((int)defaultSizeTransformation);
            }
        }

        /// <summary>
        /// Gets the DrawingClassID of the current transformation
        /// </summary>
        public override Guid DrawingClassId
        {
            get { return transformationId; }
        }

        /// <summary>
        /// Casts a pixel count straight to the enum. If the integer equals one of the six preset
        /// members, that preset is returned; every other integer yields Custom.
        /// </summary>
        OxDefaultSizeTransformation GetDefaultSizeTransformation(int size)
        {
            OxDefaultSizeTransformation enumValue = (OxDefaultSizeTransformation)size;
            switch (enumValue)
            {
                case OxDefaultSizeTransformation.Vignette_Old:
                case OxDefaultSizeTransformation.Vignette:
                case OxDefaultSizeTransformation.Detail_Old:
                case OxDefaultSizeTransformation.Detail:
                case OxDefaultSizeTransformation.Zoom_Old:
                case OxDefaultSizeTransformation.Zoom:
                    return enumValue;
                case OxDefaultSizeTransformation.Custom:
                    return OxDefaultSizeTransformation.Custom;
                default:
                    return OxDefaultSizeTransformation.Custom;
            }
        }

        /// <summary>
        /// Gets or sets width or heighr for constrain
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxConstrainProportions_Size", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        [Bindable(true)]
        public int Size
        {
            get { return size; }
            set
            {
                // Values below the helper's minimum width are raised to it before the preset
                // lookup.
                if (value < ImageResizeHelper.MinSize.Width)
                    value = ImageResizeHelper.MinSize.Width;
                // The preset is derived from the clamped value first. When the value equals a
                // preset member, CalcNewSize therefore takes the preset branch and replaces size
                // with that preset's dimension; otherwise the mode is Custom and the non-zero
                // value is kept.
                defaultSizeTransformation = GetDefaultSizeTransformation(value);
                size = value;
                CalcNewSize(value);
            }
        }

        /// <summary>
        /// Gets or sets the constrain dimension
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxConstrainProportions_Constrain", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Browsable(false)]
        public ConstrainDimension Constrain
        {
            get { return constrain; }
            set
            {
                // Changing the constrain re-runs CalcNewSize so a preset's size follows the newly
                // bounded side; for example, switching a preset from Width to Height replaces size
                // with the preset's height.
                this.constrain = value;
                this.CalcNewSize(this.size);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Determines if the image compatible with the transformation.
        /// If all targeted dimensions are identical to that of the source image
        /// the transformation is not necessary.
        /// </summary>
        /// <param name="source">Source image</param>
        /// <returns>True if the image is compatible with the transformation context else false.</returns>
        protected override bool IsAvailable(Image source)
        { 
            // The bound to apply. For a preset in Auto mode it is the preset's height for a
            // portrait image and its width otherwise; in every other case it is size as stored.
            int localSize;
            if(defaultSizeTransformation != OxDefaultSizeTransformation.Custom)
            {
                if(constrain == ConstrainDimension.Auto)
                {
                    int imgWidth = source.Width;
                    int imgHeight = source.Height;

                    // Equal sides count as landscape, so a square image uses the width.
                    if (imgHeight > imgWidth)
                        localSize = ImageResizeHelper.GetSize(defaultSizeTransformation).Height;
                    else
                        localSize = ImageResizeHelper.GetSize(defaultSizeTransformation).Width;
                }
                else
                {
                    localSize = size;
                }
            }
            else
            {
                localSize = size;
            }

            // Returns true only when the bounded side differs from localSize. Example: Auto, a
            // 300x500 source and a preset height of 500 give localSize 500 against a height of
            // 500, so the result is false and no resize is needed; a 500x300 source would be
            // compared on its width instead.
            switch (this.constrain)
            {
                case ConstrainDimension.Width:
                    return !(localSize == source.Size.Width);
                case ConstrainDimension.Height:
                    return !(localSize == source.Size.Height);
                case ConstrainDimension.Auto:      
                    int imgWidth = source.Size.Width;
                    int imgHeight = source.Size.Height;

                    if (imgHeight > imgWidth)
                        return !(localSize == source.Size.Height);
                    else
                        return !(localSize == source.Size.Width);
                default:
                    // An unrecognised constrain value reports the transformation as needed.
                    return true;
            }
        }

        /// <summary>
        /// Resize the image according its width and height like 300, 0
        /// </summary>
        /// <param name="aImage">The image to observe</param>
        /// <returns>The observed image</returns>
        protected override IOxAImage DoProcessing(IOxAImage aImage)
        {
            // For a preset in Auto mode, size is overwritten from the image's orientation before
            // resizing. After processing, the Size property therefore holds the value used for the
            // last image: the preset height for a portrait image and the preset width otherwise.
            if (this.defaultSizeTransformation != OxDefaultSizeTransformation.Custom && this.constrain == ConstrainDimension.Auto)
            {
                int imgWidth = aImage.ImageSource.Width;
                int imgHeight = aImage.ImageSource.Height;

                if (imgHeight > imgWidth)
                {
                    this.size = ImageResizeHelper.GetSize(defaultSizeTransformation).Height;
                }
                else
                {
                    this.size = ImageResizeHelper.GetSize(defaultSizeTransformation).Width;
                }
            }

            // The inherited validator mode goes to the helper along with the bound and the
            // constrain.
            var res = ImageResizeHelper.ConstrainProportions(aImage.ImageSource, this.size, this.constrain, this.ImageValidatorTransformationMode);

            return OxAImage.NewAImage(this, this, ref res, true);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Internal constructor, so instances are created only within this assembly.
        /// </summary>
        internal OxConstrainProportionsTransformation() : base() { }

        #endregion
        public override string Caption
        {
            get { return SR.OxConstrainProportionsTransformation_Caption; }
        }
    }

}
