/*
 * Converts an expandable object to its display text. The name comes from an
 * ITCDisplayValueExpandableObjectConverterAttribute on the edited property, else on the value's
 * type, else from the base conversion's string form. Once displayName is set, that same text is
 * returned for later string conversions on this converter instance, whatever value is passed.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Convertisseur de nom
    /// </summary>
    [HostProtection(SecurityAction.LinkDemand, SharedState=true)]
    public class ITCDisplayValueExpandableConverter : ExpandableObjectConverter
    {
        const string STR_DestinationType = "destinationType";
        private string displayName;

        public ITCDisplayValueExpandableConverter() : base()
        {
        }

        public string DisplayName
        {
            get { return displayName; }
        }

        /// <summary>
        /// Convertit la variable spécifiée en string
        /// Le nom d'affichage est récupéré depuis l'attribut ITCDisplayValueExpandableObjectConverterAttribute
        /// </summary>
        /// <param name="context">Contexte du fournisseur de service de type</param>
        /// <param name="culture">Internationalisation du convertisseur</param>
        /// <param name="value">valeur à transforméer</param>
        /// <param name="destinationType">ne doit pas être null</param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
                throw new ITCArgNullException(ITCDisplayValueExpandableConverter.STR_DestinationType);

            if (destinationType == typeof(string))
            {
                // Because of this cache, a second value given to the same instance gets the first
                // value's name, even if its attributes differ.
                if (displayName == null)
                {
                    ITCDisplayValueExpandableObjectConverterAttribute itcDisplayValueAttribut = null;
                    // Récupération de l'attribut
                    if (context != null)
                        itcDisplayValueAttribut = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCDisplayValueExpandableObjectConverterAttribute, PropertyInfo>(context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name), true);

                    if (itcDisplayValueAttribut == null)
                        itcDisplayValueAttribut = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCDisplayValueExpandableObjectConverterAttribute, Type>(value.GetType(), true);

                    if (itcDisplayValueAttribut != null)
                    {
                        displayName = itcDisplayValueAttribut.DisplayName;
                    }
                    else
                    {
                        // With no attribute found, the base converter's string form is used and
                        // cached like an attribute name.
                        displayName = base.ConvertTo(context, culture, value, destinationType).ToString();
                    }
                }
                return displayName;
            }
            // Destination types other than string go straight to the base converter and do not
            // touch the cache.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
