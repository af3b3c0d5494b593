using System;
using System.ComponentModel;
using System.Globalization;

using IxdeNia.Sys;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Classe de base pour les convertisseurs de number
    /// </summary>
    public abstract class AbstractNumberConverter : TypeConverter, IITCNumberConverter
    {
        #region IITCNumberConverter Membres

        /// <summary>
        /// Implementation de l'interface TypeConverter.ConvertTo avec en plus la récupération du NumberFormatInfo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="numberFormatInfo">
        /// NumberFormatInfo (CultureInfo.CurrentCulture.NumberFormat)</param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public abstract object ConvertTo( ITypeDescriptorContext context , CultureInfo culture , 
                                            NumberFormatInfo numberFormatInfo,  object value , Type destinationType);


        /// <summary>
        /// Implementation de l'interface TypeConverter.ConvertFrom avec en plus la récupération du NumberFormatInfo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="numberFormatInfo">
        /// NumberFormatInfo (CultureInfo.CurrentCulture.NumberFormat)</param>
        /// <param name="value"></param>
        /// <returns></returns>
        public abstract object ConvertFrom( ITypeDescriptorContext context , CultureInfo culture , 
                                            NumberFormatInfo numberFormatInfo,  object value);
        #endregion

        protected AbstractNumberConverter():base() { }
        
        #region override TypeConverter


        /// <summary>
        /// Convert to des types numérique
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public sealed override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            switch (Utils.TypeUtils.TypeToEnumType(destinationType))
            {
                case Utils.Classes.ITCTypeDotNet.tdn_I16:
                case Utils.Classes.ITCTypeDotNet.tdn_I32:
                case Utils.Classes.ITCTypeDotNet.tdn_I64:
                case Utils.Classes.ITCTypeDotNet.tdn_U16:
                case Utils.Classes.ITCTypeDotNet.tdn_U32:
                case Utils.Classes.ITCTypeDotNet.tdn_U64:
                case Utils.Classes.ITCTypeDotNet.tdn_Decimal:
                case Utils.Classes.ITCTypeDotNet.tdn_Single:
                case Utils.Classes.ITCTypeDotNet.tdn_Double:
                case Utils.Classes.ITCTypeDotNet.tdn_SByte: return true;
            }

            return false;
        }

        /// <summary>
        /// c'est un type numerique
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // NumberFormatInfo.GetInstance falls back to the current culture's format when culture
            // is null.
            return ConvertFrom(context, culture, NumberFormatInfo.GetInstance(culture)  , value);
        }

        /// <summary>
        /// Convertit la valeur vers le type de destination avec le NumberFormatInfo de la culture
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public sealed override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                                            object value, Type destinationType)
        {
            // Sealed, so subclasses customize only the NumberFormatInfo overload.
            return ConvertTo(context, culture, 
                            NumberFormatInfo.GetInstance(culture) ,
                             value, destinationType);

        }
        #endregion



    }
}
