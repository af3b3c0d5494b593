using System;
using System.ComponentModel;
using System.Globalization;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// <para>Convertisseur pour les tableaux de chaine de caratères.</para>
    /// <example>
    ///		<code>
    ///		[TypeConverter(typeof(ITCStringArrayConverter))]
    ///		[ToolTip ("Base Client table Name")]
    ///		[Category ("General")]
    ///		public string[] Tables
    ///		{
    ///			get { return itcCustomerTables; }
    ///			set { itcCustomerTables = value;}
    ///		}
    ///		</code> 
    /// </example>
    /// </summary>
    [Serializable()]
    public class ITCStringArrayConverter : TypeConverter
    {
        /// <summary>
        /// séparateur des éléments du tableau
        /// </summary>
        protected virtual string Separator
        {
            // Subclasses override this to change the separator. The same string is used for
            // splitting and joining, so a round trip keeps items only if they do not contain it.
            get { return ","; }
        }

        /// <summary>
        /// Nettoyage de la valeur d'un item
        /// </summary>
        /// <param name="itemValue"></param>
        /// <returns></returns>
        protected virtual string CleanValue(string itemValue)
        {
            // Applied to each split item. Override it to keep surrounding spaces.
            return itemValue.Trim();
        }

        /// <summary>
        /// Détermine si on peut convertir depuis la type spécifié
        /// </summary>
        /// <param name="context">le context contenant ce convertisseur</param>
        /// <param name="sourceType">le type source à tester</param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only string input can be converted to an array.
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Convertit la valeur depuis une string.
        /// La source doit être une chaîne de caractère.
        /// Retourne un tableau de chaine
        /// </summary>
        /// <param name="context">le context contenant ce convertisseur</param>
        /// <param name="culture">info sur l'internationnalisation</param>
        /// <param name="value">la valeur à convertir</param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A null or empty string gives an empty array, never null. Any non-string value throws
            // through GetConvertFromException.
            if (value is string)
            {
                // La valeur est une chaîne de caractères vide
                if (STRUtils.IsNullOrEmpty((string)value))
                    return CollectionUtils.EmptyArray<string>();
                else
                {
                    // Récupération des différentes valeurs des éléments splités avec le séparateur
                    // on supprime les espaces autour de chaque élément
                    string[] stringArray=STRUtils.StringToArrayString((string)value, Separator, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < stringArray.Length; i++)
                    {
                        stringArray[i] = CleanValue(stringArray[i]);
                    }

                    return stringArray;
                }
            }

			throw GetConvertFromException(value);
		}

        /// <summary>
        /// Convertit la valeur spécifiée en type de destination spécifiée.
        /// </summary>
        /// <param name="context">le context contenant ce convertisseur</param>
        /// <param name="culture">info sur l'internationnalisation</param>
        /// <param name="value">la valeur à convertir</param>
        /// <param name="destinationType">le type de destination</param>
        /// <seealso cref="TypeConverter.ConvertTo(ITypeDescriptorContext,CultureInfo,object,Type)"/>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Null becomes "". Any other value must be a string[], otherwise the cast throws
            // InvalidCastException.
            if (destinationType == typeof(string))
			{
                // Valeur de l'attribut null
                if (value == null)
                    return string.Empty;
                
                // String[] transformer en string
                return STRUtils.ArrayStringToString((string[])value, Separator);
			}

			// A string is the only supported target type.
			throw GetConvertToException(value, destinationType);
        }
    }
}
