/*
 * Describes OxScaleByReducPercentTransformation. The id comes from its TransformationGuid, the
 * caption comes from the resource strings, and NewDrawingClass returns a fresh
 * OxScaleByReducPercentTransformation each call.
 */
using System;
using Ox.Sys.Helper;

namespace Ox.Sys.OxServices.OxDrawing {
    internal sealed class OxScaleByReducPercentTransformationInfo : OxTransformationModeInfo {
        #region Override of OxClassInfo
        public override Guid DrawingClassId {
            get {
                return OxScaleByReducPercentTransformation.TransformationGuid;
            }
        }

        public override string Caption {
            get {
                return Ox.Sys.OxServices.Ressources.SR.OxScaleByReducPercentTransformation_Caption;
            }
        }

        public override OxTransformationMode NewDrawingClass() {
            return new OxScaleByReducPercentTransformation();
        }
        #endregion
    }
}
