using System;
using System.ComponentModel;
using System.Globalization;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Number converter that also takes the NumberFormatInfo to use.
    /// </summary>
    public interface IITCNumberConverter
    {
        object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, NumberFormatInfo numberFormatInfo, object value, Type destinationType);
        object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, NumberFormatInfo numberFormatInfo, object value);
    }
}
