/*
 * Base of the registry's exceptions and itself an OxTechnicalException, so one catch covers
 * duplicate, unregistered and not-message errors. It is also thrown directly when a type and an id
 * map to different entries.
 */
using System;
using System.Runtime.Serialization;

using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class RegisterMessagesException : OxTechnicalException
    {
        public RegisterMessagesException() { }
        public RegisterMessagesException(string message) : base(message) { }
        public RegisterMessagesException(string message, Exception inner) : base(message, inner) { }
        protected RegisterMessagesException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
