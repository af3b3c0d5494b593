using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCReflection
{
    /// <summary>
    /// Erreur levée lorsque l'identifiant d'une instance est déjà initialisé.
    /// </summary>
    [Serializable]
    public class ITCSetIdentifInstanceException : ITCException
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ITCSetIdentifInstanceException'/> 
        /// qui lance l'exception '<see cref='ITCSetIdentifInstanceException'/>.
        /// </summary>
        public ITCSetIdentifInstanceException()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ITCSetIdentifInstanceException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public ITCSetIdentifInstanceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ITCSetIdentifInstanceException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public ITCSetIdentifInstanceException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ITCSetIdentifInstanceException'/> 
        /// avec les informations de sérialisation des données de l'exception contextuelle spécifiée.
        /// </summary>
        /// <param name="info">L'objet System.Runtime.Serialization.SerializationInfo qui contient
        /// les données de sérialisation phisycs des données sur l'exécution.
        /// </param>
        /// <param name="context">L'objet System.Runtime.Serialization.StreamingContext qui contient 
        /// le contexte source du flux pour les données sérialisées associées à l'exception.
        /// </param>
        protected ITCSetIdentifInstanceException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
