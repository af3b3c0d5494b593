/*
 * Service-type exception with the usual four constructors; the protected SerializationInfo one
 * lets the runtime rebuild it when a serialized instance is deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    public class OxManageInstanceMandatoryException : OxServiceTypeException
    {
        #region .ctor

        public OxManageInstanceMandatoryException()
            : base()
        {
        }

        public OxManageInstanceMandatoryException(string message)
            : base(message)
        {
        }

        public OxManageInstanceMandatoryException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected OxManageInstanceMandatoryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
