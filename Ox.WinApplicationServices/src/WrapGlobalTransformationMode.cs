/*
 * Presents one OxTransformationImage in a property grid as three tagged transformation modes: a
 * main global one plus optional thumbnail and large-image ones, each with its own suffix. The
 * constructor's Init finds the modes by tag, creates the global mode if it is missing, and fills
 * in missing validators and suffixes. The suffix setters clean their input with GetSuffix and
 * accept it only when CheckSuffix finds it differs from the other two suffixes, then copy it into
 * the matching mode. The mode setters swap modes inside the image and reapply the stored suffix,
 * and processing is delegated to the wrapped image.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.OxDrawing;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Resources;


namespace Ox.WinApplicationServices
{
    /// <summary>
    /// Représente la classe de gestion des modes de transformation image.
    /// </summary>
    [Serializable]
    public sealed class WrapGlobalTransformationMode : OxObject, IOxTansformationImage
    {
        /// <summary>
        /// Constructeur.
        /// </summary> 
        /// <param name="transformationImage"></param>
        public WrapGlobalTransformationMode(OxTransformationImage transformationImage)
        {
            // Init reads this field, so it must be assigned before Init runs.
            this.transformationImage = transformationImage;
            Init();
        }

        /// <summary>
        /// Runs once from the constructor, while all three suffix fields are still null; afterwards
        /// the image holds a global mode, and each mode that is present has a validator and a
        /// non-empty suffix.
        /// </summary>
        private void Init()
        {
            // Modes are matched only by tag, so the tag constants below must match the tags
            // already stored in the image.
            this.globalTransformation = transformationImage.FindByTag(TagNameGlobalTransformation);
            if (this.globalTransformation == null)
            {
                // With no global mode yet, a new one is created and tagged so later lookups and
                // the GlobalTransformation setter find it; the main suffix stays null.
                this.globalTransformation = OxTransformationMode.CloneTransformationModeInfo.NewDrawingClass();
                this.globalTransformation.TagName = TagNameGlobalTransformation;
                transformationImage.AddMode(this.globalTransformation);
            }
            else
            {
                // An existing global mode's suffix is adopted as is, without going through
                // GetSuffix.
                this.suffix = this.globalTransformation.Suffix;
            }
            // A validator is set only when none exists: the default one for the global mode, the
            // thumbnail one for the thumbnail mode and the zoom one for the large-image mode.
            if (this.globalTransformation.ImageValidatorTransformationMode == null)
                this.globalTransformation.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.DefaultImageValidatorTransformationMode;

            // Both of these modes are optional and may stay null.
            this.largeImageMode = transformationImage.FindByTag(TagNameLargeImageMode);
            this.thumbnailMode = transformationImage.FindByTag(TagNameThumbnail);

            if (this.thumbnailMode != null && this.thumbnailMode.ImageValidatorTransformationMode == null)
                this.thumbnailMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ThumbnailImageValidatorTransformationMode;

            if (this.largeImageMode != null && this.largeImageMode.ImageValidatorTransformationMode == null)
                this.largeImageMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ZoomImageValidatorTransformationMode;


            // Modes that are present but have an empty suffix get the localized resource default.
            if (this.thumbnailMode != null && this.thumbnailMode.Suffix.IsNullOrEmpty())
                this.thumbnailMode.Suffix = SR.WrapBatchTransformationModes_SuffixThumbnail;

            if (this.largeImageMode != null && this.largeImageMode.Suffix.IsNullOrEmpty())
                this.largeImageMode.Suffix = SR.WrapBatchTransformationModes_SuffixLarge;



            // The wrapper keeps its own copies of both suffixes; when a mode is missing, the field
            // still gets the resource default, so CheckSuffix can compare against it and a mode
            // assigned later receives it.
            if (this.thumbnailMode != null)
                this.thumbnailSuffix = this.thumbnailMode.Suffix;
            else
                if (this.thumbnailSuffix.IsNullOrEmpty())
                    this.thumbnailSuffix = SR.WrapBatchTransformationModes_SuffixThumbnail;

            if (this.largeImageMode != null)
                this.largeImageSuffix = this.largeImageMode.Suffix;
            else
                if (this.largeImageSuffix.IsNullOrEmpty())
                    this.largeImageSuffix = SR.WrapBatchTransformationModes_SuffixLarge;
            
        }

        /// <summary>
        /// Returns false when newValue matches either of the other suffixes according to IdemTEXT,
        /// which keeps the three suffixes distinct.
        /// </summary>
        private bool CheckSuffix(string newValue, string value2, string value3)
        {
            if (newValue.IdemTEXT(value2))
                return false;
            if (newValue.IdemTEXT(value3))
                return false;
           
            return true;
        }

        /// <summary>
        /// Matches any character other than an ASCII letter, a digit, an underscore or a hyphen; a
        /// single such character makes the whole suffix invalid.
        /// </summary>
        private const string cst_InvalidChar = @"([^_a-zA-Z0-9\-])";
        private static System.Text.RegularExpressions.Regex rxInvalidChar = new System.Text.RegularExpressions.Regex(cst_InvalidChar, System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Trims the input, falls back to defaultSuffix when it is empty, passes the text through
        /// ReplaceDiatoniqueChar, then falls back to defaultSuffix again if an invalid character
        /// remains. Example: " big_1 " becomes "big_1", while "big 1" contains a space and yields
        /// defaultSuffix. The default itself is not checked.
        /// </summary>
        private string GetSuffix(string suffix, string defaultSuffix)
        {
            string result = STRUtils.Trim(suffix);
            if (result.IsNullOrEmpty())
            {
                result = defaultSuffix;
            }
            result = result.ReplaceDiatoniqueChar();

            if (rxInvalidChar.IsMatch(result))
            {
                result = defaultSuffix;
            }
            return result;
        } 

        /// <summary>
        /// Obtient ou définit la valeur du suffix commun.
        /// </summary>
        [ITCSRDisplayNameAttribute("Suffix", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("MainImage", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("SuffixDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Suffix
        {
            get
            {
                return suffix; 
            }
            set
            {
                // Blank or null input clears the main suffix; any other input is cleaned with no
                // default, so input containing an invalid character comes back from GetSuffix as
                // null.
                var result = value;
                if (!result.IsNullOrWhiteSpace())
                {
                    result = GetSuffix(value, null);
                    // A value equal to the thumbnail or large-image suffix is dropped, and the
                    // previous suffix stays.
                    if (CheckSuffix(result, thumbnailSuffix, largeImageSuffix))
                    {
                        suffix = result;
                    }
                }
                else
                {
                    suffix = null;
                }

                // Runs on every set, so the global mode is resynced even when the new value was
                // rejected.
                if (this.globalTransformation != null)
                {
                    this.globalTransformation.Suffix = suffix;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur du suffix de l'image mignature.
        /// </summary>
        [ITCSRDisplayNameAttribute("Suffix", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("ThumbnailImage", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("SuffixDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string ThumbnailSuffix
        {
            get
            {
                return thumbnailSuffix;
            }
            set
            {
                // Empty input becomes the resource thumbnail default; the result must differ from
                // both the main and the large-image suffix, otherwise the old value is kept.
                var result = GetSuffix(value, SR.WrapBatchTransformationModes_SuffixThumbnail);
                if (CheckSuffix(result, this.suffix, this.largeImageSuffix))
                {
                    this.thumbnailSuffix = result;
                    // Without a thumbnail mode, the suffix is only stored here and is applied when
                    // a mode is later assigned through ThumbnailMode.
                    if (thumbnailMode != null)
                        this.thumbnailMode.Suffix = result;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'image de grande dimension.
        /// </summary> 
        [ITCSRDisplayNameAttribute("Suffix", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("LargeImage", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("SuffixDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string LargeImageSuffix
        {
            get
            {
                return largeImageSuffix;
            }
            set
            {
                // Same rules as ThumbnailSuffix, using the large-image resource default and
                // comparing against the thumbnail and main suffixes.
                var result = GetSuffix(value, SR.WrapBatchTransformationModes_SuffixLarge);
                if (CheckSuffix(result, this.thumbnailSuffix, this.suffix))
                {
                    this.largeImageSuffix = result;
                    if (largeImageMode != null)
                    {
                        this.largeImageMode.Suffix = largeImageSuffix;
                    }
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le mode global de transformation image.
        /// </summary>
        [ITCSRDisplayNameAttribute("Resizing", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("MainImage", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("SuffixDescription", typeof(SRWinApplicationServices))]
        [ITCHidePropertyAttribute("Brightness")]
        [ITCHidePropertyAttribute("Contrast")]
        [ITCHidePropertyAttribute("RotateFlip")]
        [TypeConverter(typeof(OxUserRegistriesTransformationModeConverter))]
        [OxExcludeTransformationMode(typeof(OxRotateContrastBrightness))]
        [OxExcludeTransformationModeAttribute(typeof(OxZoomInOutTransformationMode))]
        [RefreshProperties(RefreshProperties.All)]
        public OxTransformationMode GlobalTransformation
        {
            get { return globalTransformation; }
            set
            {
                // The old mode is removed before the new one is added, so the image keeps a single
                // mode under the global tag.
                transformationImage.Remove(globalTransformation);
                globalTransformation = value;
                // Retagging lets Init find this mode when a wrapper is built again on the same
                // image; the validator is reset to the default whatever the new mode carried.
                globalTransformation.TagName = TagNameGlobalTransformation;
                globalTransformation.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.DefaultImageValidatorTransformationMode;
                transformationImage.AddMode(this.globalTransformation);
                if (this.globalTransformation != null)
                {
                    // The wrapper's main suffix replaces any suffix the assigned mode had.
                    this.globalTransformation.Suffix = suffix;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le mode de transformation image miniature.
        /// </summary>
        [ITCSRDisplayNameAttribute("Resizing", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("ThumbnailImage", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("ThumbnailDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.All)]
        [ITCHidePropertyAttribute("Brightness")]
        [ITCHidePropertyAttribute("Contrast")]
        [ITCHidePropertyAttribute("RotateFlip")]
        [OxExcludeTransformationMode(typeof(OxRotateContrastBrightness))]
        [TypeConverter(typeof(OxRegistriesTransformationModeNullableConverter))]
        [OxExcludeTransformationMode(typeof(OxZoomInOutTransformationMode))]
        public OxTransformationMode ThumbnailMode
        {
            get { return thumbnailMode; }
            set
            {
                // Setting null removes the thumbnail mode from the image but keeps
                // thumbnailSuffix, so a later assignment gets the same suffix back.
                if (thumbnailMode != null)
                {
                    transformationImage.Remove(thumbnailMode);
                }
                if (value != null)
                {
                    this.thumbnailMode = value;
                    thumbnailMode.TagName = TagNameThumbnail;
                    // Unlike Init, this forces the thumbnail validator even when the new mode
                    // already had one.
                    thumbnailMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ThumbnailImageValidatorTransformationMode;
                    transformationImage.AddMode(this.thumbnailMode);
                    thumbnailMode.Suffix = thumbnailSuffix;
                }
                else
                {
                    this.thumbnailMode = null;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le mode de transformation image large.
        /// </summary> 
        [ITCSRDisplayNameAttribute("Resizing__", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("LargeImage", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("LargeImageDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(OxRegistriesTransformationModeNullableConverter))]
        [ITCHidePropertyAttribute("Brightness")]
        [ITCHidePropertyAttribute("Contrast")]
        [ITCHidePropertyAttribute("RotateFlip")]
        [OxExcludeTransformationMode(typeof(OxRotateContrastBrightness))]
        [OxExcludeTransformationMode(typeof(OxZoomInOutTransformationMode))]
        public OxTransformationMode LargeImageMode
        {
            get { return largeImageMode; }
            set
            {
                // Mirrors ThumbnailMode: removes the old mode, then tags the new one, forces the
                // zoom validator, adds it and applies the stored large-image suffix; null only
                // drops the mode.
                if (largeImageMode != null)
                {
                    transformationImage.Remove(largeImageMode);
                }
                if (value != null)
                {
                    this.largeImageMode = value;
                    largeImageMode.TagName = TagNameLargeImageMode;
                    largeImageMode.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.ZoomImageValidatorTransformationMode;
                    transformationImage.AddMode(this.largeImageMode);
                    this.largeImageMode.Suffix = largeImageSuffix;
                }
                else
                {
                    this.largeImageMode = null;
                }

            }
        }

        /// <summary>
        /// Représente l'image source de transformation.
        /// </summary>
        Image IOxTansformationImage.Source
        {
            get
            {
                // Delegates to the wrapped image; reachable only through IOxTansformationImage.
                return transformationImage.Source;
            }
        }

        /// <summary>
        /// Cette méthode applique la transformation selon l’association des modes globaux.
        /// </summary>
        public IOxAImage GlobalProcessing(IxdeNia.Sys.Interfaces.IITCObject owner)
        {
            // The wrapped image does the processing, using whatever modes these setters left in
            // it.
            return transformationImage.GlobalProcessing(owner);
        }


        /// <summary>
        /// Représente le nom de tag du mode de transformation global.
        /// </summary>
        public const string TagNameGlobalTransformation = "globalTransformation";

        /// <summary>
        /// Représente le nom de tag du mode de transformation de l'image de grande dimension.
        /// </summary>
        public const string TagNameLargeImageMode = "globalTransformation_largeImageMode";

        /// <summary>
        /// Représente le nom de tag du mode de transformation de l'image miniature.
        /// </summary>
        public const string TagNameThumbnail = "globalTransformation_thumbnailMode";


        /// <summary>
        /// The wrapped image holds the modes; the three mode fields refer to modes that were found
        /// in it or added to it by tag.
        /// </summary>
        private OxTransformationImage transformationImage;

        private OxTransformationMode largeImageMode;
        private OxTransformationMode thumbnailMode;
        private OxTransformationMode globalTransformation;

        /// <summary>
        /// The wrapper's copies of the suffixes; the thumbnail and large-image copies stay set even
        /// when the matching mode is null.
        /// </summary>
        private string suffix;
        private string thumbnailSuffix;
        private string largeImageSuffix;





    }
}
