/*
 * Raised while choosing a transactional context: when the context is already open, or when the
 * query kind, such as tr_Scalar, cannot start a handler transaction.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    [Serializable]
    public class HandlerTransactionAttributeException : ITCException
    {
        public HandlerTransactionAttributeException() { }
        public HandlerTransactionAttributeException(string message) : base(message) { }
        public HandlerTransactionAttributeException(string message, Exception inner) : base(message, inner) { }
        protected HandlerTransactionAttributeException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
