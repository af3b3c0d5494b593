/*
 * Thrown by OxRegisterMessages lookups when an id or a message type has no entry in the registry;
 * the message text is the id or the type's full name.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class UnRegisteredMessageException : RegisterMessagesException
    {
        public UnRegisteredMessageException() { }
        public UnRegisteredMessageException(string message) : base(message) { }
        public UnRegisteredMessageException(string message, Exception inner) : base(message, inner) { }
        protected UnRegisteredMessageException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
