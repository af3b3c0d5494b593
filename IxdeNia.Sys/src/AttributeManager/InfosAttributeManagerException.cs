/*
 * Exception type for the attribute manager, deriving from ITCException with the usual empty,
 * message, message-plus-inner and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.AttributeManager
{
    [Serializable]
    public class InfosAttributeManagerException : ITCException
    {
        public InfosAttributeManagerException()
        {
        }

 

        public InfosAttributeManagerException(string message)
            : base(message)
        {
        }

 

        public InfosAttributeManagerException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, as a [Serializable] exception type needs.
        /// </summary>
        protected InfosAttributeManagerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
