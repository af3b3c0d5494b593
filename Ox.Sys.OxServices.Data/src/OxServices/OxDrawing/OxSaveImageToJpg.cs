/*
 * Describes JPEG saving as one save mode. It keeps a numeric quality and a named quality level in
 * step with each other, and DoCopy copies both. DoSaveImage works in one of two ways: in
 * dynamic-image mode it checks size bounds and saves through the generic helper, otherwise it
 * encodes a JPEG with the current quality. Each setter writes the other property's field directly,
 * never through the other property, so the two cannot call each other in a loop. A static Guid
 * identifies the type, both as DrawingClassId and internally as SaveModeGuid.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.OxDrawing
{
  [Serializable]
  [TypeConverter(typeof(ExpandableObjectConverter))]
	[DebuggerDisplay("Caption = {Caption}; ImageFormat = {ImageFormat}; QualityDefault = {QualityDefault}")]
  public sealed class OxSaveImageToJpg : OxSaveModeImage
  {
    #region Champs 

    /// <summary>
    /// Starting numeric quality; once the Quality setter runs, values stay within 10 to 100.
    /// </summary>
    private int quality = 70;

    private OxQualityJpg qualityDefault = OxQualityJpg.Web;

    /// <summary>
    /// Static, so every instance reports the same DrawingClassId and SaveModeGuid.
    /// </summary>
    private static readonly Guid saveModeId = new Guid("{C8ABF88F-6AB3-42C0-9F57-00EC9412EF28}");

    #endregion Champs

    #region Constructeurs 

    public OxSaveImageToJpg()
    {
    }

    #endregion Constructeurs

    #region Propriétés 

    internal static Guid SaveModeGuid
    {
      get
      {
        return saveModeId;
      }
    }

    public override string Caption
    {
      get
      {
        return Ox.Sys.OxServices.Ressources.SR.OxSaveImageToJpg_Caption;
      }
    }

    public override Guid DrawingClassId
    {
      get
      {
        return saveModeId;
      }
    }

    #endregion Propriétés

    #region Methodes 

    #region Methodes Protected 

    /// <summary>
    /// Copies both fields directly and skips the setters, so a copy keeps the exact pair, including
    /// a Custom level.
    /// </summary>
    protected override OxSaveModeImage DoCopy()
    {
      var oxSaveModeImage = new OxSaveImageToJpg
        {
          quality = quality, qualityDefault = qualityDefault
        };
      return oxSaveModeImage;
    }

    #endregion Methodes Protected

    #endregion Methodes

    #region SaveImage 

    [RefreshProperties(RefreshProperties.All)]
    [ITCSRDisplayName("OxSaveImageToJpg_QualityDefault", typeof(OxSRProvider))]
    [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
    public OxQualityJpg QualityDefault
    {
      get
      {
        return qualityDefault;
      }
      set
      {
        qualityDefault = value;
        // A named level's underlying enum value becomes the numeric quality; any other level,
        // Custom included, resets quality to 80.
        switch (qualityDefault)
        {
          case OxQualityJpg.Low:
          case OxQualityJpg.Web:
          case OxQualityJpg.High:
          case OxQualityJpg.Max:
            quality = (int)qualityDefault;
            break;
          default:
            quality = 80;
            break;
        }
      }
    }

    [RefreshProperties(RefreshProperties.All)]
		[ITCSRDisplayName("OxSaveImageToJpg_Quality", typeof(OxSRProvider))]
		[ITCSRCategory("Category_Display", typeof(OxSRProvider))]
    [TypeConverter(typeof(OxWrapValConverter))]
    public int Quality
    {
      get
      {
        return quality;
      }
      set
      {
        quality = value;
        // Clamps to 10 through 100 before the level is derived: for example 5 becomes 10 and 150
        // becomes 100.
        if (quality < 10)
        {
          quality = 10;
        }
        if (quality > 100)
        {
          quality = 100;
        }
        // The clamped number is cast to the enum; if it equals a named level's value, that level
        // is selected, otherwise the level becomes Custom.
        var enuJpq = (OxQualityJpg) quality;
        switch (enuJpq)
        {
          case OxQualityJpg.Low:
          case OxQualityJpg.Web:
          case OxQualityJpg.High:
          case OxQualityJpg.Max:
            qualityDefault = (OxQualityJpg)quality;
            break;
          case OxQualityJpg.Custom:
            qualityDefault = OxQualityJpg.Custom;
            break;
          default:
            qualityDefault = OxQualityJpg.Custom;
            break;
        }
      }
    }

    public override EnumImageHeader ImageFormat
    {
      get
      {
        return EnumImageHeader.Jpeg;
      }
    }


    protected override IResult DoSaveImage(Image destinationImage, string pathFileName)
    {
      // In dynamic-image mode the image must lie between DynamicImageMinSize and
      // DynamicImageMaxSize in both width and height. An oversize image is reported before an
      // undersize one, and each failure comes back as an error result rather than an exception.
      if (General.IsDynamicImages == true)
      {
        var strPath = FilesUtils.ExtractFileName(pathFileName);
        if (destinationImage.Size.Width > ImageResizeHelper.DynamicImageMaxSize.Width || destinationImage.Size.Height > ImageResizeHelper.DynamicImageMaxSize.Height)
        {
          return ResultServiceHelper.FormatNewError(STRUtils.Format(
            Ressources.SR.DynamicImageMaxSize, strPath,
            ImageResizeHelper.DynamicImageMaxSize.Width, ImageResizeHelper.DynamicImageMaxSize.Height));
        }
        if (destinationImage.Size.Width < ImageResizeHelper.DynamicImageMinSize.Width || destinationImage.Size.Height < ImageResizeHelper.DynamicImageMinSize.Height)
        {
          return ResultServiceHelper.FormatNewError(STRUtils.Format(
            Ressources.SR.DynamicImageMinSize,
            strPath, ImageResizeHelper.DynamicImageMinSize.Width, ImageResizeHelper.DynamicImageMinSize.Height));
        }
        // This path calls SaveImage, which takes no quality argument, so Quality only matters on
        // the non-dynamic path.
        return ImageSavingHelper.SaveImage(destinationImage, pathFileName, SizeMaxToByte);
      } 
      // Otherwise a JPEG is written with the clamped Quality and the SizeMaxToByte limit.
      return ImageSavingHelper.SaveImageToJPG(destinationImage, pathFileName, Quality, SizeMaxToByte);
    }

    #endregion SaveImage
  }
}
