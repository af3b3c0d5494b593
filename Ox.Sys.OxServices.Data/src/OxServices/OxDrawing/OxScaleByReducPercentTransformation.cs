/*
 * Reduces an image by a percentage held in Percent, with a default of 50. The setter caps the
 * value at 99 and IsAvailable requires it to be above zero. DoProcessing passes it to
 * ImageResizeHelper.ScaleByReducPercent with the mode's validator, then wraps the result as a new
 * image.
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
  public sealed class OxScaleByReducPercentTransformation : OxTransformationMode
  {
    private int percent = 50;

    private static readonly Guid transformationId = new Guid("{363A1283-8027-4050-98D9-595EABEA7B5C}");

    internal OxScaleByReducPercentTransformation()
    {
    }

    public override string Caption
    {
      get
      {
        return Ox.Sys.OxServices.Ressources.SR.OxScaleByReducPercentTransformation_Caption;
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

    [ITCSRDisplayName("OxScaleByReducPercentTransformation_Percent", typeof(OxSRProvider))]
    [ITCSRCategory("Category_Display", typeof(OxSRProvider))]
    [DefaultValue(50)]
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
        // Values of 99 or more become 99, but there is no lower clamp. For example, 120 becomes
        // 99, while -5 is stored as -5.
        if (percent >= 99) 
        {
          percent = 99;
        }
      }
    }

    protected override bool IsAvailable(Image source)
    {
      // Zero or negative percentages are not corrected; they just leave the mode unavailable, so
      // DoProcessing is not reached for them.
      return (percent > 0);
    }

		protected override IOxAImage DoProcessing(IOxAImage aImage)
		{
			var result = ImageResizeHelper.ScaleByReducPercent(aImage.ImageSource, percent, ImageValidatorTransformationMode);
			return OxAImage.NewAImage(this, this, ref result, true);
		}
	}
}
