/*
 * TypeConverter that hands every operation to the standard converter for the property type found
 * in the ITypeDescriptorContext, falling back to base TypeConverter behavior when no context is
 * given. The inner converter is fetched once and cached on the instance. ConvertFrom adds error
 * shaping: exceptions already of type OxException pass through, while others are turned by
 * NewConverterError into an OxWrapValConverterException whose message names the rejected value and
 * the property's display name, the text being chosen by the kind of the target type.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using IxdeNia.Sys.Utils;
using ITCTypeDotNet_ = IxdeNia.Sys.Utils.Classes.ITCTypeDotNet;

using OxSR_ = Ox.Sys.Resources.SR;

namespace Ox.Sys.OxComponentModel
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Security.Permissions.HostProtection(System.Security.Permissions.SecurityAction.LinkDemand, SharedState = true)]
    public sealed class OxWrapValConverter : TypeConverter
    {
        #region Method NewException

        /// <summary>
        /// Picks a message template by the target type's category: integral, char, float and double
        /// share the number text, DateTime has its own, string and decimal use the string text; any
        /// other type returns innerError unchanged. value and context.PropertyDescriptor must be
        /// non-null, since both are dereferenced to build the message.
        /// </summary>
        public static Exception NewConverterError(
            object value,
            ITypeDescriptorContext context,
            Type type,
            Exception innerError)
        {
            switch (TypeUtils.Get_DefinitionType(type).TypeDotNet)
            {
                case ITCTypeDotNet_.tdn_SByte:
                case ITCTypeDotNet_.tdn_Byte:
                case ITCTypeDotNet_.tdn_I16:
                case ITCTypeDotNet_.tdn_U16:
                case ITCTypeDotNet_.tdn_Char:
                case ITCTypeDotNet_.tdn_I32:
                case ITCTypeDotNet_.tdn_U32:
                case ITCTypeDotNet_.tdn_Single:
                case ITCTypeDotNet_.tdn_I64:
                case ITCTypeDotNet_.tdn_U64:
                case ITCTypeDotNet_.tdn_Double:
                    {
                        return new OxWrapValConverterException(
                            STRUtils.Format(
                                OxSR_.OxWrapValConverter_NumberError,
                                value.ToString(),
                                context.PropertyDescriptor.DisplayName),
                            innerError);
                    }
                case ITCTypeDotNet_.tdn_DateTime: { return new OxWrapValConverterException(STRUtils.Format(OxSR_.OxWrapValConverter_DateTimeError, value.ToString(), context.PropertyDescriptor.DisplayName), innerError); }
                // Decimal targets reuse the string error text, not the number one.
                case ITCTypeDotNet_.tdn_Decimal:
                    {
                        return new OxWrapValConverterException(
                            STRUtils.Format(
                                OxSR_.OxWrapValConverter_StringError,
                                value.ToString(),
                                context.PropertyDescriptor.DisplayName),
                            innerError);
                    }
                case ITCTypeDotNet_.tdn_String: { return new OxWrapValConverterException(STRUtils.Format(OxSR_.OxWrapValConverter_StringError, value.ToString(), context.PropertyDescriptor.DisplayName), innerError); }
                default: { return innerError; }
            }
        }

        /// <summary>
        /// Takes the target type from the context's property, so a failure converting into an Int32
        /// property gets the number message.
        /// </summary>
        public static Exception NewConverterError(
            object value,
            ITypeDescriptorContext context,
            Exception innerError)
        {
            return NewConverterError(value, context, context.PropertyDescriptor.PropertyType, innerError);
        }

        #endregion

        #region Method GetConverter

        /// <summary>
        /// The first call fixes the cached converter; later calls return it whatever property the
        /// new context describes, so a shared instance keeps using the converter of the first
        /// property it saw.
        /// </summary>
        public TypeConverter GetConverter(ITypeDescriptorContext context)
        {
            if (converter == null)
            {
                converter = TypeDescriptor.GetConverter(context.PropertyDescriptor.PropertyType);
            }
            return converter;
        }

        #endregion

        /// <summary>
        /// Set lazily by GetConverter; null until the first call made with a context.
        /// </summary>
        private TypeConverter converter;

        #region .ctor

        public OxWrapValConverter()
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// With a context, delegates to the property type's converter; without one, base
        /// TypeConverter behavior applies. The three overrides below follow the same pattern.
        /// </summary>
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            if (context != null)
            {
                return GetConverter(context).IsValid(context, value);
            }
            return base.IsValid(context, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (context != null)
            {
                return GetConverter(context).ConvertTo(context, culture, value, destinationType);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (context != null)
            {
                return GetConverter(context).CanConvertTo(context, destinationType);
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (context != null)
            {
                return GetConverter(context).CanConvertFrom(context, sourceType);
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A null value skips the inner converter and goes to base.ConvertFrom, as does a
            // missing context.
            if ((context != null) && (value != null))
            {
                try
                {
                    return GetConverter(context).ConvertFrom(context, culture, value);
                }
                catch (ModelException.OxException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    // Example: converting "abc" for an Int32 property fails in the inner converter
                    // and surfaces as an OxWrapValConverterException with the number message; for
                    // a type outside the listed categories the inner exception itself is thrown.
                    throw NewConverterError(value, context, ex);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        #endregion
    }

    /// <summary>
    /// Exception raised for failed conversions, with the usual four constructors; the protected one
    /// rebuilds it from SerializationInfo during deserialization.
    /// </summary>
    [Serializable]
    public class OxWrapValConverterException : ModelException.OxException
    {
        #region .ctor

        public OxWrapValConverterException()
            : base()
        {
        }

        public OxWrapValConverterException(string message)
            : base(message)
        {
        }

        public OxWrapValConverterException(string message, Exception inner)
            : base(message, inner)
        {
        }


        protected OxWrapValConverterException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
