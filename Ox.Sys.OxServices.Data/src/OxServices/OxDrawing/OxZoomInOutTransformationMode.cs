/*
 * Zooms an image by a percentage kept between 1 and 200. The setter clamps Percent into that
 * range, and IsAvailable skips the mode at exactly 100. DoProcessing scales through
 * ImageResizeHelper.ScaleByPercent with the mode's validator. It uses the same helper as
 * OxScaleByPercentTransformation but without that class's floor of 100, so values under 100 reach
 * the helper here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.Helper;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.OxDrawing
{
  [Serializable]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public sealed class OxZoomInOutTransformationMode : OxTransformationMode
  {
    public const int DefaultPercentTransformation = 100;

    public const int MaxPercentTransformation = 200;

    public const int MinPercentTransformation = 1;

    private int percent = DefaultPercentTransformation;

    private static readonly Guid transformationId = new Guid("{57B8AF48-B38B-4D5D-AE80-D03BA0D1B00B}");

    internal OxZoomInOutTransformationMode()
    {
    }

    internal static Guid TransformationGuid
    {
      get
      {
        return transformationId;
      }
    }

    protected override bool StrictComparisonForValidation()
    {
      return false;
    }

    protected override bool ValidateBeforeProcess()
    {
      return false;
    }

    public override Guid DrawingClassId
    {
      get
      {
        return transformationId;
      }
    }

    public override string Caption
    {
      get
      {
        return Ox.Sys.OxServices.Ressources.SR.OxZoomInOutTransformationMode_Caption;
      }
    }

    /// <summary>
    /// The display name resource is the one OxScaleByPercentTransformation uses for its own
    /// Percent.
    /// </summary>
    [ITCSRDisplayName("OxScaleByPercentTransformation_Percent", typeof(OxSRProvider))]
    [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
    [DefaultValue(DefaultPercentTransformation)]
    [RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(OxWrapValConverter))]
    [Bindable(true)]
    public int Percent
    {
      get
      {
        return percent;
      }
      set
      {
        percent = value;
        // Clamps into 1 through 200: for example 0 becomes 1 and 250 becomes 200, while 50 is kept
        // as given.
        if (percent < MinPercentTransformation)
        {
          percent = MinPercentTransformation;
        }
        if (percent > MaxPercentTransformation)
        {
          percent = MaxPercentTransformation;
        }
      }
    }

    protected override bool IsAvailable(Image source)
    {
      // At 100 the scale changes nothing, so the mode reports itself unavailable and DoProcessing
      // is skipped.
      return (percent != DefaultPercentTransformation);
    }

		protected override IOxAImage DoProcessing(IOxAImage aImage)
		{
			var result = ImageResizeHelper.ScaleByPercent(aImage.ImageSource, percent, ImageValidatorTransformationMode);
			return OxAImage.NewAImage(this, this, ref result, true);
		}
	}
}
