/*
 * Abstract base for watermarks that keeps most of its state in the WaterMarkerSetting a subclass
 * supplies. The caption, class id, both images and the ViewWatermarkImage and CloneSource flags
 * all forward to that setting. Processing checks its argument and hands the image to the
 * subclass's DoProcessing, and Reset clears the setting's image. Caption and DrawingClassId are
 * sealed and read from the setting, so a subclass identifies itself only through that setting
 * object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.OxDrawing
{
  [Serializable]
  [TypeConverter(typeof(OxRegistriesWatermarkerConverter))]
  [DebuggerDisplay("Caption = {Caption}")]
  public abstract class OxWaterMarker : OxDrawingClass
  {
    #region Constructeurs
    #region Constructeur collection

    protected internal OxWaterMarker()
    {
    }

    #endregion Constructeur collection
    #endregion Constructeurs

    #region Méthodes
    #region Methodes Public

    public void Reset()
    {
      WaterMarkerSetting.ResetImage();
    }

    public void Processing(Image source)
    {
      // A null image raises OxArgumentNullException before any subclass code runs.
      if (source == null)
      {
        throw new OxArgumentNullException("source");
      }

      DoProcessing(source);
    }

    #endregion Methodes Public
    #endregion Methodes

    #region Propriétés
    #region Propriétés Public

    [Browsable(false)]
    public abstract bool Enabled
    {
      get;
    }

    [ITCSRDisplayName("OxWaterMarker_WaterMarkerSetting", typeof(OxSRProvider))]
		[ITCSRCategory("Category_Setting", typeof(OxSRProvider))]
    public abstract OxWaterMarkerSetting WaterMarkerSetting
    {
      get;
    }

    #endregion Propriétés Public

    /// <summary>
    /// Read-only views of images held by the setting; this class has no image fields of its own.
    /// </summary>
    [Browsable(false)]
    public Image DestinationImage
    {
      get
      {
        return WaterMarkerSetting.DestinationImage;
      }
    }

    [Browsable(false)]
    public Image WatermarkImage
    {
      get
      {
        return WaterMarkerSetting.WatermarkImage;
      }
    }

    #endregion Propriétés

    #region IOxDrawingClass

    [Browsable(false)]
    public sealed override string Caption
    {
      get
      {
        return WaterMarkerSetting.Caption;
      }
    }

    [Browsable(false)]
    public sealed override Guid DrawingClassId
    {
      get
      {
        return WaterMarkerSetting.DrawingClassId;
      }
    }

    #endregion IOxDrawingClass

    #region ViewWatermarkImage 

    [Browsable(false)]
    public bool ViewWatermarkImage
    {
      get
      {
        return WaterMarkerSetting.ViewWatermarkImage;
      }
      set
      {
        WaterMarkerSetting.ViewWatermarkImage = value;
      }
    }

    #endregion ViewWatermarkImage
    
    #region CloneSource 

    /// <summary>
    /// Writes go straight to the setting, which lets OxWaterMarkerList switch the flag off for one
    /// call and restore it afterwards.
    /// </summary>
    [Browsable(false)]
    public bool CloneSource
    {
      get
      {
        return WaterMarkerSetting.CloneSource;
      }
      set
      {
        WaterMarkerSetting.CloneSource = value;
      }
    }

    #endregion CloneSource
    
    #region Methodes

    /// <summary>
    /// Subclasses draw onto the given image, which Processing has already checked for null.
    /// </summary>
    protected abstract void DoProcessing(Image source);

    #endregion Methodes
  }
}
