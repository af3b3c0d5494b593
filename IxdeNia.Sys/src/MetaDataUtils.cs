using System;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// Méthode de gestion des meta données.
    /// </summary>
    public static class MetaDataUtils {
        /// <summary>
        /// Built once by the static constructor and shared by every caller, so it must hold no
        /// per-call state.
        /// </summary>
        private static readonly IMetadataNameProvider defaultProvider;
        static MetaDataUtils() {
            defaultProvider = new DefaultMetadataNameProvider();
        }

        /// <summary>
        /// Retourne le fournisseur par défaut du nom de la meta données.
        /// </summary>
        public static IMetadataNameProvider DefaultProvider {
            get {
                return defaultProvider;
            }
        }

        /// <summary>
        /// Retourne le nom de la meta données associé à l'objet.
        /// </summary>
        /// <param name="metaData">Objet associé</param>
        /// <returns>Nom de la meta données</returns>
        public static string GetMetadataName(ICustomAttributeProvider metaData) {
            // A custom provider declared on the type or assembly takes priority over the default
            // naming rules.
            MetadataNameProviderAttribute mnat = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<MetadataNameProviderAttribute, ICustomAttributeProvider>(metaData);
            if (mnat != null) {

                // The provider comes from a fresh factory instance, so it is disposed here once
                // the name has been read.
                using (IMetadataNameProvider prov = mnat.GetMetadataNameProvider()) {

                    return prov.GetMetadataName(metaData);

                }
            }
            return defaultProvider.GetMetadataName(metaData);
        }

        /// <summary>
        /// Retourne la version associée à la meta données associé à <see cref="ICustomAttributeProvider"/>
        /// </summary>
        /// <param name="provider">Le provider de meta données</param>
        /// <param name="defaultAssemblyVersion">Indique si l'on prend en compte ou non la version de l'assembly dans la quelle l'objet est déclaré</param>
        /// <returns>La version associé à la meta données disponible, ou la version de l'assembly si autorisé.</returns>
        public static Version GetDataVersion(ICustomAttributeProvider provider, bool defaultAssemblyVersion) {
            // When the assembly fallback is requested, only an Assembly or a Type can supply it;
            // any other provider throws instead of returning null.
            if (defaultAssemblyVersion) {
                if (provider is Assembly) {
                    return GetDataVersion(provider, (Assembly)provider);
                } else if (provider is Type) {
                    return GetDataVersion(provider, ((Type)provider).Assembly);
                } else {
                    throw new ITCArgumentException("provider not Assembly or TypeOf");
                }
            }
            // With no fallback requested, the result is null when the provider carries no
            // DataVersionAttribute.
            return GetDataVersion(provider, (Version)null);
        }

        /// <summary>
        /// Retourne la version associée à la meta données associé à <see cref="ICustomAttributeProvider"/>
        /// </summary>
        /// <param name="provider">Le provider de meta données</param>
        /// <param name="defaultVersion">La version de l'assembly à prendre en compte</param>
        /// <returns>La version associé à la meta données disponible, ou la version de l'assembly si autorisé.</returns>
        public static Version GetDataVersion(ICustomAttributeProvider provider, Assembly defaultVersion) {
            // defaultVersion must not be null, because its assembly version is read before the
            // attribute lookup runs.
            return GetDataVersion(provider, defaultVersion.GetAssemblyVersion());
        }

        /// <summary>
        /// Retourne la version associée à la meta données associé à <see cref="ICustomAttributeProvider"/>
        /// </summary>
        /// <param name="provider">Le provider de meta données</param>
        /// <param name="defaultVersion">La version à prendre en compte</param>
        /// <returns>La version associé à la meta données disponible, ou la version par défaut si autorisé.</returns>
        public static Version GetDataVersion(ICustomAttributeProvider provider, Version defaultVersion) {
            // The false argument is passed through to the attribute lookup, so the behavior
            // depends on that shared helper.
            DataVersionAttribute dataVersionAttribute = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<DataVersionAttribute, ICustomAttributeProvider>(provider, false);
            if (dataVersionAttribute != null)
                return dataVersionAttribute.Version;
            // May be null when the caller passed no default.
            return defaultVersion; 
        }

        /// <summary>
        /// Retourne la meta données par défaut de la version de l'assembly de l'application.
        /// </summary>
        /// <returns></returns>
        public static DataVersionAttribute DefaultEntryAssemblyDataVersion() {
            // Uses the entry assembly, which is the application's startup assembly, not the
            // assembly that declares this class.
            return DefaultAssemblyDataVersion(AssemblyUtils.GetEntryAssembly());
        }


        /// <summary>
        /// Retourne la meta données par défaut de l'assembly.
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static DataVersionAttribute DefaultAssemblyDataVersion(Assembly assembly) {
            // Wraps the assembly version in an attribute instance built in code rather than read
            // from metadata.
            return new DataVersionAttribute(assembly.GetAssemblyVersion());
        }

        /// <summary>
        /// Retourne la meta données par défaut de l'assembly de <see cref="Type"/>
        /// </summary>
        /// <param name="typeOf"></param>
        /// <returns></returns>
        public static DataVersionAttribute DefaultAssemblyDataVersion(Type typeOf) {
            return DefaultAssemblyDataVersion(typeOf.Assembly);
        }
    }
}
