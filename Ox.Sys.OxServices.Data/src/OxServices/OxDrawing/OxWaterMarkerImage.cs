/*
 * A watermark that draws a stored image onto a target. The image is either assigned directly or
 * read from a file with LoadImage, and Enabled is true only while an image is held. Drawing,
 * transparency and an optional transformation are all handed to an OxWaterMarkerImageSetting made
 * in the constructor, which also serves as the base class's WaterMarkerSetting. Assigning a new
 * image frees the previous one and resets the setting before the new image is stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.OxDrawing
{
  [Serializable]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [DefaultProperty("WaterMarkerImage")]
  public sealed class OxWaterMarkerImage : OxWaterMarker
  {
    /// <summary>
    /// Created once in the constructor and disposed in ExpliciteDispose; the base class reaches it
    /// through WaterMarkerSetting.
    /// </summary>
    private OxWaterMarkerImageSetting waterMarkerImageSetting;
    /// <summary>
    /// Held by this object: the WaterMarkerImage setter frees it whenever another image is
    /// assigned.
    /// </summary>
    private Image waterMarkerImage = null;

    public OxWaterMarkerImage()
    {
      waterMarkerImageSetting = new OxWaterMarkerImageSetting();
    }

    #region Enabled

    [Browsable(false)]
    public override bool Enabled
    {
      get
      {
        return (waterMarkerImage != null);
      }
    }
 
    #endregion Enabled

    #region TransparentColor

    [Browsable(false)]
    public Color TransparentColor
    {
      get
      {
        return (waterMarkerImageSetting.TransparentColor);
      }
      set
      {
        waterMarkerImageSetting.TransparentColor = value;
      }
    }

    #endregion TransparentColor
    
    #region Transformation

    public OxTransformationMode SetTransformation(OxTransformationModeInfo transformationModeInfo)
    {
      return waterMarkerImageSetting.SetTransformation(transformationModeInfo);
    }

    [Browsable(false)]
    public OxTransformationMode Transformation
    {
      get
      {
        return waterMarkerImageSetting.Transformation;
      }
      set
      {
        waterMarkerImageSetting.Transformation = value;
      }
    }

    #endregion Transformation

    #region WaterMarkerImage 

    [ITCSRDisplayName("OxWaterMarkerImage_Image", typeof(OxSRProvider))]
		[ITCSRCategory("Category_Apparence", typeof(OxSRProvider))]
		[Editor("Ox.Sys.OxServices.OxDrawing.OxImageEditor, OxServices.Design", typeof(UITypeEditor))]
    [DefaultValue(null)]
		[TypeConverter(typeof(OxImageConverter))]
    public Image WaterMarkerImage
    {
      get
      {
        return waterMarkerImage;
      }
      set
      {
        // The previously held image is freed before the new one is stored, so that old instance
        // must not be used afterwards.
        ClassUtils.FreeAndNull(ref waterMarkerImage);
        // The base Reset clears the setting's image before the new watermark is stored.
        Reset();
        waterMarkerImage = value;
      }
    }

    #endregion WaterMarkerImage
 
    public override OxWaterMarkerSetting WaterMarkerSetting
    {
      get
      {
        return (waterMarkerImageSetting);
      }
    }

    #region LoadImage 

    public Contracts.IResult LoadImage(string fileName)
    {
      // A null or empty name throws. A file that cannot be opened is reported instead as an error
      // result that wraps the stream result.
      if (string.IsNullOrEmpty(fileName))
      {
        throw new Ox.Sys.ModelException.OxArgumentNullException("fileName");
      }
      using (var result = OxFileUtils.GetFileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
      {
        if (result.IsError)
        {
          return new ResultService(result);
        }
        // The image read from the stream is copied into a bitmap so it no longer depends on the
        // stream, which the using block closes.
        using (var streamImage = Image.FromStream(result.Data))
        {
          WaterMarkerImage = new Bitmap(streamImage);
        }
        return ResultServiceHelper.NewResultOK();
      }
    }

    #endregion LoadImage

    protected override void DoProcessing(Image source)
    {
      // With no watermark image held, processing does nothing and the target is left unchanged.
      if (Enabled)
      {
        waterMarkerImageSetting.DrawImage(source, waterMarkerImage);
      }
    }

    protected override void ExpliciteDispose()
    {
      // The setting is disposed inside try, so the base disposal still runs if that call throws.
      try
      {
        waterMarkerImageSetting.Dispose();
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }
  }
}
