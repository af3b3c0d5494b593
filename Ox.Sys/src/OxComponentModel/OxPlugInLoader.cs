using System;
using System.Resources;
using System.Runtime.Serialization;

using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// PlugInLoaderException est utilisé pour pour gérer les exceptions techniques remontées aux composants de PlugIn State.
    /// </summary>
    [Serializable]
    public class PlugInLoaderException : OxTechnicalException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe..
        /// </summary>
        public PlugInLoaderException() { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public PlugInLoaderException(String message)
            : base(message) { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public PlugInLoaderException(String message, System.Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Initialise une nouvelle instance de la classe PlugInLoaderException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        protected PlugInLoaderException(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// NotPlugInDefinedException est utilisé pour pour gérer les exceptions techniques sur les PlugIn non définies au composants de PlugIn State.
    /// </summary>
    [Serializable]
    public class NotPlugInDefinedException : PlugInLoaderException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe..
        /// </summary>
        public NotPlugInDefinedException() { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public NotPlugInDefinedException(String message)
            : base(message) { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public NotPlugInDefinedException(String message, System.Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Initialise une nouvelle instance de la classe NotPlugInDefinedException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        protected NotPlugInDefinedException(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
            : base(info, context) { }

    }

    /// <summary>
    /// NotFoundPlugInException est utilisé pour pour gérer les exceptions techniques sur les PlugIn non trouvées au composants de PlugIn State.
    /// </summary>
    [Serializable]
    public class NotFoundPlugInException : PlugInLoaderException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        public NotFoundPlugInException() { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public NotFoundPlugInException(String message)
            : base(message) { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public NotFoundPlugInException(String message, System.Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Initialise une nouvelle instance de la classe NotFoundPlugInException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        protected NotFoundPlugInException(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// SecurityPlugInLoaderException est utilisé pour pour gérer les exceptions techniques sur PlugIn State au composants de PlugIn State.
    /// </summary>
    [Serializable]
    public class SecurityPlugInLoaderException : PlugInLoaderException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        public SecurityPlugInLoaderException() { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public SecurityPlugInLoaderException(String message)
            : base(message) { }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public SecurityPlugInLoaderException(String message, System.Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// Initialise une nouvelle instance de la classe SecurityPlugInLoaderException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        protected SecurityPlugInLoaderException(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

}
