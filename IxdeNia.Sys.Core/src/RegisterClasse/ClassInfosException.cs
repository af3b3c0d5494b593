using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.RegisterClasse
{
    /// <summary>
    /// Exception des classes managment d'application ClassInfos et du registre des classes et l'ensemble des
    /// informations sur ces classes.
    /// </summary>
    [Serializable]
    public class ClassInfosException : RegistrySystemException
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ClassInfosException'/> 
        /// qui lance l'exception '<see cref='ClassInfosException'/>.
        /// </summary>
        public ClassInfosException()
            : base()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ClassInfosException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public ClassInfosException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ClassInfosException'/> 
        /// avec le message d'erreur spécifié.
        /// </summary>
        /// <param name="message">Le message d'erreur en clair qui explique la raison de l'exception.</param>
        public ClassInfosException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref='ClassInfosException'/> 
        /// avec les informations de sérialisation des données de l'exception contextuelle spécifiée.
        /// </summary>
        /// <param name="info">L'objet System.Runtime.Serialization.SerializationInfo qui contient
        /// les données de sérialisation phisycs des données sur l'exécution.
        /// </param>
        /// <param name="context">L'objet System.Runtime.Serialization.StreamingContext qui contient 
        /// le contexte source du flux pour les données sérialisées associées à l'exception.
        /// </param>
        protected ClassInfosException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
