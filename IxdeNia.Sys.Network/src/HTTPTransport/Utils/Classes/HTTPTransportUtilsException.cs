/*
 * Exception types for the HTTP transport helpers: a base HTTPTransportUtilsException derived from
 * ITCException, and two subclasses for unsupported content types and unknown request methods. Each
 * type offers the empty, message, message-plus-inner and serialization constructors, so it can be
 * caught either as the base type or as its specific case.
 */
namespace IxdeNia.Sys.Network.HTTPTransport.Utils.Classes
{
    using IxdeNia.Sys;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class HTTPTransportUtilsContentTypeException : HTTPTransportUtilsException
    {
        public HTTPTransportUtilsContentTypeException()
        {
        }

        public HTTPTransportUtilsContentTypeException(string message)
            : base(message)
        {
        }

        protected HTTPTransportUtilsContentTypeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public HTTPTransportUtilsContentTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    [Serializable]
    public class HTTPTransportUtilsException : ITCException
    {
        public HTTPTransportUtilsException()
        {
        }

        public HTTPTransportUtilsException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Deserialization constructor for a [Serializable] exception; subclasses chain to it so
        /// that state kept by the base classes is restored.
        /// </summary>
        protected HTTPTransportUtilsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public HTTPTransportUtilsException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    [Serializable]
    public class HTTPTransportUtilsMethodeException : HTTPTransportUtilsException
    {
        public HTTPTransportUtilsMethodeException()
        {
        }

        public HTTPTransportUtilsMethodeException(string message)
            : base(message)
        {
        }

        protected HTTPTransportUtilsMethodeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public HTTPTransportUtilsMethodeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
