using System;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// Permet la traduction intégrale du résumé d'un assembly dans une langue spécifique.
    /// Le résumé traduit seule pour chaque propriété comportant une définition de traduction robuste.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class ITCSRAssemblyResumeAttribute : AssemblyResumeAttribute {
        /// <summary>
        /// Checked against the ISRProvider contract in the constructor, so the getter can rely on
        /// it being valid.
        /// </summary>
        private Type typeOfSRProvider;

        /// <summary>
        /// Type du <see cref="ISRProvider"/> associé
        /// </summary>
        public Type TypeOfSRProvider {
            get { return typeOfSRProvider; }
        }
        /// <summary>
        /// Retourne le résumé traduit en fonction de la <see cref="CultureItem"/> active dans le context global <see cref="ITCApplication.GlobalContext"/>
        /// </summary>
        public override string Resume {
            get {
                // Translated on every read using ResumeValue as the resource key, so the text
                // follows the culture active at the moment of the call.
                return SRAttributeControler.GetString(typeOfSRProvider, this.ResumeValue);
            }
        }
        /// <summary>
        /// Définit le résumé sous forme de ressources dans l'assembly dont la classe correspond au contrat <see cref="ISRProvider"/> 
        /// et dont le type d'exploitation est <paramref name="srProvider"/>.
        /// On doit indiquer básicalement le nom de la ressource.
        /// Le <paramref name="srProvider"/> doit
        /// correspondre au contrat <see cref="ISRProvider"/>.
        /// </summary>
        /// <param name="resourceName">Nom de la résource associée</param>
        /// <param name="srProvider">Type du fournisseur associé.</param>
        /// <exception cref="ITCArgNullException">srProvider</exception>
        /// <exception cref="ITCArgNullException">resourceName</exception>
        /// <exception cref="ITCInterfaceAttribException">Si le type associé ne correspond au contrat <see cref="ISRProvider"/>.</exception>
        public ITCSRAssemblyResumeAttribute(String resourceName, Type srProvider) {
            // Both arguments are checked before the provider contract, so a missing value reports
            // its own parameter name first.
            if (srProvider == null)
                throw new ITCArgNullException("srProvider");
            if (resourceName.IsNullOrEmpty())
                throw new ITCArgNullException("resourceName");
            // Throws if the type does not satisfy the provider contract, and it does so before any
            // field is assigned.
            SRAttributeControler.CheckSRProvider(srProvider);
            this.typeOfSRProvider = srProvider;

            // Stores the resource key; the translated text is produced only when Resume is read.
            this.ResumeValue = resourceName;
        }
    }
}
