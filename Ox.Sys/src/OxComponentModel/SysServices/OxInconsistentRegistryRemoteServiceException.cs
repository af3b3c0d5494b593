/*
 * Service-type exception with the usual four constructors; the protected SerializationInfo one
 * lets the runtime rebuild it when a serialized instance is deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    public class OxInconsistentRegistryRemoteServiceException : OxServiceTypeException
    {
        #region .ctor

        public OxInconsistentRegistryRemoteServiceException()
            : base()
        {
        }

        public OxInconsistentRegistryRemoteServiceException(string message)
            : base(message)
        {
        }

        public OxInconsistentRegistryRemoteServiceException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected OxInconsistentRegistryRemoteServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
