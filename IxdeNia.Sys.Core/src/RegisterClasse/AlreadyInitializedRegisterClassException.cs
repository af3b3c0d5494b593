using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.RegisterClasse
{
    /// <summary>
    /// Erreur levée lorsque le registre des classes est déjà initialisé.
    /// </summary>
    [Serializable]
    public class AlreadyInitializedRegisterClassException : RegistrySystemException
    {

        /// <summary>
        /// Parameterless constructor that follows the standard exception pattern.
        /// </summary>
        public AlreadyInitializedRegisterClassException() : base()
        {

        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='AlreadyInitializedRegisterClassException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public AlreadyInitializedRegisterClassException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='AlreadyInitializedRegisterClassException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public AlreadyInitializedRegisterClassException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='AlreadyInitializedRegisterClassException'/> 
        /// avec les informations de sérialisation des données de l'exception contextuelle spécifiée.
        /// </summary>
        /// <param name="info">L'objet System.Runtime.Serialization.SerializationInfo qui contient
        /// les données de sérialisation phisycs des données sur l'exécution.
        /// </param>
        /// <param name="context">L'objet System.Runtime.Serialization.StreamingContext qui contient 
        /// le contexte source du flux pour les données sérialisées associées à l'exception.
        /// </param>
        protected AlreadyInitializedRegisterClassException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Like the base type, this can carry an ITCEventErrorsArgs, for registry errors raised
        /// through the event path.
        /// </summary>
        public AlreadyInitializedRegisterClassException(ITCEventErrorsArgs Err) : base(Err)
        {
        }
    }
}
