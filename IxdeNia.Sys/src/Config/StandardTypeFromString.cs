/*
 * Reads strings into standard .NET values and formats values back into strings, as a TypeConverter
 * that also implements IITCNumberConverter. The TypeConverter overrides resolve a NumberFormatInfo
 * from the culture and forward to the four-argument overloads, which hold all the logic: ConvertTo
 * parses a string into destinationType, and ConvertFrom formats a value as a string. Both dispatch
 * on the ITCTypeDotNet value from TypeUtils.TypeToEnumType; numbers mostly use the
 * NumberFormatInfo, while dates, booleans, GUIDs, chars and bytes use the culture. Failures inside
 * the parse switch reach callers as StandardTypeFromStringConverterException, whose subclasses are
 * declared after the converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Ressources;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Convertisseur de type standard <see cref="IxdeNia.Sys.Utils.Classes.ITCTypeDotNet"/>
    /// 
    /// </summary>
    internal sealed class StandardTypeFromStringConverter : TypeConverter, IITCNumberConverter
    {

        #region TypeConverter

        /// <summary>
        /// Ce convertisseur est le seul convertisseur à savoir lire une chaine
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only System.String is accepted as a source, which matches ConvertTo casting its
            // value to String before doing anything else.
            return sourceType == typeof(String);
        }

        /// <summary>
        /// Type d'élément convertible
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            Type typeConvert = null;
            // A nullable value type is unwrapped first, so int? is accepted exactly when int is.
            if (destinationType.IsValueTypeNullable())
            {
                typeConvert = destinationType.GetUnderlyingType();
            }
            else
            {
                typeConvert = destinationType;
            }

            ITCTypeDotNet tdn = TypeUtils.TypeToEnumType(typeConvert);

            // Besides numbers, this list accepts booleans, strings, dates, GUIDs, bytes and chars.
            // The three object kinds return false, but any ITCTypeDotNet value not listed throws
            // ITCArgumentException, so a caller probing an unsupported type gets an exception
            // rather than false.
            switch (tdn)
            {
                case ITCTypeDotNet.tdn_I16:
                case ITCTypeDotNet.tdn_I32:
                case ITCTypeDotNet.tdn_I64:
                case ITCTypeDotNet.tdn_Bool:
                case ITCTypeDotNet.tdn_String:
                case ITCTypeDotNet.tdn_DateTime: 
                case ITCTypeDotNet.tdn_TimeStamp:
                    return true;
                    
                case ITCTypeDotNet.tdn_U16:
                case ITCTypeDotNet.tdn_U32:
                case ITCTypeDotNet.tdn_U64:
                case ITCTypeDotNet.tdn_GUID:
                case ITCTypeDotNet.tdn_Byte:
                case ITCTypeDotNet.tdn_Char:
                    return true;

                case ITCTypeDotNet.tdn_Decimal:
                case ITCTypeDotNet.tdn_Single:
                case ITCTypeDotNet.tdn_Double:
                    return true;

                case ITCTypeDotNet.tdn_SByte:
                    return true;
                case ITCTypeDotNet.tdn_Object:
                case ITCTypeDotNet.tdn_ITCObject:
                case ITCTypeDotNet.tdn_ITCBaseObject:
                    return false;

                default:
                    // si ce n'est pas un type boolean ou un type numérique il y a exception pour ce convertisseur
                throw new ITCArgumentException ( 
                        STRUtils.Format(SR.SimpleTypeFromStringConverter_DestinationType,  destinationType.FullName));
                    
            }

        }

        /// <summary>
        /// Converti la chaine en un élement seulement si ce sont des éléments des types standard 
        /// <see cref="IxdeNia.Sys.Utils.Classes.ITCTypeDotNet"/> 
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                                            object value, Type destinationType)
        {
            // NumberFormatInfo.GetInstance returns the culture's NumberFormat, or the current
            // culture's when culture is null, so a null culture parses with current-culture
            // separators.
            return ConvertTo(context, culture,
               NumberFormatInfo.GetInstance(culture)
               , value, destinationType);
        }

        /// <summary>
        /// Converti un élement des types standard en chaine
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Uses the same NumberFormatInfo resolution as ConvertTo, so for a given culture a
            // formatted number can be read back with the same separators.
            return ConvertFrom(context, culture,
               NumberFormatInfo.GetInstance(culture)
               , value);
        }
        #endregion

        #region IITCNumberConverter Membres

        /// <summary>
        /// Everything thrown inside the try below, including this method's own ITCArgumentException
        /// and boolean exception, reaches the caller wrapped in
        /// StandardTypeFromStringConverterException; the checks before the try throw unwrapped.
        /// </summary>
        public object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, NumberFormatInfo numberFormatInfo , 
                    object value, Type destinationType)
        {
            // The cast runs outside the try, so a non-string value throws InvalidCastException
            // directly instead of the wrapped converter exception.
            String textValue = (String)value;

            Type tString = typeof(String);

            // pas besoin de conversion
            if (destinationType == tString)
            {
                // A String destination gets the input back untouched, even when it is null or
                // empty.
                return value;
            }
            // on n'a pas de types nulable alors la valeur ne doit pas être null ou une chaine vide
            else if (!destinationType.IsNullable() && STRUtils.IsNullOrEmpty(textValue))
            {
                // Thrown outside the try, so callers receive this subclass itself; it covers both
                // null and empty text for any destination that IsNullable rejects.
                throw new StandardTypeFromStringConverterConvertToException(
                    STRUtils.Format(
                        culture,
                        SR.StandardTypeFromStringConverter_ConvertTo, 
                        destinationType.FullName))
                        ;

            }
            // on a un type nulable et la valeur est nulle 
            else if (destinationType.IsValueTypeNullable() && STRUtils.IsNullOrEmpty(textValue))
            {
                // Empty text for a nullable value type yields null. Empty text reaches the switch
                // only when IsNullable holds but IsValueTypeNullable does not.
                return null;
            }
          
            try
            {
                // Unlike CanConvertTo, this calls GetUnderlyingType without first testing
                // IsValueTypeNullable, so the switch works on its result for every destination.
                switch (TypeUtils.TypeToEnumType(destinationType.GetUnderlyingType()))
                {

                    case ITCTypeDotNet.tdn_SByte:
                        {
                            // SByte is parsed with integer style, so unlike Int16 and Int32 a text
                            // such as "1.5" fails instead of being floored.
                            return Convert.ToSByte(textValue, numberFormatInfo);
                        }

                    case ITCTypeDotNet.tdn_I16:
                        {
                            // Int16 goes through double and Math.Floor, so decimal text is rounded
                            // down: "12.7" gives 12 and "-1.5" gives -2. Out-of-range values throw
                            // OverflowException from the final Convert call, and the catch wraps
                            // it.
                            Double d = Convert.ToDouble(textValue, numberFormatInfo);

                            d = Math.Floor(d);

                            return Convert.ToInt16(d);
                        }

                    case ITCTypeDotNet.tdn_I32:
                        {
                            // Same floor path as Int16: "2147483648" parses as a double but
                            // overflows in Convert.ToInt32.
                            Double d = Convert.ToDouble(textValue, numberFormatInfo);

                            d = Math.Floor(d);

                            return Convert.ToInt32(d);
                        }

                    case ITCTypeDotNet.tdn_I64:
                        {
                            Int64 l;
                            // Integer text is tried first because a double keeps only 53 bits of
                            // mantissa: "9007199254740993" parses exactly here, but through double
                            // it would become 9007199254740992. AllowThousands also lets the group
                            // separator through.
                            if (Int64.TryParse(textValue, NumberStyles.Integer | NumberStyles.AllowThousands, numberFormatInfo, out l))
                                return l;

                            // Only text that is not a plain integer, such as "12.5", falls back to
                            // the double path, giving 12.
                            Double d = Convert.ToDouble (textValue, numberFormatInfo);

                            d = Math.Floor(d);

                            return Convert.ToInt64(d);
                        }

                       
                    case ITCTypeDotNet.tdn_Bool:
                        {
                            // The text is lowercased with the current culture, then passed to
                            // STRUtils.BooleanTryParse with false as its second argument; the
                            // result is written into b.
                            textValue = textValue.ToLower();
                            bool b = false; 

                            // This exception is raised inside the try, so the caller sees it only
                            // as the inner exception of StandardTypeFromStringConverterException.
                            if  (!STRUtils.BooleanTryParse (textValue , b , out b))
                                throw new StandardTypeFromStringToBooleanConverterException(
                                    STRUtils.Format(SR.StandardTypeFromStringToBooleanConverter_BooleanConvertError,
                                        textValue));
                            
                            return b;
                        }


                    case ITCTypeDotNet.tdn_String:
                        {
                            return Convert.ToString (textValue, culture);
                        }

                    case ITCTypeDotNet.tdn_DateTime:
                        {
                            // Dates use the culture, not numberFormatInfo, so the day and month
                            // order in the text follows that culture's pattern.
                            return Convert.ToDateTime(textValue , culture);
                        }

                    case ITCTypeDotNet.tdn_TimeStamp:
                        {
                            return DateUtils.DateTimeToTimeSpan ( 
                                        Convert.ToDateTime(textValue, culture) );
                        }

                    case ITCTypeDotNet.tdn_U16:
                        {
                            // Unsigned values also go through Math.Floor: "-0.5" floors to -1, and
                            // Convert.ToUInt16 then throws OverflowException, which the catch
                            // wraps.
                            return Convert.ToUInt16(Math.Floor(Convert.ToDouble(textValue, numberFormatInfo)));
                        }

                    case ITCTypeDotNet.tdn_U32:
                        {
                            return Convert.ToUInt32(Math.Floor(Convert.ToDouble(textValue, numberFormatInfo)));
                        }

                    case ITCTypeDotNet.tdn_U64:
                        {
                            UInt64 ul;
                            // Exact-integer attempt first, as for Int64; without it, values above
                            // 2^53 would lose precision through double.
                            if (UInt64.TryParse(textValue, NumberStyles.Integer | NumberStyles.AllowThousands, numberFormatInfo, out ul))
                                return ul;

                            return Convert.ToUInt64(Math.Floor(Convert.ToDouble(textValue, numberFormatInfo)));
                        }

                    case ITCTypeDotNet.tdn_GUID:
                        {
                            // Any text that is not a recognised Guid format throws
                            // FormatException, which the catch wraps.
                            return new Guid(textValue);
                        }

                    case ITCTypeDotNet.tdn_Byte:
                        {
                            // Byte and Char take the culture rather than numberFormatInfo, so a
                            // NumberFormatInfo passed directly to this overload is ignored for
                            // them; integer style also rejects "1.5".
                            return Convert.ToByte(textValue, culture);
                        }

                    case ITCTypeDotNet.tdn_Char:
                        {
                            // Convert.ToChar needs text of exactly one character; "ab" throws
                            // FormatException.
                            return Convert.ToChar(textValue, culture);
                        }

                    case ITCTypeDotNet.tdn_Decimal:
                        {
                            // Decimal, Single and Double are parsed without flooring, so "12.7"
                            // keeps its fraction.
                            return Convert.ToDecimal(textValue, numberFormatInfo);
                        }

                    case ITCTypeDotNet.tdn_Single:
                        {
                            return Convert.ToSingle(textValue, numberFormatInfo);
                        }

                    case ITCTypeDotNet.tdn_Double:
                        {
                            return Convert.ToDouble(textValue, numberFormatInfo);
                        }

                    case ITCTypeDotNet.tdn_Object:
                    case ITCTypeDotNet.tdn_ITCObject:
                    case ITCTypeDotNet.tdn_ITCBaseObject:
                        // The ITCArgumentException thrown here is caught below and wrapped like
                        // any parse error.
                        throw new ITCArgumentException(
                        STRUtils.Format(SR.SimpleTypeFromStringConverter_ImpossibleConvertion ,  destinationType.FullName));
                    default:
                        // si ce n'est pas un type boolean ou un type numérique il y a exception pour ce convertisseur
                        throw new ITCArgumentException(
                                STRUtils.Format(SR.SimpleTypeFromStringConverter_DestinationType,destinationType.FullName));
                }
            }
            catch (Exception ex)
            {
                // Wraps every exception from the switch with the original as inner exception; the
                // message is built from the value, the name "String" and the destination's full
                // name.
                throw new StandardTypeFromStringConverterException (
                    STRUtils.Format(culture , SR.StandardTypeFromStringConverter_ConvertToInnerException , 
                        value.ObjectToString() , typeof (String).Name , destinationType.FullName) , ex )
                        ;
            }

        }

        /// <summary>
        /// A null value gives String.Empty, which the parsing overload turns back into null for a
        /// nullable value type.
        /// </summary>
        public object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture , 
                    NumberFormatInfo numberFormatInfo, object value )
        {
            if (value == null)
                return String.Empty;

            // Dispatch uses the runtime type, so a boxed int? arrives as Int32. Integer and
            // floating-point types are formatted with numberFormatInfo, and the rest with the
            // culture.
            switch (TypeUtils.TypeToEnumType(value.GetType()))
            {
                case ITCTypeDotNet.tdn_I16:
                    return Convert.ToString ( value , numberFormatInfo );

                case ITCTypeDotNet.tdn_I32:
                    return Convert.ToString(value, numberFormatInfo);

                case ITCTypeDotNet.tdn_I64:
                    return Convert.ToString(value, numberFormatInfo);

                case ITCTypeDotNet.tdn_Bool:
                    // Booleans come out as "True" or "False"; the parsing side lowercases its
                    // input before BooleanTryParse.
                    return Convert.ToString(value, culture);
            
                case ITCTypeDotNet.tdn_String:
                    return Convert.ToString(value, culture);
            
                case ITCTypeDotNet.tdn_DateTime:
                    // DateTime is formatted with the culture's default general pattern, which has
                    // no fractional seconds, so milliseconds are lost on a round trip through the
                    // parsing overload.
                    return Convert.ToString(value, culture);

                case ITCTypeDotNet.tdn_TimeStamp:
                    return Convert.ToString(value, culture);
            
                case ITCTypeDotNet.tdn_U16:
                    return Convert.ToString(value, numberFormatInfo);

                case ITCTypeDotNet.tdn_U32:
                    return Convert.ToString(value, numberFormatInfo);

                case ITCTypeDotNet.tdn_U64:
                    return Convert.ToString(value, numberFormatInfo);
            
                case ITCTypeDotNet.tdn_GUID:
                    return Convert.ToString(value, culture);
            
                case ITCTypeDotNet.tdn_Byte:
                    return Convert.ToString(value, numberFormatInfo);
            
                case ITCTypeDotNet.tdn_Char:
                    return Convert.ToString(value, culture);

                case ITCTypeDotNet.tdn_Decimal:
                    return Convert.ToString(value, numberFormatInfo);

                case ITCTypeDotNet.tdn_Single:
                    return Convert.ToString(value, numberFormatInfo);
                
                case ITCTypeDotNet.tdn_Double:
                    return Convert.ToString(value, numberFormatInfo);

                case ITCTypeDotNet.tdn_SByte:
                    return Convert.ToString(value, numberFormatInfo);

                case ITCTypeDotNet.tdn_Object:
                case ITCTypeDotNet.tdn_ITCObject:
                case ITCTypeDotNet.tdn_ITCBaseObject:
                    // There is no catch in this overload, so the ITCArgumentException reaches the
                    // caller directly.
                    throw new ITCArgumentException(
                    STRUtils.Format(SR.SimpleTypeFromStringConverter_DestinationType, value.GetType().FullName));

                default:
                    // si ce n'est pas un type boolean ou un type numérique il y a exception pour ce convertisseur
                    throw new ITCArgumentException(
                            STRUtils.Format(SR.SimpleTypeFromStringConverter_DestinationType, value.GetType().FullName));
            }
        }


        #endregion

    }

    /// <summary>
    /// Thrown for any failure inside the parsing switch; catching it also catches the two
    /// subclasses below.
    /// </summary>
    [Serializable]
    public class StandardTypeFromStringConverterException : ITCException
    {
        public StandardTypeFromStringConverterException() { }
        public StandardTypeFromStringConverterException(string message) : base(message) { }
        public StandardTypeFromStringConverterException(string message, Exception inner) : base(message, inner) { }
        protected StandardTypeFromStringConverterException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised when BooleanTryParse rejects the text; because it is thrown inside the try, it
    /// reaches callers only as an inner exception.
    /// </summary>
    [Serializable]
    public class StandardTypeFromStringToBooleanConverterException : StandardTypeFromStringConverterException
    {
        public StandardTypeFromStringToBooleanConverterException() { }
        public StandardTypeFromStringToBooleanConverterException(string message) : base(message) { }
        public StandardTypeFromStringToBooleanConverterException(string message, Exception inner) : base(message, inner) { }
        protected StandardTypeFromStringToBooleanConverterException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised before the try for null or empty text when IsNullable rejects the destination, so
    /// callers can catch it directly.
    /// </summary>
    [Serializable]
    public class StandardTypeFromStringConverterConvertToException : StandardTypeFromStringConverterException
    {
        public StandardTypeFromStringConverterConvertToException() { }
        public StandardTypeFromStringConverterConvertToException(string message) : base(message) { }
        public StandardTypeFromStringConverterConvertToException(string message, Exception inner) : base(message, inner) { }
        protected StandardTypeFromStringConverterConvertToException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }



}
