using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Exception levé par <see cref="OxIOHelper"/>
    /// </summary>
    /// <seealso cref="OxIOHelper"/>
    [Serializable]
    public class IOHelperStreamException : OxServiceException
    {
        #region constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public IOHelperStreamException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        public IOHelperStreamException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class
        /// with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        protected IOHelperStreamException(SerializationInfo info, StreamingContext context)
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
        public IOHelperStreamException(string message, Exception inner)
            : base(message, inner)
        {
        } 
        #endregion
    }
}
