using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IxdeNia.Sys {
    /// <summary>
    /// Sécurité, la tentative de verrouillage ou de dévérrouillage n'est pas possible pour 
    /// un autre que le détenteur, ceci pour éviter qu'un objet déverrouille un autre objet <see cref="LockInstanceException"/>
    /// </summary>
    [Serializable]
    public class SecurityLockInstanceException : LockInstanceException {
        /// <summary>
        /// Initialises a new instance of the <see cref="SecurityLockInstanceException"/> class.
        /// </summary>
        public SecurityLockInstanceException()
            : base() {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityLockInstanceException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.
        /// </param>
        public SecurityLockInstanceException(String message)
            : base(message) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityLockInstanceException"/> class with a specified error message and a reference to the inner exception
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a nullreference, the current exception is raised in a catch block that handles the inner exception.
        /// </param>
        public SecurityLockInstanceException(String message, Exception inner)
            : base(message, inner) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityLockInstanceException"/> class with serialized data.
        /// </summary>
        /// <param name="data">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        /// <exception cref="System.ArgumentNullException">The <paramref name="data"/> parameter is null.</exception>
        /// <exception cref="System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).</exception>
        protected SecurityLockInstanceException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
