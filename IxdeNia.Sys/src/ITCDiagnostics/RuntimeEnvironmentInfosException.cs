/*
 * Exception thrown by the ITCRuntimeEnvironmentInfos validators when a configured type does not
 * implement its contract; the protected constructor rebuilds it during deserialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IxdeNia.Sys.ITCDiagnostics
{

    [Serializable]
    public class RuntimeEnvironmentInfosException : ITCException

    {
        public RuntimeEnvironmentInfosException() { }
        public RuntimeEnvironmentInfosException(string message) : base(message) { }
        public RuntimeEnvironmentInfosException(string message, Exception inner) : base(message, inner) { }
        protected RuntimeEnvironmentInfosException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
