/*
 * Converts between a single e-mail address as configuration text and a MailAddress; string is the
 * only other type it accepts in either direction.
 */
using System;
using IxdeNia.Sys.Utils;
using ITCMailAddress = System.Net.Mail.MailAddress;
using ITCConfigConvertBase=IxdeNia.Sys.Config.ITCConfigurationConverterBase;
using ITCTypeDescriptorContext = System.ComponentModel.ITypeDescriptorContext;
using ITCCultureInfo = System.Globalization.CultureInfo;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class MailAdressConverter : ITCConfigConvertBase
    {
        public override bool CanConvertTo(ITCTypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }
        public override bool CanConvertFrom(ITCTypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }
        public override object ConvertTo(ITCTypeDescriptorContext context, ITCCultureInfo culture, object value, Type destinationType)
        {
            ValidateType(value, typeof(ITCMailAddress));
            // Returns only the Address part, so any display name held by the MailAddress is not
            // written back.
            return ((ITCMailAddress)value).Address;
        }
        public override object ConvertFrom(ITCTypeDescriptorContext context, ITCCultureInfo culture, object value)
        {
            // Null input throws ITCArgNullException, a non-string value fails the cast with
            // InvalidCastException, and text that RegexUtils.IsValidEMailAddress rejects throws
            // ITCMailAdressConverterException naming the value.
            if (value != null)
            {
                string strvalue = (string)value;
                if (RegexUtils.IsValidEMailAddress(strvalue))
                {
                    return new ITCMailAddress(strvalue);
                }
                else
                    throw new ITCMailAdressConverterException(value + " not valid");
            }
            else
                throw new ITCArgNullException("MailAdressConverter: value is null");
        }
    }
}
