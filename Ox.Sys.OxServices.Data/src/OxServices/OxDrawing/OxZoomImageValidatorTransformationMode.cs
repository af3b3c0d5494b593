/*
 * Sets the size bounds for zoom transformations: at most 2000 by 2000, at least 200 by 200, and a
 * default size read from ImageResizeHelper.ZoomSize when each instance is created.
 */
using System;
using System.Drawing;

namespace Ox.Sys.OxServices.OxDrawing
{
  [Serializable]
  internal sealed class OxZoomImageValidatorTransformationMode : OxSysImageValidatorTransformationMode
  {
    private Size maxSize = new Size(2000, 2000);

    private Size minSize = new Size(200, 200);

    private Size defaultSize = ImageResizeHelper.ZoomSize;

    public OxZoomImageValidatorTransformationMode()
    {
    }

    public override Size DefaultSize
    {
      get
      {
        return defaultSize;
      }
    }

    public override Size MaxSize
    {
      get
      {
        return maxSize;
      }
    }

    public override Size MinSize
    {
      get
      {
        return minSize;
      }
    }
  }
}
