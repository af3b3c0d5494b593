/*
 * Exception thrown by AbstractProviderTextEnvironmentInfos when a member is not a Type or does not
 * implement the string format provider contract; it has the usual four constructors, including the
 * serialization one.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Serializable]
    public class ITCProviderTextEnvironmentInfosException : ITCException
    {
        public ITCProviderTextEnvironmentInfosException() { }
        public ITCProviderTextEnvironmentInfosException(string message) : base(message) { }
        public ITCProviderTextEnvironmentInfosException(string message, Exception inner) : base(message, inner) { }
        protected ITCProviderTextEnvironmentInfosException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
