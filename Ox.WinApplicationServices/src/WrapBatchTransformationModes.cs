/*
 * Exposes the thumbnail, main image and large image outputs of a batch transformation as
 * property-grid settings over one shared OxTransformationImage. The constructor finds each
 * OxTransformationMode in that image by its tag name, creates default constrain-proportions modes
 * where needed, and caches each mode's suffix in a string field. Mode setters remove the old mode
 * from the shared image, then tag, validate and add the new one before pushing the cached suffix
 * into it. Suffix setters clean the input with GetSuffix and accept it only if CheckSuffix finds
 * it distinct from the other two suffixes, keeping field and mode in step.
 */
namespace Ox.WinApplicationServices
{
	using System;
	using Ox.Sys.OxServices.OxDrawing;
    using IxdeNia.Sys.Utils;
	using System.ComponentModel;
	using IxdeNia.Sys.ComposantModel;
	using Ox.WinApplicationServices.Resources;
    using System.Text.RegularExpressions;

	public sealed class WrapBatchTransformationModes : Ox.Sys.OxObject
	{
		[ITCSRDisplayName("Suffix", typeof(SRWinApplicationServices))]
		[ITCSRCategory("ThumbnailImage", typeof(SRWinApplicationServices))]
		[ITCSRDescription("SuffixDescription", typeof(SRWinApplicationServices))]
		[RefreshProperties(RefreshProperties.None)]
		public string ThumbnailSuffix
		{
			get
			{
				return this.thumbnailSuffix;
			}
			set
			{
				// GetSuffix trims the input and falls back to the thumbnail default resource when
				// it is empty or still holds a forbidden character.
				string newValue = this.GetSuffix(value, SR.WrapBatchTransformationModes_SuffixThumbnail);

                // A suffix that IdemTEXT finds equal to the main or large suffix is dropped
                // silently, and the previous value stays in place.
                if (this.CheckSuffix(newValue, this.mainImageSuffix, this.largeImageSuffix))
                {
                    this.thumbnailSuffix = newValue;
                    // The thumbnail mode can be null (see the constructor), so then only the field
                    // changes; the mode picks the value up when it is later assigned through
                    // ThumbnailMode.
                    if (this.thumbnailMode != null)
                    {
                        this.thumbnailMode.Suffix = this.ThumbnailSuffix;
                    }
                }
			}
		}

		[ITCSRDisplayName("Suffix", typeof(SRWinApplicationServices))]
		[ITCSRCategory("MainImage", typeof(SRWinApplicationServices))]
		[ITCSRDescription("SuffixDescription", typeof(SRWinApplicationServices))]
		[RefreshProperties(RefreshProperties.None)]
		public string MainImageSuffix
		{
			get
			{
				return this.mainImageSuffix;
			}
			set
			{
                // Blank input skips GetSuffix and CheckSuffix and goes to the mode as is; the
                // field then mirrors whatever the mode's Suffix returns.
                if (value.IsNullOrWhiteSpace())
                {
                    if (this.mainImageMode != null)
                    {
                        this.mainImageMode.Suffix = value;
                        this.mainImageSuffix = this.mainImageMode.Suffix;
                    }
                }
                else
                {
                    string newValue = this.GetSuffix(value, SR.WrapBatchTransformationModes_SuffixMain);

                    // Unlike the other two suffix setters, an accepted value is stored only
                    // through mainImageMode, so with no mode the field keeps its old value.
                    if (this.CheckSuffix(newValue, this.thumbnailSuffix, this.largeImageSuffix))
                    {
                        if (this.mainImageMode != null)
                        {
                            this.mainImageMode.Suffix = newValue;
                            this.mainImageSuffix = this.mainImageMode.Suffix;
                        }
                    }
                }
			}
		}

		[ITCSRDisplayName("Suffix", typeof(SRWinApplicationServices))]
		[ITCSRCategory("LargeImage", typeof(SRWinApplicationServices))]
		[ITCSRDescription("SuffixDescription", typeof(SRWinApplicationServices))]
		[RefreshProperties(RefreshProperties.None)]
		public string LargeImageSuffix
		{
			get
			{
				return this.largeImageSuffix;
			}
			set
			{
				string newValue = this.GetSuffix(value, SR.WrapBatchTransformationModes_SuffixLarge);

                // Same rule as the thumbnail: a clash with the thumbnail or main suffix leaves the
                // old value.
                if (this.CheckSuffix(newValue, this.thumbnailSuffix, this.mainImageSuffix))
                {
                    this.largeImageSuffix = newValue;
                    if (this.largeImageMode != null)
                    {
                        this.largeImageMode.Suffix = this.largeImageSuffix;
                    }
                }
			}
		}

        [ITCSRDisplayName("Resizing", typeof(SRWinApplicationServices))]
        [ITCSRCategory("ThumbnailImage", typeof(SRWinApplicationServices))]
        [ITCSRDescription("ThumbnailDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.All)]
        [ITCHideProperty("Brightness")]
        [ITCHideProperty("Contrast")]
        [ITCHideProperty("RotateFlip")]
        [OxExcludeTransformationMode(typeof(OxRotateContrastBrightness))]
        [TypeConverter(typeof(OxRegistriesTransformationModeNullableConverter))]
        [OxExcludeTransformationMode(typeof(OxZoomInOutTransformationMode))]
        public OxTransformationMode ThumbnailMode
        {
            get
            {
                return this.thumbnailMode;
            }
            set
            {
                // The previous mode is taken out of the shared image so it is not kept alongside
                // its replacement.
                if (this.thumbnailMode != null)
                {
                    this.transformationImage.Remove(this.thumbnailMode);
                }
                this.thumbnailMode = value;

                if (this.thumbnailMode != null)
                {
                    // The tag lets a later wrapper find this mode again through FindByTag in its
                    // constructor.
                    this.thumbnailMode.TagName = WrapBatchTransformationModes.TagNameThumbnail;
                    this.thumbnailMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ThumbnailImageValidatorTransformationMode;
                    this.transformationImage.AddMode(this.thumbnailMode);

                    // Pushing the cached suffix makes the new mode's Suffix equal to
                    // thumbnailSuffix; assigning null leaves only the field.
                    this.thumbnailMode.Suffix = this.thumbnailSuffix;
                }
            }
        }



        [ITCSRDisplayName("Resizing_", typeof(SRWinApplicationServices))]
        [ITCSRCategory("MainImage", typeof(SRWinApplicationServices))]
        [ITCSRDescription("MainImageDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.All)]
        [ITCHideProperty("Brightness")]
        [ITCHideProperty("Contrast")]
        [ITCHideProperty("RotateFlip")]
        [TypeConverter(typeof(OxUserRegistriesTransformationModeConverter))]
        [OxExcludeTransformationMode(typeof(OxRotateContrastBrightness))]
        [OxExcludeTransformationMode(typeof(OxZoomInOutTransformationMode))]
        public OxTransformationMode MainImageMode
		{
			get
			{
				return this.mainImageMode;
			}
			set
			{
				this.transformationImage.Remove(this.mainImageMode);

				this.mainImageMode = value;

				// Same sequence as ThumbnailMode: tag, main-image validator, add to the shared
				// image, then apply mainImageSuffix.
				this.mainImageMode.TagName = TagNamemMainImageMode;
				this.mainImageMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.MainImageValidatorTransformationMode;
                this.transformationImage.AddMode(this.mainImageMode);

				this.mainImageMode.Suffix = this.mainImageSuffix;
			}
		}

        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("Resizing__", typeof(SRWinApplicationServices))]
        [ITCSRCategory("LargeImage", typeof(SRWinApplicationServices))]
        [ITCSRDescription("LargeImageDescription", typeof(SRWinApplicationServices))]
        [TypeConverter(typeof(OxRegistriesTransformationModeNullableConverter))]
        [ITCHideProperty("Brightness")]
        [ITCHideProperty("Contrast")]
        [ITCHideProperty("RotateFlip")]
        [OxExcludeTransformationMode(typeof(OxRotateContrastBrightness))]
        [OxExcludeTransformationMode(typeof(OxZoomInOutTransformationMode))]
        public OxTransformationMode LargeImageMode
		{
			get
			{
				return this.largeImageMode;
			}
			set
			{
				if (this.largeImageMode != null)
				{
					this.transformationImage.Remove(this.largeImageMode);
				}

				// A null value only clears the field, since the old mode was already removed
				// above.
				if (value != null)
				{
					this.largeImageMode = value;
                    this.largeImageMode.TagName = TagNameLargeImageMode;
                    // The large image gets the zoom validator.
                    this.largeImageMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ZoomImageValidatorTransformationMode;
					this.transformationImage.AddMode(this.largeImageMode);
					this.largeImageMode.Suffix = this.largeImageSuffix;
				}
				else
				{
					this.largeImageMode = null;
				}
			}
		}


        /// <summary>
        /// Hidden from the property grid; returns the shared image to which all three modes are
        /// added.
        /// </summary>
        [Browsable(false)]
        public OxTransformationImage TransformationImage
		{
			get
			{
				return this.transformationImage;
			}
			private set
			{
				this.transformationImage = value;
			}
		}

		#region Static

		/// <summary>
		/// Tag names stamped on each mode and passed to FindByTag to locate it in the shared
		/// transformation image.
		/// </summary>
		public const string TagNamemMainImageMode = "mainImageMode";
		public const string TagNameLargeImageMode = "largeImageMode";
		public const string TagNameThumbnail = "thumbnailMode";

        /// <summary>
        /// Matches any single character other than underscore, ASCII letter, digit or hyphen; for
        /// example "big img" matches at the space, while "large-2" does not match.
        /// </summary>
        private const string cst_InvalidChar = @"([^_a-zA-Z0-9\-])";
        private static Regex rxInvalidChar = new Regex(cst_InvalidChar, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
		#endregion

		#region Managment

		/// <summary>
		/// Worked cases: "  zoom " trims to "zoom" and is kept; "" becomes defaultSuffix; "a.b"
		/// matches the regex at "." and is replaced by defaultSuffix.
		/// </summary>
		private string GetSuffix(string suffix, string defaultSuffix)
		{
			string result = STRUtils.Trim(suffix);

			if (result.IsNullOrEmpty())
			{
				result = defaultSuffix;
			}

			// Runs after the empty fallback, so a default also passes through
			// ReplaceDiatoniqueChar, and the regex check below sees its output.
			result = result.ReplaceDiatoniqueChar();
            
			// Vérification de la validité
            if (WrapBatchTransformationModes.rxInvalidChar.IsMatch(result))
            {
                // The default is returned without being checked again.
                result = defaultSuffix;
            }

			return result;
		}

        /// <summary>
        /// Returns false when newValue equals either other suffix under IdemTEXT, and true
        /// otherwise.
        /// </summary>
        private bool CheckSuffix(string newValue, string value2, string value3)
        {
            if (newValue.IdemTEXT(value2))
                return false;

            if (newValue.IdemTEXT(value3))
                return false;
            return true;
        }

		#endregion

		#region Commons

		/// <summary>
		/// Nouvelle instance
		/// </summary>
		public WrapBatchTransformationModes(OxTransformationImage transformationImage, bool defaultLargeImage)
		{
			this.transformationImage = transformationImage;

            // Existing modes are reused by tag; a missing thumbnail is created only when
            // defaultLargeImage is true.
            this.thumbnailMode = this.transformationImage.FindByTag(WrapBatchTransformationModes.TagNameThumbnail);
			if (defaultLargeImage && this.thumbnailMode == null)
			{
				// New default modes are constrain-proportions transformations, sized Vignette
				// here, Detail for the main image and Zoom for the large image.
				this.thumbnailMode = (OxConstrainProportionsTransformation)OxTransformationMode.ConstrainProportionsTransformationInfo.NewDrawingClass();
				this.thumbnailMode.TagName = WrapBatchTransformationModes.TagNameThumbnail;
                ((OxConstrainProportionsTransformation)this.thumbnailMode).DefaultSize = OxDefaultSizeTransformation.Vignette;
				this.transformationImage.AddMode(this.thumbnailMode);
			}


			this.mainImageMode = this.transformationImage.FindByTag(WrapBatchTransformationModes.TagNamemMainImageMode);
			// The main image mode is created whatever defaultLargeImage is, and later lines use it
			// without a null check.
			if (this.mainImageMode == null)
			{
				this.mainImageMode = (OxConstrainProportionsTransformation)OxTransformationMode.ConstrainProportionsTransformationInfo.NewDrawingClass();
                ((OxConstrainProportionsTransformation)this.mainImageMode).DefaultSize = OxDefaultSizeTransformation.Detail;
                this.mainImageMode.TagName = TagNamemMainImageMode;
				this.transformationImage.AddMode(this.mainImageMode);
			}

			this.largeImageMode = this.transformationImage.FindByTag(WrapBatchTransformationModes.TagNameLargeImageMode);
			if (defaultLargeImage && this.largeImageMode == null)
			{
				this.largeImageMode = (OxConstrainProportionsTransformation)OxTransformationMode.ConstrainProportionsTransformationInfo.NewDrawingClass();
                ((OxConstrainProportionsTransformation)this.largeImageMode).DefaultSize = OxDefaultSizeTransformation.Zoom;
				this.largeImageMode.TagName = TagNameLargeImageMode;
				this.transformationImage.AddMode(this.largeImageMode);
			}

			// Ajout Des Validator par Default
			if (defaultLargeImage)
			{
				if(this.thumbnailMode != null && this.thumbnailMode.ImageValidatorTransformationMode == null)
					this.thumbnailMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ThumbnailImageValidatorTransformationMode;

				if (this.mainImageMode.ImageValidatorTransformationMode == null)
					this.mainImageMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.MainImageValidatorTransformationMode;

				if (this.largeImageMode!=null && this.largeImageMode.ImageValidatorTransformationMode == null)
					this.largeImageMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ZoomImageValidatorTransformationMode;
			}

			// Empty suffixes on the thumbnail and large modes get the resource defaults; the main
			// mode's suffix is left as found.
			if (this.thumbnailMode!=null && this.thumbnailMode.Suffix.IsNullOrEmpty()) this.thumbnailMode.Suffix = SR.WrapBatchTransformationModes_SuffixThumbnail;
            if (this.largeImageMode != null && this.largeImageMode.Suffix.IsNullOrEmpty()) this.largeImageMode.Suffix = SR.WrapBatchTransformationModes_SuffixLarge;


            // When a mode is absent its field falls back to the resource default, so later
            // CheckSuffix calls still compare against a value.
            if (this.thumbnailMode != null)
                this.thumbnailSuffix = this.thumbnailMode.Suffix;
            else
                this.thumbnailSuffix = SR.WrapBatchTransformationModes_SuffixThumbnail;


            // Taken unchanged from the mode, with no default applied.
            this.mainImageSuffix = this.mainImageMode.Suffix;


            if (this.largeImageMode != null)
                this.largeImageSuffix = this.largeImageMode.Suffix;
            else
                this.largeImageSuffix = SR.WrapBatchTransformationModes_SuffixLarge;
		}

		/// <summary>
		/// Retourne un tableau des transformations
		/// </summary>
		private OxTransformationMode[] TransformationToArray()
		{
            // Order is main, thumbnail, large; an absent mode is passed as null.
            return CollectionUtils.NewArray<OxTransformationMode>(this.mainImageMode, this.thumbnailMode, this.largeImageMode);
		}

		#endregion

		#region variables

		/// <summary>
		/// Each mode field holds the object that the setters also add to transformationImage.
		/// </summary>
		private OxTransformationMode mainImageMode;
		private OxTransformationMode largeImageMode;
		private OxTransformationMode thumbnailMode;

		private OxTransformationImage transformationImage;

		/// <summary>
		/// Cached suffixes that CheckSuffix compares to keep the three values distinct.
		/// </summary>
		private string thumbnailSuffix;
		private string mainImageSuffix;
		private string largeImageSuffix;
		#endregion


	}
}
