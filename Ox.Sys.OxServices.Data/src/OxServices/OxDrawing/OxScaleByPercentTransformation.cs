/*
 * Scales an image by a percentage that is never kept below 100. IsAvailable skips the
 * transformation when the percentage is exactly 100. DoProcessing scales the source through
 * ImageResizeHelper.ScaleByPercent with the mode's validator and wraps the result as a new image.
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
  public sealed class OxScaleByPercentTransformation : OxTransformationMode
  {
    public const int DefaultPercentTransformation = 100;

    private int percent = DefaultPercentTransformation;

    private static readonly Guid transformationId = new Guid("{CD1E4A67-4DA4-4B69-B37E-92FD3FC250C8}");

    internal OxScaleByPercentTransformation()
    {
    }

    public override string Caption
    {
      get
      {
        return Ox.Sys.OxServices.Ressources.SR.OxScaleByPercentTransformation_Caption;
      }
    }

    internal static Guid TransformationGuid
    {
      get
      {
        return transformationId;
      }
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

    protected override bool StrictComparisonForValidation()
    {
      return false;
    }

    [ITCSRDisplayName("OxScaleByPercentTransformation_Percent", typeof(OxSRProvider))]
    [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
    [DefaultValue(DefaultPercentTransformation)]
		[TypeConverter(typeof(OxWrapValConverter))]
    public int Percent
    {
      get
      {
        return percent;
      }
      set
      {
        percent = value;
        // Values under 100 snap back to 100. For example, 80 becomes 100, which then makes
        // IsAvailable false.
        if (percent < DefaultPercentTransformation)
        {
          percent = DefaultPercentTransformation;
        }
      }
    }

    protected override bool IsAvailable(Image source)
    {
      // At 100 the scale changes nothing, so the mode reports itself unavailable and no processing
      // is done.
      return (percent != DefaultPercentTransformation);
    }

    protected override IOxAImage DoProcessing(IOxAImage aImage)
    {
      // The validator from the base class is passed along, so the helper can apply the mode's size
      // rules to the scaled result.
      var result = ImageResizeHelper.ScaleByPercent(aImage.ImageSource, percent, ImageValidatorTransformationMode);
      return OxAImage.NewAImage(this, this, ref result, true);
    }
  }
}
