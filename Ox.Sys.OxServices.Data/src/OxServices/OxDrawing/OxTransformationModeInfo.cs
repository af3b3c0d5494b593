/*
 * Abstract base for transformation-mode descriptors, binding OxDrawingClassInfo to
 * OxTransformationMode.
 */
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxDrawing {
    public abstract class OxTransformationModeInfo : OxDrawingClassInfo<OxTransformationMode> {

    }
}
