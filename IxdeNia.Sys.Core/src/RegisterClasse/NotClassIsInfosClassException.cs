using System;

namespace IxdeNia.Sys.RegisterClasse
{
    /// <summary>
    /// Class is not a Class Infos
    /// </summary>
    [Serializable]
    public class NotClassIsInfosClassException : ClassInfosException
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='NotClassIsInfosClassException'/> 
        /// qui lance l'exception '<see cref='NotClassIsInfosClassException'/>.
        /// </summary>
        public NotClassIsInfosClassException()
            : base()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='NotClassIsInfosClassException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public NotClassIsInfosClassException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='NotClassIsInfosClassException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public NotClassIsInfosClassException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='NotClassIsInfosClassException'/> 
        /// avec les informations de sérialisation des données de l'exception contextuelle spécifiée.
        /// </summary>
        /// <param name="info">L'objet System.Runtime.Serialization.SerializationInfo qui contient
        /// les données de sérialisation phisycs des données sur l'exécution.
        /// </param>
        /// <param name="context">L'objet System.Runtime.Serialization.StreamingContext qui contient 
        /// le contexte source du flux pour les données sérialisées associées à l'exception.
        /// </param>
        protected NotClassIsInfosClassException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
