using System;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys
{

    /// <summary>
    /// Définit le nom de la définition de meta données, cette fonction seulement ne l'attribut <see cref="MetadataNameAttribute"/> et ne tient pas compte de <see cref="MetadataNameProviderAttribute"/> associé.
    /// </summary>
    internal sealed class DefaultMetadataNameProvider : ITCObject, IMetadataNameProvider
    {

        /// <summary>
        /// Retourne le nom de la définition de meta données, cette fonction seulement ne l'attribut <see cref="MetadataNameAttribute"/> et ne tient pas compte de <see cref="MetadataNameProviderAttribute"/> associé.
        /// </summary>
        /// <param name="metaData"></param>
        /// <returns></returns>
        /// <exception cref="ITCInvalidCastException"></exception>
        public string GetMetadataName(ICustomAttributeProvider metaData)
        {
            // The attribute name wins over the reflected name whenever the attribute is present on
            // the type or assembly.
            MetadataNameAttribute mna = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<MetadataNameAttribute, ICustomAttributeProvider>(metaData);
            if (mna != null)
                return mna.DataName;
            // With no attribute, only a Type or an Assembly can be named; the full name includes
            // the namespace for a type, or the display name for an assembly.
            if (metaData is Type)
                return ((Type)metaData).FullName;
            if (metaData is Assembly)
                return ((Assembly)metaData).FullName;

            // Any other attribute provider, such as a method or property, ends here, so callers
            // must pass only types or assemblies.
            throw new ITCInvalidCastException("Not meta data definition : " + metaData.GetType().FullName);
        }
    }
}
