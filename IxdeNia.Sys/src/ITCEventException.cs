using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys {
    /// <summary>
    /// Utilisée en cas d'erreurs usuelle ou d'erreur aggrégateur d'exception capturée <see cref="VMTrace{T}"/>
    /// </summary>
    [SerializableAttribute()]
    public class ITCEventException : ITCException {

        /// <summary>
        /// Initializes a new instance of the <see cref="ITCEventException"/> class from the event error arguments.
        /// </summary>
        /// <param name="Err">The event error arguments.</param>
        public ITCEventException(ITCEventErrorsArgs Err)
            : base(Err.Message, Err.E) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ITCEventException"/> class.
        /// </summary>
        public ITCEventException()
            : base() {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ITCEventException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.
        /// </param>
        public ITCEventException(String message)
            : base(message) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ITCEventException"/> class with a specified error message and a reference to the inner exception
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a nullreference, the current exception is raised in a catch block that handles the inner exception.
        /// </param>
        public ITCEventException(String message, Exception inner)
            : base(message, inner) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ITCEventException"/> class with a reference to the inner exception.
        /// </summary>
        /// <param name="inner">The exception that is the cause of the current exception.
        /// </param>
        public ITCEventException(Exception inner)
            : base("Erreur dans l'évènement Utilisateur", inner) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ITCEventException"/> class with serialized data.
        /// </summary>
        /// <param name="data">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        /// <exception cref="System.ArgumentNullException">The <paramref name="data"/> parameter is null.</exception>
        /// <exception cref="System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).</exception>
        protected ITCEventException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
