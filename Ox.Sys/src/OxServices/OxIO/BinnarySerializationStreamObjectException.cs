using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Exception levé dans un <see cref="BinStreamObject"/>
    /// </summary>
    [Serializable]
    public class BinnarySerializationStreamObjectException : OxTechnicalException
    {
        #region constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public BinnarySerializationStreamObjectException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        public BinnarySerializationStreamObjectException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class
        /// with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        protected BinnarySerializationStreamObjectException(SerializationInfo info, StreamingContext context)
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
        public BinnarySerializationStreamObjectException(string message, Exception inner)
            : base(message, inner)
        {
        }
        #endregion
    }
}
