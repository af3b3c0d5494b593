/*
 * Performs no resizing of its own. MakeCompliant and IsAvailable both report it as needed whenever
 * either of the inherited BCRIsChanged or RotateFlipIsChanged flags is set, and DoProcessing
 * returns the input image unchanged.
 */
using System;
using System.Drawing;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public sealed class OxRotateContrastBrightness : OxTransformationMode
    {
        protected override bool StrictComparisonForValidation()
        {
            return false;
        }

        #region Methods
        /// <summary>
        /// Fixed identifier returned by TransformationGuid and DrawingClassId.
        /// </summary>
        private static System.Guid transformationId = new Guid("{593B2C20-7259-4065-9993-4DDDA304DB94}");
        #endregion

        #region Properties

        internal static System.Guid TransformationGuid
        {
            get { return transformationId; }
        }

        protected override bool ValidateBeforeProcess()
        {
            // Returns false here, whereas the resize, crop and fixed-size transformations return
            // true.
            return false;
        }

        /// <summary>
        /// Gets the DrawingClassID of the current transformation
        /// </summary>
        public override Guid DrawingClassId
        {
            get { return transformationId; }
        }
        public override string Caption
        {
            get { return SR.OxRotateContrastBrightnessInfo_Caption; }
        }
        #endregion

        protected override bool MakeCompliant(System.Drawing.Image source)
        {
            return this.BCRIsChanged || this.RotateFlipIsChanged;
        }

        protected override bool IsAvailable(System.Drawing.Image source)
        {
            return this.BCRIsChanged || this.RotateFlipIsChanged;
        }

        protected override IOxAImage DoProcessing(IOxAImage aImage)
        {
            // The image object passed in is returned as is, with no new OxAImage built.
            return aImage;
        }

        #region Constructors
        internal OxRotateContrastBrightness() : base() { }
        #endregion

    }
}
