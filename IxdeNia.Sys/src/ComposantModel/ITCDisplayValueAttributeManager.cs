/*
 * Finds the display name for a value by searching a list of display-attribute types, first on the
 * property being edited and then on the value's own type. If none is found, it uses a default
 * supplied by the caller. GetDisplayName walks the list and calls GetDisplayAttribute once per
 * attribute type. It keeps the last answer in DisplayName so that converters holding this manager
 * can reuse it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
    internal sealed class ITCDisplayValueAttributeManager
    {
        private string displayName;
        private Type[] typeofAttributeArray;

        public static ITCDisplayValueAttributeManager AllDisplayType()
        {
            return new ITCDisplayValueAttributeManager(typeof(ITCDisplayValueExpandableObjectConverterAttribute),
                typeof(ITCDisplayValueCollectionAttribute));
        }

        public string DisplayName
        {
            get { return displayName; }
        }

        /// <summary>
        /// The attribute on the property takes precedence over the one on the value's type. When
        /// context is null, only the value's type is searched, so value must then be non-null.
        /// </summary>
        private static string GetDisplayAttribute(Type typeofAttribute, ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            IITCDisplayValueAttribute itcDisplayValueAttribut = null;
            // Récupération de l'attribut
            if (context != null)
            {
                PropertyInfo property = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
                itcDisplayValueAttribut = (IITCDisplayValueAttribute)StandardAttributeUtils.GetCustomAttributesNotAllowMultiple(typeofAttribute, property, true);
            }
            if (itcDisplayValueAttribut == null)
                itcDisplayValueAttribut = (IITCDisplayValueAttribute)StandardAttributeUtils.GetCustomAttributesNotAllowMultiple(typeofAttribute, value.GetType(), true);

            if (itcDisplayValueAttribut != null)
            {
                return itcDisplayValueAttribut.DisplayName;
            }

            return null;
        }

        public string GetDisplayName(ITypeDescriptorContext context, CultureInfo culture, Object value, string defaultDisplayName)
        {
            // Attribute types are tried in array order, each on the property and then on the
            // value's type. With AllDisplayType, an expandable-object attribute on the value's
            // type therefore wins over a collection attribute on the property.
            this.displayName = null;

            // Recherche de l'attribut d'affichage dans le type spécifié ou dans la propriété
            foreach (Type typeofAttribute in this.typeofAttributeArray)
            {
                this.displayName = ITCDisplayValueAttributeManager.GetDisplayAttribute(typeofAttribute, context, culture, value);
                // Trouvé
                if (this.displayName != null)
                    return this.displayName;
            }
                
            this.displayName = defaultDisplayName;

            return this.displayName;
        }

        /// <summary>
        /// The order of args sets the search priority used by GetDisplayName.
        /// </summary>
        public ITCDisplayValueAttributeManager(params Type[] args)
        {
            typeofAttributeArray = args;
        }
    }
}
