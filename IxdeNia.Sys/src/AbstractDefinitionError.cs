using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// The wrapped exception is stored in a field, so it has to be serializable too for the whole
    /// object to serialize.
    /// </summary>
    [Serializable]
    public abstract class AbstractDefinitionError : ITCObject, IITCDefinitionError {
        private Exception error;

        /// <summary>
        /// Retourne l'exception reliée.
        /// </summary>
        public abstract Exception InnerException { get; }

        /// <summary>
        /// Retourne le code d'erreur associé <seealso cref="IITCDefinitionError.Code"/>.
        /// </summary>
        public abstract Int32 Code { get; }
        /// <summary>
        /// Retourne le détail de l'erreur associé <seealso cref="IITCDefinitionError.DetailException"/>.
        /// </summary>
        public abstract String DetailException { get; }
        /// <summary>
        /// Retourne le message de l'erreur associé <seealso cref="IITCDefinitionError.ErrorMessage"/>.
        /// </summary>
        public abstract String ErrorMessage { get; }

        /// <summary>
        /// Retourne l'exception associée à cet erreur
        /// </summary>
        public Exception Error {
            get {
                return error;
            }
        }

        /// <summary>
        /// Initialise l'erreur avec l'exception associée.
        /// </summary>
        /// <param name="error">Exception associée</param>
        protected AbstractDefinitionError(Exception error)
            : base() {
            // Every definition error must carry an exception, so the Error property is never null.
            if (error == null) {
                throw new ITCArgNullException("error");
            }
            this.error = error;
        }
    }
}
