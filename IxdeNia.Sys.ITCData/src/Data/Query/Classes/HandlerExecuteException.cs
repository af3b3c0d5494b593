/*
 * Raised when a query handler throws while a handler list runs; the controller keeps the original
 * error as the inner exception and names the handler type.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    [Serializable]
    public class HandlerExecuteException : ITCException
    {
        public HandlerExecuteException() { }
        public HandlerExecuteException(string message) : base(message) { }
        public HandlerExecuteException(string message, Exception inner) : base(message, inner) { }
        protected HandlerExecuteException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
