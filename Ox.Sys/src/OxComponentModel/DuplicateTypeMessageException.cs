/*
 * Thrown by OxRegisterMessages when a message id is already taken by another user message type.
 * The four constructors follow the standard exception pattern, including the protected one used
 * for serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class DuplicateTypeMessageException : RegisterMessagesException
    {
        public DuplicateTypeMessageException() { }
        public DuplicateTypeMessageException(string message) : base(message) { }
        public DuplicateTypeMessageException(string message, Exception inner) : base(message, inner) { }
        protected DuplicateTypeMessageException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
