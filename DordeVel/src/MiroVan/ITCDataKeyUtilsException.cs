/*
 * Exception thrown by InnerDataKeyHelper, wrapping the original error, when a requested key name
 * cannot be read from a grid row or data row while building an ITCDataKey.
 */
using System;
using System.Runtime.Serialization;
using IxdeNia.Sys;

namespace DordeVel.MiroVan
{
    [Serializable()]
    public class ITCDataKeyUtilsException : ITCException
    {
        public ITCDataKeyUtilsException()
            : base()
        {
        }

        public ITCDataKeyUtilsException(string message)
            : base(message)
        {
        }

        public ITCDataKeyUtilsException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ITCDataKeyUtilsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
