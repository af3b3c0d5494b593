/*
 * Registry entry for the zoom transformation: it reports the mode's Guid and caption and returns a
 * new OxZoomInOutTransformationMode, whose constructor is internal, on each NewDrawingClass call.
 */
using System;

namespace Ox.Sys.OxServices.OxDrawing
{
  internal sealed class OxZoomInOutTransformationInfo : OxTransformationModeInfo
  {
    public override Guid DrawingClassId
    {
      get
      {
        return OxZoomInOutTransformationMode.TransformationGuid;
      }
    }

    public override string Caption
    {
      get
      {
        return Ox.Sys.OxServices.Ressources.SR.OxZoomInOutTransformationMode_Caption; 
      }
    }

    public override OxTransformationMode NewDrawingClass()
    {
      return new OxZoomInOutTransformationMode();
    }
  }
}
