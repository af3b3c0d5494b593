/*
 * Describes the scale-by-percent transformation. The id comes from
 * OxScaleByPercentTransformation.TransformationGuid, the caption comes from the resources, and
 * NewDrawingClass returns a new OxScaleByPercentTransformation.
 */
using System;
using Ox.Sys.Helper;

namespace Ox.Sys.OxServices.OxDrawing {
    internal sealed class OxScaleByPercentTransformationInfo : OxTransformationModeInfo {
        #region Override of OxDrawingClassInfo
        public override Guid DrawingClassId {
            get {
                return OxScaleByPercentTransformation.TransformationGuid;
            }
        }

        public override string Caption {
            get {
                return Ox.Sys.OxServices.Ressources.SR.OxScaleByPercentTransformation_Caption;
            }
        }

        public override OxTransformationMode NewDrawingClass() {
            return new OxScaleByPercentTransformation();
        }
        #endregion
    }
}
