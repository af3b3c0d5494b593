using System;
using System.Resources;
using System.Runtime.Serialization;

using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;

using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// LoadUsingAssemblyMessageTypeException est utilisé pour gérer les exceptions techniques de 
    /// chargement des assemblies inscrits dans la classe <see cref="OxUsingMessageTypeAttribute"/>.
    /// </summary>
    [Serializable]
    public class LoadUsingAssemblyMessageTypeException : RegisterMessagesException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe..
        /// </summary>
        public LoadUsingAssemblyMessageTypeException() { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public LoadUsingAssemblyMessageTypeException(String message)
            : base(message) { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public LoadUsingAssemblyMessageTypeException(String message, Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Initialise une nouvelle instance de la classe LoadUsingAssemblyMessageTypeException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        protected LoadUsingAssemblyMessageTypeException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

    }

    /// <summary>
    /// NotUserMessageTypeException est utilisé pour gérer les exceptions techniques d'implementation des interfaces
    /// utilisateurs <see cref="IMessageType"/>.
    /// </summary>
    [Serializable]
    public class NotUserMessageTypeException : RegisterMessagesException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe..
        /// </summary>
        public NotUserMessageTypeException() { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public NotUserMessageTypeException(String message)
            : base(message) { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public NotUserMessageTypeException(String message, Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Initialise une nouvelle instance de la classe NotUserMessageTypeException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        protected NotUserMessageTypeException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
