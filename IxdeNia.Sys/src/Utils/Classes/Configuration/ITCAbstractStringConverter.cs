/*
 * Base string converter. Subclasses supply TraiteValue to transform a non-null string, and this
 * class decides what a null becomes through ConvertNullToEmpty, which defaults to true.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Globalization;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    #region ***** ITCAbstractStringConverter *****
    public abstract class ITCAbstractStringConverter : ITCConfigurationConverterBase
    {
        private bool convertNullToEmpty;
        protected abstract string TraiteValue(ITypeDescriptorContext context, CultureInfo culture, string value);

        public bool ConvertNullToEmpty
        {
            get { return convertNullToEmpty; }
            set { convertNullToEmpty = value; }
        }

        protected virtual string TraiteNullValue(ITypeDescriptorContext context, CultureInfo culture)
        {
            // Example: with ConvertNullToEmpty true a null converts to "", and with false it stays
            // null.
            return convertNullToEmpty ? string.Empty : null;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // There is no null routing here: the cast string goes straight to TraiteValue, and a
            // non-string value throws InvalidCastException.
            return TraiteValue(context, culture, (string)value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value
            , Type destinationType)
        {
            // ValidateType runs even for null values, before the null test.
            ValidateType(value, typeof(string));

            if (value == null)
                return TraiteNullValue(context, culture);

            return TraiteValue(context, culture, (string)value);
        }

        protected ITCAbstractStringConverter(bool convertNullToEmpty)
            : base()
        {
            this.convertNullToEmpty = convertNullToEmpty;
        }

        protected ITCAbstractStringConverter()
            : this(true)
        {
        }
    }
    #endregion
}
