using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Threading;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Raised when a string cannot be converted to the requested type or the converter cannot read
    /// strings.
    /// </summary>
    [Serializable]
    public class ConverterStringToException : ITCException
    {
        public ConverterStringToException() : base() { }
        public ConverterStringToException(string message) : base(message) { }
        public ConverterStringToException(string message, Exception inner) : base(message, inner) { }
        protected ConverterStringToException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised when a value cannot be turned into a string by the chosen converter.
    /// </summary>
    [Serializable]
    public class ConverterToStringException : ITCException
    {
        public ConverterToStringException() : base() { }
        public ConverterToStringException(string message) : base(message) { }
        public ConverterToStringException(string message, Exception inner) : base(message, inner) { }
        protected ConverterToStringException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Culture-aware conversion between strings and typed values, built on TypeConverter and the
    /// standard string converter.
    /// </summary>
    public static class ConverterUtils
    {
        #region BaseString
        private const string STR_Unmanaged = "Unmanaged";
        private const string STR_Member = "member";
        private const string STR_UnknowError = "Unknow error : ";
        #endregion

        #region Get Methods

        /// <summary>
        /// obtenir un converter
        /// </summary>
        /// <param name="member"></param>
        /// <param name="includeSandardTypeFromStringConverter">Chercher un converter si utilisation d'un type standard</param>
        /// <returns></returns>
        public static System.ComponentModel.TypeConverter GetNewTypeConverter(this MemberInfo member, bool includeSandardTypeFromStringConverter)
        {
            System.ComponentModel.TypeConverter converter;
            Type destinationType = null;
            // Only members with a data type (property, field, type) are accepted; methods, events
            // and constructors have no single value type to convert.
            switch (member.MemberType)
            {
                case MemberTypes.Constructor:
                case MemberTypes.Method:
                case MemberTypes.Event:
                case MemberTypes.Custom:
                case MemberTypes.All:
                    throw new ConverterUtilsException(STR_Unmanaged);

                case MemberTypes.NestedType:
                case MemberTypes.TypeInfo:
                case MemberTypes.Property:
                case MemberTypes.Field:
                    destinationType = ReflexionUtils.GetMemberType(member);
                    break;

                default:
                    throw new ConverterUtilsException(member.MemberType.ToString());
            }
            converter = GetNewTypeConverter(member);
            // IsStandardConverter throws for unsupported types, so the fallback can raise
            // ITCArgumentException instead of returning null.
            if (includeSandardTypeFromStringConverter && converter == null && IsStandardConverter(destinationType))
            {
                converter = StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter;
            }
            return converter;
        }

        /// <summary>
        /// Creates a new instance of the converter declared by TypeConverterAttribute; returns null
        /// when the member has no such attribute.
        /// </summary>
        public static System.ComponentModel.TypeConverter GetNewTypeConverter(this MemberInfo member)
        {
            Type TypeConverter = GetTypeConverter(member);
            System.ComponentModel.TypeConverter converter;
            if (!Object.ReferenceEquals(TypeConverter, null))
            {
                try
                {
                    converter = (System.ComponentModel.TypeConverter)TypeUtils.CreateInstanceWithReflectionPermission(TypeConverter);
                }
                catch (InvalidCastException except)
                {
                    // A declared type that is not a TypeConverter surfaces here as an invalid
                    // cast.
                    throw new ConverterUtilsException(except.Message, except);
                }
                catch (Exception exc)
                {
                    throw new ConverterUtilsException(STR_UnknowError + exc.Message, exc);
                }
            }
            else
                return null;
            return converter;
        }

        /// <summary>
        /// Reads the first TypeConverterAttribute, inherited ones included, and resolves its type
        /// name; an unresolvable name throws NotFoundTypeConverterException instead of returning
        /// null.
        /// </summary>
        public static Type GetTypeConverter(MemberInfo member)
        {
            if (Object.ReferenceEquals(member, null))
            {
                throw new ITCArgNullException(STR_Member);
            }
            TypeConverterAttribute[] array = StandardAttributeUtils.GetCustomAttributes<TypeConverterAttribute, MemberInfo>(member, true);
            if (CollectionUtils.IsElementArray(array))
            {
                TypeConverterAttribute attr = array[0];
                Type typeValue = TypeUtils.GetType(attr.ConverterTypeName, false, true);
                if (Object.ReferenceEquals(typeValue, null))
                {
                    throw new NotFoundTypeConverterException(attr.ConverterTypeName);
                }
                return typeValue;
            }
            return null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Nullable types are checked by their underlying type, so int? counts as standard like
        /// int.
        /// </summary>
        public static bool IsStandardConverter(Type destinationType)
        {
            Type typeEx = null;
            if (ReflexionUtils.IsValueTypeNullable(destinationType))
            {
                typeEx = ReflexionUtils.GetUnderlyingType(destinationType);
            }
            else { typeEx = destinationType; }
            ITCTypeDotNet typeDotNet = TypeUtils.TypeToEnumType(typeEx);
            switch (typeDotNet)
            {
                case ITCTypeDotNet.tdn_I16:
                case ITCTypeDotNet.tdn_I32:
                case ITCTypeDotNet.tdn_I64:
                case ITCTypeDotNet.tdn_Bool:
                case ITCTypeDotNet.tdn_String:
                case ITCTypeDotNet.tdn_DateTime:
                case ITCTypeDotNet.tdn_TimeStamp:
                case ITCTypeDotNet.tdn_U16:
                case ITCTypeDotNet.tdn_U32:
                case ITCTypeDotNet.tdn_U64:
                case ITCTypeDotNet.tdn_GUID:
                case ITCTypeDotNet.tdn_Byte:
                case ITCTypeDotNet.tdn_Char:
                case ITCTypeDotNet.tdn_Decimal:
                case ITCTypeDotNet.tdn_Single:
                case ITCTypeDotNet.tdn_Double:
                case ITCTypeDotNet.tdn_SByte:
                    {
                        return true;
                    }
                // Object
                case ITCTypeDotNet.tdn_Object:
                case ITCTypeDotNet.tdn_ITCObject:
                case ITCTypeDotNet.tdn_ITCBaseObject:
                    {
                        return true;
                    }
                // Never returns false: an unsupported type throws, so callers cannot use this as a
                // plain test.
                default:
                    throw new ITCArgumentException(STRUtils.Format(SR.SimpleTypeFromStringConverter_DestinationType, destinationType.FullName));
            }
        }

        #endregion

        #region Convertion Methods

        #region StandardConvert
        /// <summary>
        /// Détermine si la string peut être convertie dans le type désiré
        /// </summary>
        /// <param name="destinationType">type désiré</param>
        /// <returns>vrai si la convertion est possible</returns>
        public static bool CanConvertFromStringTo(Type destinationType)
        {
            return StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter.CanConvertTo(destinationType);
        }
        /// <summary>
        /// Convertit une string en un type désiré
        /// </summary>
        /// <param name="value">string a convertir</param>
        /// <param name="destinationType">type désiré</param>
        /// <returns>objet object [de type destinatonType si cela c'est bien passé sinon exception]</returns>
        /// <exception cref="ConverterStringToException" />
        public static object ConvertStringTo(string value, Type destinationType)
        {
            // Uses the UI culture, not CurrentCulture, so number and date parsing follow the
            // display language.
            return ConvertStringTo(value, destinationType, StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter, Thread.CurrentThread.CurrentUICulture);
        }
        /// <summary>
        /// Convertit une string en un type désiré
        /// </summary>
        /// <param name="value">string Value to convert</param>
        /// <param name="destinationType">type désiré</param>
        /// <param name="culture">Informations sur la langue, et la localisation d'un utilisateur.</param>
        /// <returns>objet object [de type destinatonType si cela c'est bien passé sinon exception]</returns>
        /// <exception cref="ConverterStringToException" />
        public static object ConvertStringTo(string value, Type destinationType, CultureInfo culture)
        {
            return ConvertStringTo(value, destinationType, StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter, culture);
        }
        /// <summary>
        /// Convertit une string en un type désiré
        /// </summary>
        /// <param name="value">string Value to convert</param>
        /// <param name="destinationType">type désiré</param>
        /// <param name="converterType">Converter to Convert to destination</param>
        /// <param name="culture">Informations sur la langue, et la localisation d'un utilisateur.</param>
        /// <returns>objet object [de type destinatonType si cela c'est bien passé sinon exception]</returns>
        /// <exception cref="ConverterStringToException" />
        public static object ConvertStringTo(string value, Type destinationType, TypeConverter converterType, CultureInfo culture)
        {
            // A null converter falls back to the standard string converter; NumberFormatInfo is
            // taken from the same culture.
            return ConvertStringTo(value, destinationType, converterType ?? StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter, culture, NumberFormatInfo.GetInstance(culture));
        }

        /// <summary>
        /// Convertit une valeur en string
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="sourceType">type source</param>
        /// <returns>string convertie [sinon exception]</returns>
        /// <exception cref="ConverterToStringException" />
        public static string ConvertToString(object value, Type sourceType)
        {
            return ConvertToString(value, sourceType, StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter, Thread.CurrentThread.CurrentUICulture);
        }

        /// <summary>
        /// Convertit une valeur en string
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="sourceType">type source</param>
        /// <param name="culture">Informations sur la langue, et la localisation d'un utilisateur.</param>
        /// <returns>string convertie [sinon exception]</returns>
        /// <exception cref="ConverterToStringException" />
        public static string ConvertToString(object value, Type sourceType, CultureInfo culture)
        {
            return ConvertToString(value, sourceType, StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter, culture);
        }

        /// <summary>
        /// Convertit une valeur en string
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="sourceType">type source</param>
        /// <param name="converter">Converter utilisé pour la conversion</param>
        /// <param name="culture">Informations sur la langue, et la localisation d'un utilisateur.</param>
        /// <returns>string convertie [sinon exception]</returns>
        /// <exception cref="ConverterToStringException" />
        public static string ConvertToString(object value, Type sourceType, TypeConverter converter, CultureInfo culture)
        {
            return ConvertToString(value, sourceType, converter, culture, NumberFormatInfo.GetInstance(culture));
        }
        #endregion

        #region StandardConvertWithNumberFormatInfo
        /// <summary>
        /// Convertit une string en un type désiré
        /// </summary>
        /// <param name="value">string Value to convert</param>
        /// <param name="destinationType">type désiré</param>
        /// <param name="culture">Informations sur la langue, et la localisation d'un utilisateur.</param>
        /// <param name="numberFormatInfo">Informations sur l'affichage et l'analyse des valeurs Numériques.</param>
        /// <returns>objet object [de type destinatonType si cela c'est bien passé sinon exception]</returns>
        /// <exception cref="ConverterStringToException" />
        public static object ConvertStringTo(string value, Type destinationType, CultureInfo culture, NumberFormatInfo numberFormatInfo)
        {
            return ConvertStringTo(value, destinationType, StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter, culture, numberFormatInfo);
        }

        /// <summary>
        /// The converter must accept strings as input, and it must also report that it can produce
        /// destinationType.
        /// </summary>
        public static object ConvertStringTo(string value, Type destinationType, TypeConverter converter, CultureInfo culture, NumberFormatInfo numberFormatInfo)
        {
            if (!converter.CanConvertFrom(typeof(String)))
            {
                throw new ConverterStringToException(STRUtils.Format(culture, SR.ConverterUtils_StringToFromString, converter.GetType().FullName));
            }
            if (converter.CanConvertTo(destinationType))
            {
                Object result;
                // Number-aware converters get the explicit NumberFormatInfo, so callers can
                // override separators independently of the culture.
                IITCNumberConverter localFormat = converter as IITCNumberConverter;
                if (!Object.ReferenceEquals(localFormat, null))
                {
                    try
                    {
                        // Any failure here is swallowed and the raw string is returned, so the
                        // result may not be of destinationType.
                        result = localFormat.ConvertTo(null, culture, numberFormatInfo, value, destinationType);
                    }
                    catch { result = value; }
                }
                else
                    result = converter.ConvertTo(null, culture, value, destinationType);
                return result;
            }
            else
            {
                throw new ConverterStringToException(STRUtils.Format(culture, SR.ConverterUtils_StringTo, destinationType.FullName));
            }
        }

        /// <summary>
        /// Convertit une valeur en string
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="sourceType">type source</param>
        /// <param name="culture">Informations sur la langue, et la localisation d'un utilisateur.</param>
        /// <param name="numberFormatInfo">Informations sur l'affichage et l'analyse des valeurs Numériques.</param>
        /// <returns>string convertie [sinon exception]</returns>
        /// <exception cref="ConverterToStringException" />
        public static string ConvertToString(object value, Type sourceType, CultureInfo culture, NumberFormatInfo numberFormatInfo)
        {
            return ConvertToString(value, sourceType, StdValidatorsAndConvertersUtils.StandardTypeFromStringConverter, culture, numberFormatInfo);
        }

        /// <summary>
        /// Convertit une valeur en string
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="sourceType">type source</param>
        /// <param name="converter">Converter utilisé pour la conversion</param>
        /// <param name="culture">Informations sur la langue, et la localisation d'un utilisateur.</param>
        /// <param name="numberFormatInfo">Informations sur l'affichage et l'analyse des valeurs Numériques.</param>
        /// <returns>string convertie [sinon exception]</returns>
        /// <exception cref="ConverterToStringException" />
        public static string ConvertToString(object value, Type sourceType, TypeConverter converter, CultureInfo culture, NumberFormatInfo numberFormatInfo)
        {
            // The same string-capability check as ConvertStringTo; a failure raises
            // ConverterToStringException.
            if (!converter.CanConvertFrom(typeof(String)))
            {
                throw new ConverterToStringException(STRUtils.Format(culture, SR.ConverterUtils_StringToFromString, converter.GetType().FullName));
            }
            Object retour;
            IITCNumberConverter localFormat = converter as IITCNumberConverter;
            if (!Object.ReferenceEquals(localFormat, null))
            {
                retour = localFormat.ConvertFrom(null, culture, numberFormatInfo, value);
            }
            else
                retour = converter.ConvertFrom(null, culture, value);
            return (string)retour;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Base exception for converter lookup and instantiation failures.
    /// </summary>
    [Serializable]
    public class ConverterUtilsException : ITCException
    {
        public ConverterUtilsException() : base() { }
        public ConverterUtilsException(string message) : base(message) { }
        public ConverterUtilsException(string message, Exception inner) : base(message, inner) { }
        protected ConverterUtilsException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised when a TypeConverterAttribute names a type that cannot be loaded.
    /// </summary>
    [Serializable]
    public class NotFoundTypeConverterException : ConverterUtilsException
    {
        public NotFoundTypeConverterException() : base() { }
        public NotFoundTypeConverterException(string message) : base(message) { }
        public NotFoundTypeConverterException(string message, Exception inner) : base(message, inner) { }
        protected NotFoundTypeConverterException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
