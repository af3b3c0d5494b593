using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Shows an image property as a short text telling whether there is an image.
	/// </summary>
	public sealed class OxImageConverter : ImageConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return value is Image ? SR.OxImageConverter_ConvertTo_Image : SR.OxImageConverter_ConvertTo_NoImage;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
