using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Ressources;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Thrown by ITCTypeNameConverter.ConvertFrom when a type name cannot be resolved. The message
    /// is the requested name.
    /// </summary>
    [Serializable]
    public class ITCNotFoundTypeNameConverterException : ITCException
    {
        public ITCNotFoundTypeNameConverterException() { }
        public ITCNotFoundTypeNameConverterException(string message) : base(message) { }
        public ITCNotFoundTypeNameConverterException(string message, Exception inner) : base(message, inner) { }
        protected ITCNotFoundTypeNameConverterException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Conversion des instances en nom de type et vice et versa
    /// </summary>
    public class ITCTypeNameConverter : ITCConfigurationConverterBase
    {
        /// <summary>
        /// Type names are matched without regard to case unless this is set to false.
        /// </summary>
        private bool ignoreCase = true;

        /// <summary>
        /// Indique si les nom de types sont sensible à la casse
        /// Par défaut true pour ne pas être sensible à la casse
        /// </summary>
        public bool IgnoreCase
        {
            get
            {
                return ignoreCase;
            }

            set
            {
                ignoreCase = value;
            }

        }

        public ITCTypeNameConverter()
        {
        }
        

        /// <summary>
        /// Permet de donner son provider si souhaité
        /// </summary>
        protected virtual IITCAssemblyProvider Provider
        {
            get
            {
                return Utils.AssemblyUtils.Provider;
            }
        }

        /// <summary>
        /// Convert une chaine en type.
        /// Si le type n'est pas trouvé alors une exception est levée.
        /// La recherche se fait avec RefectionPermission <seealso cref="IxdeNia.Sys.Utils.AssemblyUtils.Provider"/>
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ci"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext ctx, CultureInfo ci, object data)
        {
            // data must be a string, or the cast throws. The false argument asks the provider not
            // to throw, so a missing type comes back as null and is reported below.
            Type type = Provider.GetTypeWithReflectionPermission((string)data, false, this.IgnoreCase);

            if (type == null)
                throw new ITCNotFoundTypeNameConverterException((string)data);

            return type;
        }

        /// <summary>
        /// Converti un type en une chaine.
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ci"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext ctx, CultureInfo ci, object value, Type type)
        {
            // Anything that is neither a Type nor null is rejected with an ArgumentException.
            if (!(value is Type)) ValidateType(value, typeof(Type));
            string typeName = null;

            // A null value converts to null. Otherwise the assembly-qualified name is returned, so
            // the text can be converted back with ConvertFrom.
            if (value != null)
                typeName = ((Type)value).AssemblyQualifiedName;

            return typeName;
        }
    }
}
namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Classe de base pour les conversions
    /// </summary>
    public abstract class ITCConfigurationConverterBase : ConfigurationConverterBase
    {
        protected ITCConfigurationConverterBase() : base() { }

        /// <summary>
        /// The check is on the exact runtime type, so a derived type does not match expected. Null
        /// always passes.
        /// </summary>
        protected void ValidateType(object value, Type expected)
        {
            if (value != null && value.GetType() != expected)
            {
            throw new ArgumentException(
                string.Format(Sys.Ressources.SR.cst_Converter_Invalide_Type, expected.Name));
            }
        }

    }
}
