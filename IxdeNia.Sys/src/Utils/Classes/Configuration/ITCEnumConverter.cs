/*
 * Converts between an enum type T and its string or int forms, delegating the work to EnumUtils.
 * Subclasses tune it by overriding FormatStringEnum (default G), IgnoreCase (default true) and
 * VerifValeur (default false), which are passed to the EnumUtils calls.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Globalization;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    #region ***** ITCEnumConverter *****
    public class ITCEnumConverter<T>  : ITCConfigurationConverterBase
	{
        private Type _EnumType = typeof(T);

		public ITCEnumConverter() 
			: base()
		{
            // Fails at construction, so a non-enum T is reported before any conversion.
            if (!_EnumType.IsEnum) 
            {
                throw new ITCInvalideEnumConverterException(string.Format("Le type est invalide {0} : {1}", this.GetType().FullName, _EnumType.FullName));
            }
            
		}

        protected Type EnumType 
        {
            get
            {
                return _EnumType;
            }
        }
        
        protected virtual FormatStringEnum FormatStringEnum
		{
			get
			{
                return FormatStringEnum.G;
			}
		}

		protected virtual bool IgnoreCase
		{
			get { return true; }
		}

		protected virtual bool VerifValeur
		{
			get { return false; }
		}

		public override bool CanConvertTo(ITypeDescriptorContext ctx, Type type)
		{

            return type.IsEnum || typeof(string) == type;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext ctx, Type type)
		{
            return type.IsEnum || typeof(int) == type || typeof(string) == type;
		}



		public override object ConvertFrom(ITypeDescriptorContext context,CultureInfo culture, object value) 
		{
			if (value != null) 
			{
				// Only an exact int goes through ObjectToEnum; every other non-null value is cast
				// to string, so values of other types throw InvalidCastException.
				if (value.GetType() == typeof(int))
					return EnumUtils.ObjectToEnum<T>(value, VerifValeur);				
				else
                    return EnumUtils.StringToEnum(EnumType, ((string)value), IgnoreCase, VerifValeur);
			}
			
			// Null is handed to the base converter.
			return base.ConvertFrom(context, culture, value);
		}


		public override object ConvertTo(ITypeDescriptorContext context ,CultureInfo culture, object value, Type destinationType) 
		{
            ValidateType(value, this.EnumType);
            // The result is whatever EnumToString returns, regardless of destinationType.
            return EnumUtils.EnumToString(this.EnumType, value, this.FormatStringEnum, VerifValeur);        
		}
	}
	#endregion
}
