/*
 * Exception deriving from ITCException with the usual four constructors, so it can carry a message
 * and an inner exception and can be serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IxdeNia.Sys.ITCDiagnostics
{

    [Serializable]
    public class ITCEnvironmentNotinitializedException : ITCException
    {
        public ITCEnvironmentNotinitializedException() { }
        public ITCEnvironmentNotinitializedException(string message) : base(message) { }
        public ITCEnvironmentNotinitializedException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Used by the serializer to rebuild the exception from SerializationInfo.
        /// </summary>
        protected ITCEnvironmentNotinitializedException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
