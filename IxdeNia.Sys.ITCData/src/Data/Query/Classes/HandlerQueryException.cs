/*
 * Raised when the overridden Handler of an ITCAbstractHandlerQuery throws; the base marks the
 * query cancelled first and keeps the original error as inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    [Serializable]
    public class HandlerQueryException : ITCException
    {
        public HandlerQueryException() { }
        public HandlerQueryException(string message) : base(message) { }
        public HandlerQueryException(string message, Exception inner) : base(message, inner) { }
        protected HandlerQueryException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
