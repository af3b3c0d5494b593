/*
 * Exception a message registry entry throws, on dispatch and on ReadMessage, when a message's
 * runtime type is not authorized or when neither its unwrapped type nor the requested type matches
 * the registered type.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// InvalideTypeMessageException
    /// </summary>
    [Serializable]
    public class InvalideTypeMessageException : RegisterMessagesException
    {
        public InvalideTypeMessageException()
        {
        }

        public InvalideTypeMessageException(string message)
            : base(message)
        {
        }

        public InvalideTypeMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Deserialization constructor, required by the Serializable attribute; subclasses chain to
        /// it.
        /// </summary>
        protected InvalideTypeMessageException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
