using Ox.Sys.ModelException;
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    /// <summary>
    /// Défins l'exception level system de type HardStopProcessClienException
    /// </summary>
    [Serializable]
    public class HardStopProcessClienException : OxTechnicalException
    {
        /// <summary>
        /// Créé une nouvelle instance de la class HardStopProcessClienException
        /// </summary>
        public HardStopProcessClienException()
            : base() { }
        /// <summary>
        /// Créé une nouvelle instance de la class HardStopProcessClienException
        /// </summary>
        /// <param name="message">Le message d'erreur</param>
        public HardStopProcessClienException(String message)
            : base(message) { }
        /// <summary>
        /// Créé une nouvelle instance de la class HardStopProcessClienException
        /// </summary>
        /// <param name="message">Le message d'erreur</param>
        /// <param name="inner">L'exception interne</param>
        public HardStopProcessClienException(String message, Exception inner)
            : base(message, inner) { }
        /// <summary>
        /// Créé une nouvelle instance de la class HardStopProcessClienException en précisant l'ObjetInfos
        /// </summary>
        /// <param name="info">Information sérialisée</param>
        /// <param name="context">Contexte de sérialisation</param>
        protected HardStopProcessClienException(System.Runtime.Serialization.SerializationInfo info,
                                                System.Runtime.Serialization.StreamingContext context) : base(info, context)
        { }
    }
}
