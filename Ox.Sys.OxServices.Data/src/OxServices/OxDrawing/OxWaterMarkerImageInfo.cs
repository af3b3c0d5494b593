/*
 * Registry entry for the image watermark: it reports OxWaterMarkerImageSetting's identity and
 * caption, and each NewDrawingClass call returns a new OxWaterMarkerImage.
 */
using System;

namespace Ox.Sys.OxServices.OxDrawing
{
	internal sealed class OxWaterMarkerImageInfo : OxWaterMarkerInfo
  {
   
    public OxWaterMarkerImageInfo()
      : base()
    {
    }

    public override Guid DrawingClassId
    {
      get
      {
        return OxWaterMarkerImageSetting.WaterMarkerImageSettingGuid;
      }
    }

    public override string Caption
    {
      get
      {
        return OxWaterMarkerImageSetting.WaterMarkerImageSettingCaption;
      }
    }

    public override OxWaterMarker NewDrawingClass()
    {
      return new OxWaterMarkerImage();
    }
  }
}
