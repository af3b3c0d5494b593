/*
 * String converter that upper-cases text using the culture it is given; the base maps null to ""
 * by default.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Globalization;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// Convertie une chaine en majuscule
    /// </summary>
    public class ITCUpperStringConverter : ITCAbstractStringConverter
    {
        protected override string TraiteValue(ITypeDescriptorContext context, CultureInfo culture, string value)
        {
            // Casing follows the culture: "i" becomes "I" under the invariant culture but "İ"
            // under Turkish.
            return value.ToUpper( culture);
        }

        public ITCUpperStringConverter(bool convertNullToEmpty)
            : base(convertNullToEmpty)
        {
        }

        public ITCUpperStringConverter()
            : base(true)
        {
        }
    }
}
