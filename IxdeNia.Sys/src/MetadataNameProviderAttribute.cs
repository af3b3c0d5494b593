using System;
using System.Reflection;
using IxdeNia.Sys.AOP;

namespace IxdeNia.Sys {
    /// <summary>
    /// Définit la fonction retournant le nom du nom de la meta données associé.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
    public sealed class MetadataNameProviderAttribute : ITCAbstractFactoryAttribute {
        /// <summary>
        /// Fixed contract type; both properties below return this same value, so a factory instance
        /// must implement IMetadataNameProvider.
        /// </summary>
        readonly private Type _MetadataNameProviderContract = typeof(IMetadataNameProvider);

        internal IMetadataNameProvider GetMetadataNameProvider() {
            // A new provider is built on every call, and the caller owns it and must dispose it.
            return (IMetadataNameProvider)NewInstance();
        }

        /// <summary>
        /// Contrat Imposé : <see cref="IMetadataNameProvider"/>
        /// </summary>
        public Type MetadataNameProviderContract {
            get { return _MetadataNameProviderContract; }
        }

        /// <summary>
        /// Définit que le <see cref="IITCAbstractFactory.ContratManufacturedInstance"/> doit être implanté par celui ci
        /// </summary>
        /// <param name="fullNameType">Nom complet du type</param>
        /// <param name="ignoreCase">Indique si l'on doit prendre en compte ou non la casse du nom</param>
        /// <exception cref="ITCArgNullException">fullNameType</exception>
        public MetadataNameProviderAttribute(String fullNameType, bool ignoreCase)
            : base(fullNameType, ignoreCase) {
        }

        /// <summary>
        /// Définit que le <see cref="IITCAbstractFactory.ContratManufacturedInstance"/> doit être implanté par celui ci
        /// </summary>
        /// <param name="typeOfMetadataNameProvider">Type en exemple</param>
        /// <exception cref="ITCArgNullException">typeOfMetadataNameProvider</exception>
        public MetadataNameProviderAttribute(Type typeOfMetadataNameProvider)
            : base(typeOfMetadataNameProvider) {
        }
        /// <summary>
        /// Retourne <see cref="IMetadataNameProvider"/>
        /// </summary>
        public override Type ContratManufacturedInstance {
            // Returns the same contract as MetadataNameProviderContract, so the base factory
            // checks against IMetadataNameProvider.
            get { return _MetadataNameProviderContract; }
        }
    }
}
