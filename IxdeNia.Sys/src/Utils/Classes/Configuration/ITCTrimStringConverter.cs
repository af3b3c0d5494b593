/*
 * String converter that strips leading and trailing whitespace, so "  abc " becomes "abc". A null
 * passed to ConvertTo becomes "" unless the converter was built with false.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Globalization;
using IxdeNia.Sys.Config;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public class ITCTrimStringConverter : ITCAbstractStringConverter
    {
        protected override string TraiteValue(ITypeDescriptorContext context, CultureInfo culture, string value)
        {
            return value.Trim();
        }

        public ITCTrimStringConverter(bool convertNullToEmpty)
            : base(convertNullToEmpty)
        {
        }

        /// <summary>
        /// Keeps the base default, so a null in ConvertTo converts to an empty string.
        /// </summary>
        public ITCTrimStringConverter()
            : base(true)
        {
        }
    }
}
