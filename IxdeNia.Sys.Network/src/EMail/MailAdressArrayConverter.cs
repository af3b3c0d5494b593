/*
 * Converts configuration text to and from arrays of MailAddress. Reading splits the text into
 * parts on semicolons and passes them to EMailHelper, and writing joins the array back through
 * EMailHelper. String is the only type accepted in either direction.
 */
using System;
using IxdeNia.Sys.Utils;
using ITCMailAddress = System.Net.Mail.MailAddress;
using System.ComponentModel;
using ITCConfigConvertBase = IxdeNia.Sys.Config.ITCConfigurationConverterBase;
using ITCTypeDescriptorContext = System.ComponentModel.ITypeDescriptorContext;
using ITCCultureInfo = System.Globalization.CultureInfo;
 
namespace IxdeNia.Sys.Network.EMail
{
    public sealed class MailAdressArrayConverter : ITCConfigConvertBase
    {
        public override bool CanConvertTo(ITypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext ctx, Type type)
        {
            return type == typeof(string);
        }
        public override object ConvertTo(ITCTypeDescriptorContext context, ITCCultureInfo culture, object value, Type destinationType)
        {
            // Fails when the value is not a MailAddress array.
            ValidateType(value, typeof(ITCMailAddress[]));
            return EMailHelper.MailAdressArrayToString((ITCMailAddress[])value);
        }
        public override object ConvertFrom(ITCTypeDescriptorContext context, ITCCultureInfo culture, object value)
        {
            // A null value throws an argument-null exception rather than giving an empty array.
            if (value != null)
            {
                return EMailHelper.ArrayStringToMailAdress(STRUtils.StringToArrayString((string)value, ";", StringSplitOptions.RemoveEmptyEntries));
            }
            else
                throw new ITCArgNullException("MailAdressConverter: value is null");
        }
    }
}
