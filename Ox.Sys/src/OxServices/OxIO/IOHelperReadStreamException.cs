using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Exception levé par les méthode de <see cref="OxIOHelper"/>
    /// </summary>
    [Serializable]
    public class IOHelperReadStreamException : OxServiceException
    {
        #region constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public IOHelperReadStreamException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        public IOHelperReadStreamException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class
        /// with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        protected IOHelperReadStreamException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not
        ///    a null reference, the current exception is raised in a catch block that
        ///    handles the inner exception.</param>
        public IOHelperReadStreamException(string message, Exception inner)
            : base(message, inner)
        {
        } 
        #endregion
    }
}
