/*
 * String converter that upper-cases with the given culture and then trims, so " abc " becomes
 * "ABC".
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Globalization;

namespace  IxdeNia.Sys.Utils.Classes.Configuration
{
    public class ITCUpperTrimStringConverter : ITCAbstractStringConverter
    {
        public ITCUpperTrimStringConverter(bool convertNullToEmpty)
            : base(convertNullToEmpty)
        {
        }

        /// <summary>
        /// Keeps the base default, so a null in ConvertTo converts to an empty string.
        /// </summary>
        public ITCUpperTrimStringConverter()
            : base(true)
        {
        }

        protected override string TraiteValue(ITypeDescriptorContext context, CultureInfo culture, string value)
        {
            return value.ToUpper(culture).Trim();
        }
    }
}
