using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Permet de stocker une valeur dynamique.
    /// Le paramètre DisplayName est la valeur du parametre variable
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
    public class ITCSRDisplayNameExpandableObjectConverter : ITCDisplayValueExpandableObjectConverterAttribute
    {
        private Type typeOfSRProvider;

        /// <seealso cref="IITCSRAttribute{ITCStringValue}.TypeOfSRProvider"/>
        public Type TypeOfSRProvider
        {
            get { return typeOfSRProvider; }
        }

        /// <seealso cref="IITCDisplayValueAttribute.DisplayName"/>
        public override string DisplayName
        {
            // Only the getter is overridden. A value assigned through DisplayName goes to the base
            // field, and this getter never returns it.
            get
            {
                // The key stored in DisplayValue is resolved on every read.
                return SRAttributeControler.GetString(typeOfSRProvider, DisplayValue);
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="resourceName">nom de la ressource à afficher</param>
        /// <param name="srProvider">implementation d'un ServiceResourceProvider</param>
        public ITCSRDisplayNameExpandableObjectConverter(string resourceName, Type srProvider)            
        {
            if (srProvider == null)
                throw new ITCArgNullException("srProvider");
            if (STRUtils.IsNullOrEmpty(resourceName))
                throw new ITCArgNullException("resourceName");

            SRAttributeControler.CheckSRProvider(srProvider);
            this.typeOfSRProvider = srProvider;
            // The key goes only into DisplayValue. The base constructor used here leaves the base
            // displayName null.
            this.DisplayValue = resourceName;
        }
    }
}
