using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.RegisterClasse
{
    /// <summary>
    /// Les erreurs du registre des classes.
    /// </summary>
    [Serializable]
    public class RegistrySystemException : ITCException
    {
        /// <summary>
        /// Kept alongside the other standard constructors so that the exception supports the usual
        /// construction patterns, including serialization.
        /// </summary>
        public RegistrySystemException()
            : base()
        {

        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='RegistrySystemException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public RegistrySystemException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='RegistrySystemException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public RegistrySystemException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='RegistrySystemException'/> 
        /// avec les informations de sérialisation des données de l'exception contextuelle spécifiée.
        /// </summary>
        /// <param name="info">L'objet System.Runtime.Serialization.SerializationInfo qui contient
        /// les données de sérialisation phisycs des données sur l'exécution.
        /// </param>
        /// <param name="context">L'objet System.Runtime.Serialization.StreamingContext qui contient 
        /// le contexte source du flux pour les données sérialisées associées à l'exception.
        /// </param>
        protected RegistrySystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Builds the exception from an error event argument, for callers that report errors
        /// through ITCEventErrorsArgs.
        /// </summary>
        public RegistrySystemException(ITCEventErrorsArgs Err) : base(Err)
        {
        }
    }
}
