/*
 * ITCException subtype with the four standard constructors, each forwarding unchanged to the base.
 * It carries no extra state, and with its serialization constructor it can pass through runtime
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
    /// <summary>
    /// Classe UnauthorizedReleaseException.
    /// </summary>
    [Serializable]
    public class UnauthorizedReleaseException : ITCException
    {
        public UnauthorizedReleaseException()
            : base()
        {
        }
        public UnauthorizedReleaseException(string message)
            : base(message)
        {
        }
        public UnauthorizedReleaseException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
        protected UnauthorizedReleaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
