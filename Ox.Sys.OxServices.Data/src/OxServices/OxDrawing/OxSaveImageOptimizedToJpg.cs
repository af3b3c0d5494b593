/*
 * Save mode that reports Jpeg and saves through SaveImageToJPG, searching for a quality the save
 * accepts. It first saves at qualityMax. While the result is an error with sub-code 1002, it
 * lowers the quality and saves again, stopping once a result is anything else or the quality just
 * tried is below qualityMin. qualityMin and qualityMax hold the numeric bounds, and
 * qualityDefaultMin and qualityDefaultMax hold the matching preset names; each setter updates its
 * partner and ignores a value that would cross the other bound. stepOptimized chooses between a
 * fixed preset ladder and plain decrements of step.
 */
#region Intellisense that deactivate warning message

#pragma warning disable 1570 //XML comment has badly formed XML

#endregion

#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

using Ox.Sys.Helper;

using IxdeNia.Sys.ComposantModel;

using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;


#endregion

namespace Ox.Sys.OxServices.OxDrawing
{
    /// <summary>
    /// OxSaveImageOptimizedToJpg
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DebuggerDisplay("Caption = {Caption}; ImageFormat = {ImageFormat}; QualityDefaultMax= {QualityDefaultMax};QualityMax = {QualityMax}; QualityDefaultMin = {QualityDefaultMin}; QualityMin = {QualityMin}")]
    public sealed class OxSaveImageOptimizedToJpg : OxSaveModeImage
    {
        #region Field

        /// <summary>
        /// Upper bound and starting quality of the search; qualityDefaultMax names it as a preset
        /// or as Custom.
        /// </summary>
        private int qualityMax = 80;
        private OxQualityJpg qualityDefaultMax = OxQualityJpg.High;

        /// <summary>
        /// Lower bound of the search, tested against the quality just tried. In Custom mode the
        /// last try can therefore reach qualityMin minus step, which is 70 - 10 = 60 with the
        /// defaults.
        /// </summary>
        private int qualityMin = 70;
        private OxQualityJpg qualityDefaultMin = OxQualityJpg.Web;

        /// <summary>
        /// Decrement used in Custom mode and by the Low fallback of the preset ladder (40 - step).
        /// Step and StepOptimized only ever set it to 10 or more.
        /// </summary>
        private int step = 10;

        /// <summary>
        /// Not initialized, so it starts at the enum's zero value; DoSaveImage may replace it with
        /// Custom for a single save.
        /// </summary>
        private StepOptimizedToJpg stepOptimized;

        #endregion


        #region Public Method implements OxSaveModeImage

        #region Public Static

        private static Guid saveModeId = new Guid("{7842296F-7E55-41DD-9183-174CEE8EA35D}");

        internal static Guid SaveModeGuid
        {
            get { return OxSaveImageOptimizedToJpg.saveModeId; }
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
                return SR.OxSaveImageOptimizedToJpg_Caption;
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the step optimized.
        /// </summary>
        /// <value>The step optimized.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageOptimizedToJpg_StepOptimized", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Browsable(false)]
        public StepOptimizedToJpg StepOptimized
        {
            get { return stepOptimized; }
            set
            {
                stepOptimized = value;

                // Leaving Custom resets the step to 10, and Step ignores writes outside Custom
                // mode, so StepOptimized must be set to Custom before Step.
                if (stepOptimized != StepOptimizedToJpg.Custom)
                    step = 10;
            }
        }

        /// <summary>
        /// gets or sets the step
        /// </summary>
        /// <remarks>
        /// gets or sets the step.
        /// The value must be greater than or equal to 10
        /// </remarks>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageOptimizedToJpg_Step", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [Browsable(false)]
        [TypeConverter(typeof(OxWrapValConverter))]
        public int Step
        {
            get { return step; }
            set
            {
                if (stepOptimized == StepOptimizedToJpg.Custom)
                {
                    // Values below 10 are raised to 10 (for example, 4 becomes 10), so each
                    // Custom-mode retry lowers the quality by at least 10.
                    if (value < 10)
                        value = 10;

                    step = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the default quality JPG min.
        /// </summary>
        /// <value>The default quality JPG min.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageOptimizedToJpg_QualityDefaultMin", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        public OxQualityJpg QualityDefaultMin
        {
            get { return qualityDefaultMin; }
            set
            {
                // A preset above the current qualityMax is ignored without error, while Custom
                // always passes.
                if ((value != OxQualityJpg.Custom) && ((int)value > qualityMax))
                    return;

                qualityDefaultMin = value;

                switch (qualityDefaultMin)
                {
                    case OxQualityJpg.Low:
                    case OxQualityJpg.Web:
                    case OxQualityJpg.High:
                    case OxQualityJpg.Max:
                        // Each preset maps directly to its numeric enum value.
                        qualityMin = (int)qualityDefaultMin; break;
                    default:
                        // Custom picks 80, capped at qualityMax; with qualityMax at 60 the minimum
                        // becomes 60.
                        if (80 > qualityMax)
                            qualityMin = qualityMax;
                        else
                            qualityMin = 80;
                        break;
                }
            }
        }

        /// <summary>
        /// QualityMin
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageOptimizedToJpg_QualityMin", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        public int QualityMin
        {
            get { return qualityMin; }
            set
            {
                // Values above qualityMax are dropped silently. Accepted values are clamped, with
                // a negative value becoming 10 and anything over 100 becoming 100.
                if (value <= qualityMax)
                {
                    qualityMin = value;

                    if (qualityMin < 0)
                        qualityMin = 10;

                    if (qualityMin > 100)
                        qualityMin = 100;

                    // The preset name is derived back from the number: a value equal to a named
                    // preset's numeric value takes that name, and any other value becomes Custom.
                    switch ((OxQualityJpg)qualityMin)
                    {
                        case OxQualityJpg.Low:
                        case OxQualityJpg.Web:
                        case OxQualityJpg.High:
                        case OxQualityJpg.Max:
                            qualityDefaultMin = (OxQualityJpg)qualityMin; break;
                        case OxQualityJpg.Custom:
                            qualityDefaultMin = OxQualityJpg.Custom; break;
                        default:
                            qualityDefaultMin = OxQualityJpg.Custom; break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the default quality JPG max.
        /// </summary>
        /// <value>The default quality JPG max.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageOptimizedToJpg_QualityDefaultMax", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        public OxQualityJpg QualityDefaultMax
        {
            get { return qualityDefaultMax; }
            set
            {
                // A preset below the current qualityMin is ignored, while Custom always passes.
                if ((value != OxQualityJpg.Custom) && ((int)value < qualityMin))
                    return;

                qualityDefaultMax = value;

                switch (qualityDefaultMax)
                {
                    case OxQualityJpg.Low:
                    case OxQualityJpg.Web:
                    case OxQualityJpg.High:
                    case OxQualityJpg.Max:
                        qualityMax = (int)qualityDefaultMax; break;
                    default:
                        // Custom resets the maximum to 80, raised to qualityMin when that is
                        // higher; with qualityMin at 90 it becomes 90.
                        qualityMax = 80;

                        if (qualityMax < qualityMin)
                            qualityMax = qualityMin;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets QualityMax.
        /// </summary>
        /// <value>The QualityMax.</value>
        [RefreshProperties(RefreshProperties.All)]
        [ITCSRDisplayName("OxSaveImageOptimizedToJpg_QualityMax", typeof(OxSRProvider))]
        [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
        [TypeConverter(typeof(OxWrapValConverter))]
        public int QualityMax
        {
            get { return qualityMax; }
            set
            {
                // Values below qualityMin are dropped. Accepted values are clamped like
                // QualityMin, and their preset name is derived in the same way.
                if (value >= qualityMin)
                {
                    qualityMax = value;

                    if (qualityMax < 0)
                        qualityMax = 10;

                    if (qualityMax > 100)
                        qualityMax = 100;

                    switch ((OxQualityJpg)qualityMax)
                    {
                        case OxQualityJpg.Low:
                        case OxQualityJpg.Web:
                        case OxQualityJpg.High:
                        case OxQualityJpg.Max:
                            qualityDefaultMax = (OxQualityJpg)qualityMax; break;
                        case OxQualityJpg.Custom:
                            qualityDefaultMax = OxQualityJpg.Custom; break;
                        default:
                            qualityDefaultMax = OxQualityJpg.Custom; break;
                    }
                }
            }
        }

        public override EnumImageHeader ImageFormat
        {
            // Fixed whatever the file name says, since every save goes through SaveImageToJPG.
            get { return EnumImageHeader.Jpeg; }
        }

        #endregion

        #region Method Override OxSaveModeImage

        /// <summary>
        /// Works on local copies of the quality, preset and mode, so the search never changes this
        /// instance's settings.
        /// </summary>
        protected override IResult DoSaveImage(System.Drawing.Image destinationImage, string pathFileName)
        {
            bool result = false;

            int currentQuality = qualityMax;
            OxQualityJpg currentQualityDefault = qualityDefaultMax;

            StepOptimizedToJpg currentStepOptimized = stepOptimized;

            // A Custom bound has no preset to step down from, so a Custom default on either side
            // switches this save to plain step decrements.
            if ((currentQualityDefault == OxQualityJpg.Custom) || (qualityDefaultMin == OxQualityJpg.Custom))
                currentStepOptimized = StepOptimizedToJpg.Custom;

            // First attempt at qualityMax; each retry writes to the same path again.
            IResult jpgResult = ImageSavingHelper.SaveImageToJPG(destinationImage, pathFileName, currentQuality, SizeMaxToByte);

            while (!result)
            {
                // Only an error with sub-code 1002 leads to a retry. A success or any other error
                // ends the loop and is returned as it is.
                if ((jpgResult.IsError) && (jpgResult.StatusSubCode == 1002))
                {
                    // The bound is checked against the quality just tried, so the last attempt can
                    // lie below qualityMin; when it also fails, that failing result is returned.
                    if (currentQuality < qualityMin)
                    {
                        result = true;
                        continue;
                    }

                    switch (currentStepOptimized)
                    {
                        // Preset ladder: from Max the next try is 80 (High), from High it is 70
                        // (Web), from Web it is 40 (Low), and from Low it is 40 - step, which is
                        // 30 with the default step. With the defaults (80, High, minimum 70) the
                        // tries are 80, 70 and 40, and the search then stops because 40 is below
                        // 70.
                        case StepOptimizedToJpg.DefaultQualityJpg:
                            switch (currentQualityDefault)
                            {
                                case OxQualityJpg.Custom:
                                    currentQuality = 40 - step; currentQualityDefault = OxQualityJpg.Low;
                                    break;

                                case OxQualityJpg.Max:
                                    currentQuality = 80; currentQualityDefault = OxQualityJpg.High;
                                    break;

                                case OxQualityJpg.High:
                                    currentQuality = 70; currentQualityDefault = OxQualityJpg.Web;
                                    break;

                                case OxQualityJpg.Web:
                                    currentQuality = 40; currentQualityDefault = OxQualityJpg.Low;
                                    break;

                                case OxQualityJpg.Low:
                                    currentQuality = 40 - step; currentQualityDefault = OxQualityJpg.Low;
                                    break;

                                default:
                                    currentQuality = 40 - step; currentQualityDefault = OxQualityJpg.Low;
                                    break;
                            }
                            break;

                        // Lowers the quality by step each round; with step 10 and qualityMin 70
                        // the tries are 80, 70 and 60.
                        case StepOptimizedToJpg.Custom:
                            switch (currentQualityDefault)
                            {
                                default:
                                    currentQuality -= step;
                                    break;
                            }
                            break;

                        // Any other mode value also lowers the quality by step.
                        default:
                            switch (currentQualityDefault)
                            {
                                default:
                                    currentQuality -= step;
                                    break;
                            }
                            break;
                    }

                    jpgResult = ImageSavingHelper.SaveImageToJPG(destinationImage, pathFileName, currentQuality, SizeMaxToByte);
                }
                else
                {
                    result = true;
                }
            }

            // Result of the last attempt, whether it succeeded or not.
            return jpgResult;
        }

        protected override OxSaveModeImage DoCopy()
        {
            // Private fields are set directly, bypassing the setters' checks, so the copy keeps
            // the exact values even where setting them one by one through the setters could reject
            // some of them.
            return new OxSaveImageOptimizedToJpg
            {
                qualityMax = qualityMax,
                qualityDefaultMax = qualityDefaultMax,

                qualityMin = qualityMin,
                step = this.step,

                stepOptimized = this.stepOptimized,
                qualityDefaultMin = qualityDefaultMin
            };
        }

        #endregion
    }
}
