/*
 * Thrown by OxRegisterMessages when a user message type is already registered and a new id is
 * requested for it. It derives from RegisterMessagesException, so one catch covers every
 * registration failure.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class DuplicateIdMessageException : RegisterMessagesException
    {
        public DuplicateIdMessageException() { }
        public DuplicateIdMessageException(string message) : base(message) { }
        public DuplicateIdMessageException(string message, Exception inner) : base(message, inner) { }
        protected DuplicateIdMessageException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
