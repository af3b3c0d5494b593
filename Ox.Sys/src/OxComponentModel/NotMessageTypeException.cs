/*
 * Thrown by OxRegisterMessages.SetIdMessage(Type) when a type produces no registration entry,
 * because it carries no OxIdMessageAttribute or is not an authorized message type.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class NotMessageTypeException : RegisterMessagesException
    {
        public NotMessageTypeException() { }
        public NotMessageTypeException(string message) : base(message) { }
        public NotMessageTypeException(string message, Exception inner) : base(message, inner) { }
        protected NotMessageTypeException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
