using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys {
    /// <summary>
    /// Utilisé en cas d'erreur usuelle ou d'erreur aggregateur d'exception capturée <see cref="VMTrace{T}"/> 
    /// il se rapport directement aux objets.
    /// </summary>
    [Serializable()]
    public class ITCObjectException : ITCException {
        /// <summary>
        /// Initializes a new instance of the <see cref="ITCObjectException"/> class.
        /// </summary>
        public ITCObjectException()
            : base() {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ITCObjectException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.
        /// </param>
        public ITCObjectException(String message)
            : base(message) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ITCObjectException"/> class with a specified error message and a reference to the inner exception
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a nullreference, the current exception is raised in a catch block that handles the inner exception.
        /// </param>
        public ITCObjectException(String message, Exception inner)
            : base(message, inner) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ITCObjectException"/> class with serialized data.
        /// </summary>
        /// <param name="data">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        /// <exception cref="System.ArgumentNullException">The <paramref name="data"/> parameter is null.</exception>
        /// <exception cref="System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).</exception>
        protected ITCObjectException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
